/*
 * Plain data shapes for currency and language list entries and for per-endpoint API call counts;
 * they hold values only and have no behavior.
 */
namespace ExpSplit.Dtos;

public class CurrencyListItemDto
{
    public int Id { get; set; }
    public string Symbol { get; set; } = string.Empty;
    public string Title { get; set; } = string.Empty;
    public bool IsPrimary { get; set; }
}

public class LanguageListItemDto
{
    public int Id { get; set; }
    public string Symbol { get; set; } = string.Empty;
    public string Title { get; set; } = string.Empty;
}

public class ApiCallCountDto
{
    public string Path { get; set; } = string.Empty;
    public string Method { get; set; } = string.Empty;
    public int Count { get; set; }
}
