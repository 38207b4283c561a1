/*
 * Request bodies for adding currencies, languages and exchange rates. The edit model for a rate
 * inherits every add field and adds the Id of the row to change.
 */
namespace ExpSplit.Models;

public class CurrencyAddModel
{
    public string Symbol { get; set; } = string.Empty;
    public string Title { get; set; } = string.Empty;
}

public class LanguageAddModel
{
    public string Symbol { get; set; } = string.Empty;
    public string Title { get; set; } = string.Empty;
}

public class ExchangeRateAddModel
{
    public int CurrencyId { get; set; }
    public DateTime Date { get; set; }
    public decimal Price { get; set; }
}

public class ExchangeRateEditModel : ExchangeRateAddModel
{
    public int Id { get; set; }
}
