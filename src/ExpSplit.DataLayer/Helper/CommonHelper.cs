/*
 * Currency helpers over DataContext. They find the primary currency and a user's default currency,
 * and compute the multiplier that turns an amount in one currency into the default one, using the
 * latest exchange rate on or before a given date. The balance methods apply that multiplier to an
 * amount minus what has been settled. Every read uses AsNoTracking, so nothing returned is tracked
 * for saving.
 */
using ExpSplit.Entities;
using Microsoft.EntityFrameworkCore;

namespace ExpSplit.DataLayer.Helper;

public static class CommonHelper
{
    public static async Task<Currency> GetPrimaryCurrencyAsync(DataContext dataContext)
    {
        // FirstAsync throws when no currency is marked primary, so every conversion here needs one
        // seeded; unlike CurrencyRepository, rows marked Deleted are not skipped.
        return await dataContext.Currencies.AsNoTracking().FirstAsync(x => x.IsPrimary);
    }

    /// <summary>The user's default currency from the settings, else the primary currency.</summary>
    public static async Task<Currency> GetDefaultCurrencyAsync(DataContext dataContext, string userId)
    {
        // A user with no settings row, or with a row whose currency is null, falls back to the
        // primary currency.
        return await dataContext.UserSettings.AsNoTracking().Where(x => x.UserId == userId).Select(x => x.Currency).FirstOrDefaultAsync()
            ?? await GetPrimaryCurrencyAsync(dataContext);
    }

    /// <summary>
    /// The multiplier that converts an amount in currencyId on the given date into the default currency.
    /// Exchange rate prices are units of a currency per one unit of the primary currency.
    /// </summary>
    public static async Task<decimal> GetDefaultRateMultiplierAsync(DataContext dataContext, Currency defaultCurrency, int currencyId, DateTime date)
    {
        if (defaultCurrency.Id == currencyId)
        {
            return 1;
        }

        var primaryCurrency = await GetPrimaryCurrencyAsync(dataContext);
        var defaultPrice = defaultCurrency.Id == primaryCurrency.Id ? 1 : await GetPriceAsync(dataContext, defaultCurrency.Id, date);
        var price = currencyId == primaryCurrency.Id ? 1 : await GetPriceAsync(dataContext, currencyId, date);

        // Only 1/price is rounded, to 6 places; the product is not. Example: default price 83 and
        // amount-currency price 0.9 give round(1/0.9, 6) = 1.111111, times 83 = 92.222213.
        return Math.Round(1 / price, 6) * defaultPrice;
    }

    public static async Task<decimal> GetTotalBalanceAsync(Currency currency, int currencyId, DateTime lendDate, decimal amount, IEnumerable<LendSettlement> settlements, DataContext dataContext)
    {
        return await GetTotalBalanceAsync(currency, currencyId, lendDate, amount, settlements.Sum(x => x.SettlementAmount), dataContext);
    }

    public static async Task<decimal> GetTotalBalanceAsync(Currency currency, int currencyId, DateTime lendDate, decimal amount, decimal settledAmount, DataContext dataContext)
    {
        var multiplier = await GetDefaultRateMultiplierAsync(dataContext, currency, currencyId, lendDate);
        // A positive result is what is still open; settlements above the amount give a negative
        // balance, and an empty settlement list sums to 0, leaving the full converted amount.
        return multiplier * (amount - settledAmount);
    }

    private static async Task<decimal> GetPriceAsync(DataContext dataContext, int currencyId, DateTime date)
    {
        var price = await dataContext.ExchangeRates.AsNoTracking()
            .Where(x => x.CurrencyId == currencyId && x.Date <= date.Date)
            .OrderByDescending(x => x.Date)
            .Select(x => (decimal?)x.Price)
            .FirstOrDefaultAsync();
        // No rate on or before the day, or a rate of zero or less, yields 1, which treats the
        // currency as equal to the primary one and keeps the division in
        // GetDefaultRateMultiplierAsync from seeing zero.
        return price is > 0 ? price.Value : 1;
    }
}
