/*
 * Reads and stages changes to Lend records through one injected DataContext, which every method
 * shares. AddAsync, Edit, EditRange and DeleteAllAsync only mark entities in the context; nothing
 * reaches the database until SaveChanges runs on that same context. Read methods project lends
 * into DTOs. The list, detail, contact and overview reads then convert amounts into the user's
 * currency with the statically imported helpers (GetTotalBalanceAsync, GetDefaultCurrencyAsync,
 * GetDefaultRateMultiplierAsync), making one awaited call per lend. GetListAsync passes client
 * sort input through BuildOrdering before handing it to Dynamic LINQ.
 */
using System.Linq.Dynamic.Core;
using System.Linq.Expressions;
using System.Reflection;
using ExpSplit.Dtos;
using ExpSplit.Entities;
using ExpSplit.Infrastructure.Respositories;
using ExpSplit.Models;
using Microsoft.EntityFrameworkCore;
using static ExpSplit.Utilities.Constants;
using static ExpSplit.DataLayer.Helper.CommonHelper;

namespace ExpSplit.DataLayer.Repositories;

public class LendRepository : ILendRepository
{
    /// <summary>
    /// The single context that all queries and staged changes go through; since no method here
    /// saves, whoever holds this context decides when changes commit.
    /// </summary>
    private readonly DataContext _dataContext;

    public LendRepository(DataContext dataContext)
    {
        _dataContext = dataContext;
    }

    /// <summary>
    /// Only starts tracking the lend as Added; the row is inserted when SaveChanges runs.
    /// </summary>
    public async Task AddAsync(Lend entity)
    {
        await _dataContext.Lends.AddAsync(entity);
    }

    /// <summary>
    /// Update marks all properties of the entity as Modified, so every column is written on save,
    /// not just the changed ones.
    /// </summary>
    public void Edit(Lend entity)
    {
        _dataContext.Lends.Update(entity);
    }

    /// <summary>
    /// Called on the context rather than the Lends set; EF resolves the entity type per item, so
    /// the effect matches calling Edit on each lend.
    /// </summary>
    public void EditRange(IList<Lend> lends)
    {
        _dataContext.UpdateRange(lends);
    }

    /// <summary>
    /// Returns null when the id does not exist or the lend was created by a different user, so only
    /// the creator gets the edit data. SettledAmount adds up only settlements not marked Deleted:
    /// settlements of 40 and a deleted 25 report 40.
    /// </summary>
    public async Task<LendEditDto?> GetForEditAsync(int id, string userId)
    {
        return await _dataContext.Lends.Where(x => x.Id == id && x.CreatedBy == userId)
            .Select(x => new LendEditDto
            {
                Id = x.Id,
                IsLender = x.IsLender,
                LenderUserId = x.LenderUserId,
                LenderUserContactId = x.LenderUserContactId,
                BorrowerUserId = x.BorrowerUserId,
                BorrowerUserContactId = x.BorrowerUserContactId,
                Description = x.Description,
                Amount = x.Amount,
                LendDate = x.LendDate,
                DueDate = x.DueDate,
                CurrencyId = x.CurrencyId,
                CurrencySymbol = x.Currency != null ? x.Currency.Symbol : "",
                SettledAmount = x.LendSettlements.Where(x => x.Status != DebtStatus.Deleted)
                    .Sum(x => x.SettlementAmount)
            })
            .FirstOrDefaultAsync();
    }

    /// <summary>
    /// Fetches by id alone and returns a tracked entity, so changes made to it are written on
    /// SaveChanges; soft-deleted lends come back as null.
    /// </summary>
    public async Task<Lend?> GetAsync(int id)
    {
        return await _dataContext.Lends.FirstOrDefaultAsync(x =>
            x.Id == id && x.Status != DebtStatus.Deleted);
    }

