/*
 * Maps language models onto Language entities. Create marks the record Active; Update copies only
 * symbol and title, leaving Id and Status as they were.
 */
using ExpSplit.Entities;
using ExpSplit.Models;
using static ExpSplit.Utilities.Constants;

namespace ExpSplit.Factories
{
    public static class LanguageFactory
    {
        public static Language Create(LanguageAddModel model)
        {
            return new Language
            {
                Symbol = model.Symbol,
                Title = model.Title,
                Status = RecordStatus.Active
            };
        }

        public static void Update(LanguageAddModel model, Language entity)
        {
            entity.Symbol = model.Symbol;
            entity.Title = model.Title;
        }
    }
}
