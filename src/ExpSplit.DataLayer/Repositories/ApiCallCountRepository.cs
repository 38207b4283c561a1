/*
 * Stores per-endpoint call counters keyed by path and method. AddAsync and Edit only stage changes
 * in the request's shared DataContext; nothing reaches the database until SaveChanges is called,
 * for example through UnitOfWork.
 */
using ExpSplit.Dtos;
using ExpSplit.Entities;
using ExpSplit.Infrastructure.Respositories;
using Microsoft.EntityFrameworkCore;

namespace ExpSplit.DataLayer.Repositories
{
    public class ApiCallCountRepository : IApiCallCountRepository
    {
        private readonly DataContext _dataContext;

        public ApiCallCountRepository(DataContext dataContext)
        {
            _dataContext = dataContext;
        }

        public async Task AddAsync(ApiCallCount entity)
        {
            await _dataContext.ApiCallCounts.AddAsync(entity);
        }

        public void Edit(ApiCallCount entity)
        {
            _dataContext.ApiCallCounts.Update(entity);
        }

        public async Task<ApiCallCount?> GetAsync(string path, string method)
        {
            // The result is tracked, so a caller can raise Count and save it; a path and method
            // pair never seen before gives null.
            return await _dataContext.ApiCallCounts.FirstOrDefaultAsync(x => x.Path == path && x.Method == method);
        }

        public async Task<List<ApiCallCountDto>> GetListAsync()
        {
            // Highest counts come first; ties have no fixed order.
            return await _dataContext.ApiCallCounts
                .Select(x => new ApiCallCountDto
                {
                    Path = x.Path,
                    Method = x.Method,
                    Count = x.Count
                })
                .AsNoTracking()
                .OrderByDescending(x => x.Count)
                .ToListAsync();
        }
    }
}
