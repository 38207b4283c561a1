/*
 * Currency record with symbol and title; CurrencyFactory creates it Active, and IsPrimary starts
 * false.
 */
using static ExpSplit.Utilities.Constants;

namespace ExpSplit.Entities;

public class Currency
{
    public int Id { get; set; }
    public string Symbol { get; set; } = null!;
    public string Title { get; set; } = null!;
    public bool IsPrimary { get; set; }
    public RecordStatus Status { get; set; }
}
