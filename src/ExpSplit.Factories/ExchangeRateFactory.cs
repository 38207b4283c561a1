/*
 * Maps exchange rate models onto ExchangeRate entities. Create leaves Id at its default; Update
 * overwrites all three data fields, CurrencyId included.
 */
using ExpSplit.Models;
using ExpSplit.Entities;
using static ExpSplit.Utilities.Constants;

namespace ExpSplit.Factories
{
    public class ExchangeRateFactory
    {
        public static ExchangeRate Create(ExchangeRateAddModel model)
        {
            return new ExchangeRate
            {
                CurrencyId = model.CurrencyId,
                Date = model.Date,
                Price = model.Price
            };
        }
        public static void Update(ExchangeRateEditModel model, ExchangeRate entity)
        {
            entity.CurrencyId = model.CurrencyId;
            entity.Date = model.Date;
            entity.Price = model.Price;
        }
    }
}
