/*
 * Stored row that counts the calls made to one request Path with one HTTP Method.
 */
namespace ExpSplit.Entities;

public class ApiCallCount
{
    public int Id { get; set; }
    public string Path { get; set; } = null!;
    public string Method { get; set; } = null!;
    public int Count { get; set; }
}
