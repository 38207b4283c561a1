/*
 * Maps currency models onto Currency entities. Create marks the new record Active; Update copies
 * only symbol and title, leaving Id, IsPrimary and Status untouched.
 */
using ExpSplit.Entities;
using ExpSplit.Models;
using static ExpSplit.Utilities.Constants;

namespace ExpSplit.Factories
{
    public static class CurrencyFactory
    {
        public static Currency Create(CurrencyAddModel model)
        {
            return new Currency
            {
                Symbol = model.Symbol,
                Title = model.Title,
                Status = RecordStatus.Active
            };
        }

        public static void Update(CurrencyAddModel model, Currency entity)
        {
            entity.Symbol = model.Symbol;
            entity.Title = model.Title;
        }
    }
}
