/*
 * Price of the currency given by CurrencyId on a given Date.
 */
namespace ExpSplit.Entities;

public class ExchangeRate
{
    public int Id { get; set; }
    public int CurrencyId { get; set; }
    public decimal Price { get; set; }
    public DateTime Date { get; set; }
}
