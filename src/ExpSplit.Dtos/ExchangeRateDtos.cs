/*
 * Edit and list shapes for exchange rates, where Price is units of the currency per one unit of
 * the primary currency, which is how CommonHelper reads it, and Date is the day from which the
 * rate applies.
 */
namespace ExpSplit.Dtos;

public class ExchangeRateEditDto
{
    public int Id { get; set; }
    public int CurrencyId { get; set; }
    public decimal Price { get; set; }
    public DateTime Date { get; set; }
}

public class ExchangeRateListItemDto
{
    public int Id { get; set; }
    public int CurrencyId { get; set; }
    public decimal Price { get; set; }
    public DateTime Date { get; set; }
}
