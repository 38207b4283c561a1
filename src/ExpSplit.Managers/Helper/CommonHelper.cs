/*
 * Works out a multiplier for a given moment that converts amounts in the selected currency into
 * the user's default currency, using exchange rates looked up for that moment. The user's default
 * currency and the primary currency are read first, and they decide which rates are fetched and
 * how they are combined. A null result means no conversion is applied or none can be worked out.
 */
using ExpSplit.Entities;
using ExpSplit.Infrastructure.Respositories;

namespace ExpSplit.Managers.Helper
{
    public class CommonHelper
    {
        public static async Task<decimal?> GetDefaultRateMultiplierAsync(IUserSettingRepository userSettingRepository,
            ICurrencyRepository currencyRepository, IExchangeRateRepository exchangeRateRepository, string userId, int currencyId,
            DateTime datetime)
        {
            try
            {
                var defaultCurrency = await userSettingRepository.GetDefaultCurrencyAsync(userId);
                if (defaultCurrency != null)
                {
                    // Same currency as the default needs no conversion, so the result is null.
                    if (defaultCurrency.Id == currencyId)
                    {
                        return null;
                    }
                    var primaryCurrency = await currencyRepository.GetPrimaryCurrencyAsync();
                    if (primaryCurrency != null)
                    {
                        //Primary (PLN) -> Selected Currency (!PLN)
                        if (primaryCurrency.Id == currencyId && primaryCurrency.Id != defaultCurrency.Id)
                        {
                            // The default currency's own rate is the multiplier, and it is null if
                            // no rate is stored for that time.
                            var exchangeRate = await exchangeRateRepository.GetExchangeRateByCurrencyId(defaultCurrency.Id, datetime);
                            return exchangeRate?.Price;
                        }
                        //Selected Currency (!PLN) -> Primary (PLN)
                        else if (primaryCurrency.Id != currencyId && defaultCurrency.Id == primaryCurrency.Id)
                        {
                            var exchangeRate = await exchangeRateRepository.GetExchangeRateByCurrencyId(currencyId, datetime);
                            // With no stored rate the price falls back to 1, so the multiplier
                            // becomes 1.
                            var price = exchangeRate?.Price ?? 1;

                            // For example, a price of 4 gives 0.25.
                            return Math.Round(1 / price, 6);
                        }
                        //Selected Currency (USD !PLN) -> Def Currency (EUR !PLN)
                        else if (primaryCurrency.Id != defaultCurrency.Id)
                        {
                            var exchangeRate = await exchangeRateRepository.GetExchangeRateByCurrencyId(currencyId, datetime);
                            var price = exchangeRate?.Price;
                            var inversePrice = 1 / price;
                            // A missing rate leaves the inverse null, and it is then taken as 1.
                            var roundedInversePrice = Math.Round(inversePrice ?? 1, 6);

                            var defaultCurrencyExchangeRate = await exchangeRateRepository.GetExchangeRateByCurrencyId(defaultCurrency.Id, datetime);
                            var defaultCurrencyPrice = defaultCurrencyExchangeRate?.Price;

                            // For example, a price of 4 and a default price of 5 give 0.25 × 5 =
                            // 1.25; a missing default rate makes the result null.
                            return roundedInversePrice * defaultCurrencyPrice;
                        }
                    }
                }
                // Reached when no default or primary currency is found.
                return null;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