    /// <summary>
    /// Lists one page of lends where the user is either lender or borrower, skipping soft-deleted
    /// ones.
    /// </summary>
    public async Task<TableDto<LendListItemDto>> GetListAsync(LendFilterModel model, string userId)
    {
        IQueryable<LendListItemDto> query = _dataContext.Lends.Include(x => x.LendSettlements).Where(l =>
                    (l.LenderUserId == userId || l.BorrowerUserId == userId) && l.Status != DebtStatus.Deleted)
                .Select(x => new LendListItemDto
                {
                    LenderUserContactId = x.LenderUserContactId,
                    IsLender = x.IsLender,
                    LenderUserId = x.LenderUserId,
                    LenderNickName = x.LenderUserContact != null ? x.LenderUserContact.FirstName : "",
                    LenderFirstName = x.LenderUser != null ? x.LenderUser.FirstName : "",
                    LenderLastName = x.LenderUser != null ? x.LenderUser.LastName : "",
                    BorrowerUserContactId = x.BorrowerUserContactId,
                    BorrowerUserId = x.BorrowerUserId,
                    BorrowerNickName = x.BorrowerUserContact != null ? x.BorrowerUserContact.FirstName : "",
                    BorrowerFirstName = x.BorrowerUser != null ? x.BorrowerUser.FirstName : "",
                    BorrowerLastName = x.BorrowerUser != null ? x.BorrowerUser.LastName : "",
                    Note = x.Description,
                    Amount = x.Amount,
                    SettlementAmounts = x.LendSettlements.Where(x => x.Status != DebtStatus.Deleted),
                    CurrencySymbol = x.Currency != null ? x.Currency.Symbol : "",
                    LendDate = x.LendDate,
                    Id = x.Id,
                    CurrencyId = x.CurrencyId
                })
                .AsNoTracking();
        // Count runs on the filtered query before ordering and paging, so it is the total across
        // all pages.
        var table = new TableDto<LendListItemDto> { Count = await query.CountAsync() };
        // Ordering is applied before Skip and Take so each page holds a consistent slice. Pages
        // are 1-based: Page 3 with NumberOfRows 10 skips 20 rows and takes rows 21 to 30.
        table.Items = await query.AsNoTracking()
            .OrderBy(BuildOrdering(model.SortMember, model.SortOrder))
            .Skip((model.Page - 1) * model.NumberOfRows)
            .Take(model.NumberOfRows)
            .ToListAsync();

        // The user's currency from settings is fetched once and reused for every row; it is null
        // when the user has no settings row and is passed on as is.
        var currency = await _dataContext.UserSettings.Where(x => x.UserId == userId).Select(x => x.Currency)
            .FirstOrDefaultAsync();
        // Balances are computed after paging, so conversion work covers only the rows on this
        // page.
        foreach (LendListItemDto item in table.Items)
        {
            item.TotalBalance = await GetTotalBalanceAsync(currency, item.CurrencyId, item.LendDate, item.Amount,
                item.SettlementAmounts, _dataContext);
            // A balance of zero or less marks the row Settled; other rows keep the DTO's default
            // Status, since the projection never sets it.
            if (item.TotalBalance <= 0)
                item.Status = DebtStatus.Settled;
        }

        return table;
    }

