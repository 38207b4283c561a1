/*
 * Request body listing the ids of the notifications to delete.
 */
namespace ExpSplit.Models;

public class NotificationDeleteModel
{
    public List<int> Ids { get; set; } = new();
}
