/*
 * Brings the database up to a fixed set of reference data: the consumer role, languages,
 * currencies and expense categories. InitializeAsync looks each item up by symbol or name and
 * builds only the missing ones with the factories, so items the lookup finds are skipped and never
 * updated. The role goes through RoleManager, while languages, currencies and categories go
 * through repositories and are committed by a single SaveChangesAsync at the end. At most the
 * first listed currency is flagged primary, and only when no primary currency exists yet and that
 * currency is itself missing.
 */
using ExpSplit.Factories;
using ExpSplit.Infrastructure;
using ExpSplit.Infrastructure.Managers;
using ExpSplit.Infrastructure.Respositories;
using ExpSplit.Models;
using ExpSplit.Models.ExpenseCategory;
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.Logging;
using static ExpSplit.Utilities.Constants;

namespace ExpSplit.Managers
{
    public class SeedManager : ISeedManager
    {
        // The first currency is the primary one: exchange rates are given per one unit of it.
        private static readonly CurrencyAddModel[] Currencies =
        {
            new() { Symbol = "PLN", Title = "Polish Zloty" },
            new() { Symbol = "EUR", Title = "Euro" },
            new() { Symbol = "USD", Title = "US Dollar" },
            new() { Symbol = "GBP", Title = "British Pound" },
            new() { Symbol = "INR", Title = "Indian Rupee" }
        };

        /// <summary>
        /// Languages are matched by Symbol alone, so editing a Title here does not change a row
        /// that already exists.
        /// </summary>
        private static readonly LanguageAddModel[] Languages =
        {
            new() { Symbol = "en", Title = "English" },
            new() { Symbol = "pl", Title = "Polski" }
        };

        /// <summary>
        /// Categories are matched by Name alone, so changing an Icon or Description here has no
        /// effect on a row that already exists.
        /// </summary>
        private static readonly AddExpenseCategoryModel[] ExpenseCategories =
        {
            new() { Name = "Food", Icon = "food", Description = "Groceries, restaurants and coffee" },
            new() { Name = "Transport", Icon = "transport", Description = "Fuel, tickets and taxis" },
            new() { Name = "Housing", Icon = "housing", Description = "Rent, bills and repairs" },
            new() { Name = "Shopping", Icon = "shopping", Description = "Clothes and other purchases" },
            new() { Name = "Entertainment", Icon = "entertainment", Description = "Cinema, concerts and games" },
            new() { Name = "Health", Icon = "health", Description = "Doctor and pharmacy" },
            new() { Name = "Travel", Icon = "travel", Description = "Trips and holidays" },
            new() { Name = "Other", Icon = "other", Description = "Everything else" }
        };

        private readonly ILogger<SeedManager> _logger;
        private readonly IUnitOfWork _unitOfWork;
        private readonly IExpenseCategoryRepository _expenseCategoryRepository;
        private readonly ILanguageRepository _languageRepository;
        private readonly ICurrencyRepository _currencyRepository;
        private readonly RoleManager<IdentityRole> _roleManager;

        public SeedManager(
            ILogger<SeedManager> logger,
            IUnitOfWork unitOfWork,
            IExpenseCategoryRepository expenseCategoryRepository,
            ILanguageRepository languageRepository,
            ICurrencyRepository currencyRepository,
            RoleManager<IdentityRole> roleManager)
        {
            _logger = logger;
            _unitOfWork = unitOfWork;
            _expenseCategoryRepository = expenseCategoryRepository;
            _languageRepository = languageRepository;
            _currencyRepository = currencyRepository;
            _roleManager = roleManager;
        }

        /// <summary>
        /// Returns true whenever it runs to the end. An exception from any lookup or add propagates
        /// to the caller, and the final save is then not reached.
        /// </summary>
        public async Task<bool> InitializeAsync()
        {
            // The existence check comes first so that a repeated run does not ask RoleManager to
            // create the same role again.
            if (!await _roleManager.RoleExistsAsync(Roles.Consumer))
            {
                await _roleManager.CreateAsync(new IdentityRole(Roles.Consumer));
            }

            foreach (var model in Languages)
            {
                if (await _languageRepository.GetBySymbolAsync(model.Symbol) == null)
                {
                    await _languageRepository.AddAsync(LanguageFactory.Create(model));
                }
            }

            // Read once before the loop, so currencies added during this run do not change it.
            // Example: on an empty table PLN is added as primary and EUR, USD, GBP and INR as not
            // primary. If EUR is already primary, a missing PLN is added as not primary.
            var hasPrimary = await _currencyRepository.GetPrimaryCurrencyAsync() != null;
            foreach (var model in Currencies)
            {
                if (await _currencyRepository.GetBySymbolAsync(model.Symbol) == null)
                {
                    var currency = CurrencyFactory.Create(model);
                    // This is a reference comparison against the same static array being iterated,
                    // so it is true only for its first element.
                    currency.IsPrimary = !hasPrimary && model == Currencies[0];
                    await _currencyRepository.AddAsync(currency);
                }
            }

            foreach (var model in ExpenseCategories)
            {
                if (await _expenseCategoryRepository.GetByNameAsync(model.Name) == null)
                {
                    await _expenseCategoryRepository.AddAsync(ExpenseCategoryFactory.Create(model));
                }
            }

            // One save commits every language, currency and category added above together.
            await _unitOfWork.SaveChangesAsync();
            _logger.LogInformation("Seed data is in place.");
            return true;
        }
    }
}
