/*
 * Lists currencies and languages, and reads or increments API call counts that are keyed by path
 * and method.
 */
namespace ExpSplit.Infrastructure
{
    public interface IMasterManager
    {
        Task<List<CurrencyListItemDto>> GetCurrencies();
        Task<List<LanguageListItemDto>> GetLanguages();
        Task<List<ApiCallCountDto>> GetApiCallCountsAsync();
        Task IncreaseApiCall(string path, string method);
    }
}
