/*
 * Serves the currency and language lists and keeps per-endpoint API call counters, each method
 * delegating to one repository. Counter changes are saved right away through the unit of work.
 */
using ExpSplit.Dtos;
using ExpSplit.Entities;
using ExpSplit.Infrastructure;
using ExpSplit.Infrastructure.Respositories;

namespace ExpSplit.Managers
{
    public class MasterManager : IMasterManager
    {
        #region Constructure
        private readonly IUnitOfWork _unitOfWork;
        private readonly IApiCallCountRepository _apiCallCountRepository;
        private readonly ICurrencyRepository _currencyRepository;
        private readonly ILanguageRepository _languageRepository;

        public MasterManager(
            IUnitOfWork unitOfWork,
            IApiCallCountRepository apiCallCountRepository,
            ICurrencyRepository currencyRepository,
            ILanguageRepository languageRepository)
        {
            _unitOfWork = unitOfWork;
            _apiCallCountRepository = apiCallCountRepository;
            _currencyRepository = currencyRepository;
            _languageRepository = languageRepository;
        }
        #endregion

        #region Domain
        public async Task<List<CurrencyListItemDto>> GetCurrencies()
        {
            return await _currencyRepository.GetListAsync();
        }

        public async Task<List<LanguageListItemDto>> GetLanguages()
        {
            return await _languageRepository.GetListAsync();
        }
        public async Task<List<ApiCallCountDto>> GetApiCallCountsAsync()
        {
            return await _apiCallCountRepository.GetListAsync();
        }

        /// <summary>
        /// Counts calls per path and method pair: the first call for a pair inserts a row with
        /// Count 1 and later calls add one, so a third GET to the same path leaves Count at 3.
        /// </summary>
        public async Task IncreaseApiCall(string path, string method)
        {
            var entity = await _apiCallCountRepository.GetAsync(path, method);
            if (entity == null)
            {
                entity = new ApiCallCount()
                {
                    Path = path,
                    Method = method,
                    Count = 1
                };
                await _apiCallCountRepository.AddAsync(entity);
            }
            else
            {
                entity.Count += 1;
                _apiCallCountRepository.Edit(entity);
            }
            // Saves on every call, whether the row was inserted or updated.
            await _unitOfWork.SaveChangesAsync();
        }
        #endregion
    }
}
