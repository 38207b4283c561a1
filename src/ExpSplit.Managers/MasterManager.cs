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
        public ICurrencyRepository _currencyRepository { get; set; }
        public ILanguageRepository _languageRepository { get; set; }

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
            var result = await _currencyRepository.GetListAsync();
            return result;
        }

        public async Task<List<LanguageListItemDto>> GetLanguages()
        {
            var result = await _languageRepository.GetListAsync();
            return result;
        }
        public async Task<List<ApiCallCountDto>> GetApiCallCountsAsync()
        {
            var result = await _apiCallCountRepository.GetListAsync();
            return result;
        }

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
            await _unitOfWork.SaveChangesAsync();
        }
        #endregion
    }
}
