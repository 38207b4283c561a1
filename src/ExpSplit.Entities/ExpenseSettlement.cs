/*
 * Payment made against one expense participant, with its amount, date and creator; the factory
 * creates it Active.
 */
using static ExpSplit.Utilities.Constants;

namespace ExpSplit.Entities;

public class ExpenseSettlement
{
    public int Id { get; set; }
    public int ExpenseParticipantId { get; set; }
    public decimal SettlementAmount { get; set; }
    public DateTime SettlementDate { get; set; }
    public string? Description { get; set; }
    public decimal? DefaultRateMultiplier { get; set; }
    public RecordStatus Status { get; set; }
    public string? CreatedBy { get; set; }
    public DateTime CreatedOn { get; set; }
}
