/*
 * Stores API call counters, which are looked up by path and method, with add, edit and list-as-DTO
 * operations.
 */
namespace ExpSplit.Infrastructure.Respositories
{
    public interface IApiCallCountRepository
    {
        Task AddAsync(ApiCallCount entity);
        void Edit(ApiCallCount entity);
        Task<ApiCallCount?> GetAsync(string path, string method);
        Task<List<ApiCallCountDto>> GetListAsync();
    }
}
