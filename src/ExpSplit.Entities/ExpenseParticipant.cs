/*
 * Stored share of one expense owed by a user or a contact, with the settlements recorded against
 * that share.
 */
namespace ExpSplit.Entities;

public class ExpenseParticipant
{
    public int Id { get; set; }
    public int ExpenseId { get; set; }
    public string? UserId { get; set; }
    public int? UserContactId { get; set; }
    public UserContact? UserContact { get; set; }
    public decimal OwedAmount { get; set; }
    public decimal? Share { get; set; }
    public List<ExpenseSettlement>? Settlements { get; set; }
}