    /// <summary>
    /// Turns client sort input into a Dynamic LINQ ordering string, accepting only public instance
    /// property names of LendListItemDto and a known direction, so no other text can enter the
    /// expression. For example sortMember " lenddate " and sortOrder "DESC" give "LendDate desc",
    /// using the property's declared casing.
    /// </summary>
    private static string BuildOrdering(string? sortMember, string? sortOrder)
    {
        // A null or blank member becomes an empty name, which matches no property and so throws
        // below.
        PropertyInfo? property = typeof(LendListItemDto).GetProperty((sortMember ?? string.Empty).Trim(),
            BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        if (property is null)
            throw new ArgumentException($"Unknown sort member '{sortMember}'.", nameof(sortMember));

        var direction = (sortOrder ?? string.Empty).Trim().ToLowerInvariant();
        // An empty direction is accepted and yields the name followed by a trailing space, which
        // Dynamic LINQ orders ascending.
        if (direction is not ("" or "asc" or "ascending" or "desc" or "descending"))
            throw new ArgumentException($"Unknown sort order '{sortOrder}'.", nameof(sortOrder));

        return $"{property.Name} {direction}";
    }

    /// <summary>
    /// Totals what the user still owes as borrower, converted into the user's default currency.
    /// </summary>
    public async Task<LendOverviewDto> GetBorrowOverviewAsync(string userId)
    {
        List<(decimal Amount, int CurrencyId, DateTime LendDate, IEnumerable<LendSettlement> LendSettlements)> data =
            await _dataContext.Lends
                .Include(x => x.LendSettlements)
                .Where(l => l.BorrowerUserId == userId && l.Status != DebtStatus.Deleted)
                .Select(l => new ValueTuple<decimal, int, DateTime,
                    IEnumerable<LendSettlement>>(l.Amount, l.CurrencyId, l.LendDate,
                    l.LendSettlements.Where(x => x.Status != DebtStatus.Deleted)))
                .ToListAsync();


        var userCurrency = await GetDefaultCurrencyAsync(_dataContext, userId);
        var amount = 0m;

        // Each lend is converted with the rate multiplier for its own currency and lend date, and
        // that same multiplier is applied to its settlements. With Amount 100, settlements 30 and
        // 20, and multiplier 1.5, the lend adds 150 - 75 = 75.
        foreach (var item in data)
        {
            var multiplier = await GetDefaultRateMultiplierAsync(_dataContext, userCurrency, item.CurrencyId, item.LendDate);
            amount += multiplier * item.Amount - item.LendSettlements.Sum(x => multiplier * x.SettlementAmount);
        }

        return new LendOverviewDto
        {
            CurrencyId = userCurrency.Id,
            Amount = amount,
            CurrencySymbol = userCurrency.Symbol
        };
        
    }

    /// <summary>
    /// Mirror of GetBorrowOverviewAsync for lends where the user is the lender, so the result is
    /// what others still owe the user.
    /// </summary>
    public async Task<LendOverviewDto> GetLendOverviewAsync(string userId)
    {
        List<(decimal Amount, int CurrencyId, DateTime LendDate, IEnumerable<LendSettlement> LendSettlements)> data = await _dataContext.Lends.Include(x => x.LendSettlements).Where(l => l.LenderUserId == userId && l.Status != DebtStatus.Deleted)
                .Select(l => new ValueTuple<decimal, int, DateTime , IEnumerable<LendSettlement>>(l.Amount, l.CurrencyId,l.LendDate, l.LendSettlements.Where(x => x.Status != DebtStatus.Deleted)))
                .ToListAsync();
    
        var userCurrency = await GetDefaultCurrencyAsync(_dataContext, userId);
        var amount = 0m;

        foreach (var item in data)
        {
            var multiplier = await GetDefaultRateMultiplierAsync(_dataContext, userCurrency, item.CurrencyId, item.LendDate);
            amount += multiplier * item.Amount - item.LendSettlements.Sum(x => multiplier * x.SettlementAmount); 
        }
        return new LendOverviewDto
        {
            CurrencyId = userCurrency.Id,
            Amount = amount,
            CurrencySymbol = userCurrency.Symbol
        }; 
    }

    /// <summary>
    /// Scoped to lends the user created, as in GetForEditAsync; returns null otherwise.
    /// </summary>
    public async Task<LendDetailDto?> GetDetailAsync(int id, string userId)
    {
        LendDetailDto? lend = await _dataContext.Lends.Where(x => x.Id == id && x.CreatedBy == userId)
            .Select(x => new LendDetailDto
            {
                Id = x.Id,
                IsLender = x.IsLender,
                LenderUserId = x.LenderUserId,
                LenderUserContactId = x.LenderUserContactId,
                BorrowerUserId = x.BorrowerUserId,
                BorrowerUserContactId = x.BorrowerUserContactId,
                Description = x.Description,
                Amount = x.Amount,
                SettledAmount = x.LendSettlements.Where(x => x.Status != DebtStatus.Deleted)
                    .Sum(x => x.SettlementAmount),
                CurrencySymbol = x.Currency != null ? x.Currency.Symbol : "",
                LendDate = x.LendDate,
                DueDate = x.DueDate,
                CurrencyId = x.CurrencyId,
                LenderInterest = x.LenderInterest,
                BorrowerInterest = x.BorrowerInterest,
                OtherFee = x.OtherFee,
                OtherFeeDescription = x.OtherFeeDescription,
                CreatedBy = x.CreatedBy,
                CreatedDate = x.CreatedOn
            })
            .FirstOrDefaultAsync();
        // TotalAmount is converted into the user's default currency only when the lend exists;
        // this helper overload takes the already summed SettledAmount rather than the settlement
        // list.
        if (lend is not null)
        {
            var currency = await GetDefaultCurrencyAsync(_dataContext, userId);
            lend.TotalAmount = await GetTotalBalanceAsync(currency, lend.CurrencyId,lend.LendDate, lend.Amount, lend.SettledAmount, _dataContext);
        }

        return lend;
    }
    
    /// <summary>
    /// Returns lends between the user and one contact in either direction. The contact is matched
    /// by its contact record id, by its own user id, or both, and a null value switches off that
    /// way of matching. For example, contactId 7 with a null contactUserId matches lends where
    /// contact 7 lends and the user borrows, or where contact 7 borrows and the user lends.
    /// </summary>
    public async Task<List<LendListItemDto>> GetContactLendAsync(int? contactId, string contactUserId, string userId)
    {
        var currency = await GetDefaultCurrencyAsync(_dataContext, userId);
        var items = await _dataContext.Lends.Include(x => x.LendSettlements).Where(x =>
                ((contactId != null && x.LenderUserContactId == contactId || contactUserId != null && x.LenderUserId == contactUserId) && x.BorrowerUserId == userId ||
                 (contactUserId != null && x.BorrowerUserId == contactUserId || contactId != null && x.BorrowerUserContactId == contactId) &&
                 x.LenderUserId == userId) && x.Status != DebtStatus.Deleted)
            .Select(x => new LendListItemDto
            {
                LenderUserContactId = x.LenderUserContactId,
                IsLender = x.IsLender,
                LenderUserId = x.LenderUserId,
                LenderNickName = x.LenderUserContact != null ? x.LenderUserContact.FirstName : "",
                LenderFirstName = x.LenderUser != null ? x.LenderUser.FirstName : "",
                LenderLastName = x.LenderUser != null ? x.LenderUser.LastName : "",
                BorrowerUserContactId = x.BorrowerUserContactId,
                BorrowerUserId = x.BorrowerUserId,
                BorrowerNickName = x.BorrowerUserContact != null ? x.BorrowerUserContact.FirstName : "",
                BorrowerFirstName = x.BorrowerUser != null ? x.BorrowerUser.FirstName : "",
                BorrowerLastName = x.BorrowerUser != null ? x.BorrowerUser.LastName : "",
                Note = x.Description,
                Amount = x.Amount,
                SettlementAmounts = x.LendSettlements.Where(x => x.Status != DebtStatus.Deleted),
                CurrencySymbol = x.Currency != null ? x.Currency.Symbol : "",
                LendDate = x.LendDate,
                Id = x.Id,
                CurrencyId = x.CurrencyId
            })
            .AsNoTracking()
            .ToListAsync();
        
        // Unlike GetListAsync, no Status is derived from the balance here.
        foreach (LendListItemDto item in items)
        {
            item.TotalBalance = await GetTotalBalanceAsync(currency, item.CurrencyId, item.LendDate, item.Amount,
                item.SettlementAmounts, _dataContext);
        }

        return items;
    }

    /// <summary>
    /// Loads by id alone, with no user or deletion filter; FirstAsync throws
    /// InvalidOperationException when no lend has that id.
    /// </summary>
    public async Task<LendListItemDto> GetForNotificationById(int id)
    {
        return await _dataContext.Lends.Where(x =>
                x.Id == id)
            .Select(x => new LendListItemDto
            {
                LenderUserContactId = x.LenderUserContactId,
                IsLender = x.IsLender,
                LenderUserId = x.LenderUserId,
                LenderNickName = x.LenderUserContact != null ? x.LenderUserContact.FirstName : "",
                LenderFirstName = x.LenderUser != null ? x.LenderUser.FirstName : "",
                LenderLastName = x.LenderUser != null ? x.LenderUser.LastName : "",
                BorrowerUserContactId = x.BorrowerUserContactId,
                BorrowerUserId = x.BorrowerUserId,
                BorrowerNickName = x.BorrowerUserContact != null ? x.BorrowerUserContact.FirstName : "",
                BorrowerFirstName = x.BorrowerUser != null ? x.BorrowerUser.FirstName : "",
                BorrowerLastName = x.BorrowerUser != null ? x.BorrowerUser.LastName : "",
                Note = x.Description,
                Amount = x.Amount,
                SettlementAmounts = x.LendSettlements.Where(x => x.Status != DebtStatus.Deleted),
                CurrencySymbol = x.Currency != null ? x.Currency.Symbol : "",
                LendDate = x.LendDate,
                Id = x.Id,
                CurrencyId = x.CurrencyId
            })
            .AsNoTracking()
            .FirstAsync();
    }

    /// <summary>
    /// Returns tracked lends with their settlements loaded, including soft-deleted ones, where the
    /// user holds either role.
    /// </summary>
    public async Task<IList<Lend>> GetAllUserLends(string userId)
    {
        return await _dataContext.Lends.Include(x => x.LendSettlements).Where(x => x.LenderUserId == userId || x.BorrowerUserId == userId).ToListAsync();
    }

    /// <summary>
    /// Only lends the user created are removed; lends where the user is a party but not the creator
    /// remain.
    /// </summary>
    public async Task<int> DeleteAllAsync(string userId)
    {
        // Settlements are loaded into the context together with each lend, so they are tracked
        // when the lends are removed.
        List<Lend> lends = await _dataContext.Lends.Include(x => x.LendSettlements).Where(x => x.CreatedBy == userId).ToListAsync();
        _dataContext.RemoveRange(lends); 
        // The count covers lends only, not their settlements, and reports what was staged; rows
        // leave the database only on SaveChanges.
        return lends.Count;
    }
}
