/*
 * Payment recorded against the lend given by LendId; LendSettlementFactory stamps it Active with
 * its creator and creation time.
 */
using static ExpSplit.Utilities.Constants;

namespace ExpSplit.Entities;

public class LendSettlement
{
    public int Id { get; set; }
    public int LendId { get; set; }
    public decimal SettlementAmount { get; set; }
    public DateTime SettlementDate { get; set; }
    public string? Description { get; set; }
    public RecordStatus Status { get; set; }
    public string? CreatedBy { get; set; }
    public DateTime CreatedOn { get; set; }
}
