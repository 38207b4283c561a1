/*
 * Counts the whole query, then sorts it by the filter's dynamic sort string and cuts one page.
 */
using ExpSplit.Dtos;
using ExpSplit.Models;
using Microsoft.EntityFrameworkCore;
using System.Linq.Dynamic.Core;

namespace ExpSplit.DataLayer.Helper;

public static class QueryableExtensions
{
    /// <summary>Sorts and pages the query as the filter model asks.</summary>
    public static async Task<TableDto<T>> ToDynamicListAsync<T>(this IQueryable<T> query, FilterModel model)
    {
        // The count is taken before paging, and all three counters get it, so filtered and total
        // are equal; a sort expression naming a property T lacks throws at runtime in
        // System.Linq.Dynamic.Core.
        var count = await query.CountAsync();
        return new TableDto<T>
        {
            Count = count,
            TotalCount = count,
            FilteredRecords = count,
            Items = await query.OrderBy(model.SortExpression()).Skip(model.RecordsToSkip()).Take(model.PageSize).ToListAsync()
        };
    }
}
