/*
 * Creates, edits, reads, lists and deletes exchange rates. Models are mapped to entities through
 * ExchangeRateFactory, and each write is committed with one SaveChangesAsync on the unit of work.
 * No user id is read, so no operation here is filtered by user.
 */
using ExpSplit.Dtos;
using ExpSplit.Factories;
using ExpSplit.Infrastructure;
using ExpSplit.Infrastructure.Managers;
using ExpSplit.Infrastructure.Respositories;
using ExpSplit.Models;

namespace ExpSplit.Managers
{
    public class ExchangeRateManager : IExchangeRateManager
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IExchangeRateRepository _exchangeRateRepository;
        public ExchangeRateManager(
            IUnitOfWork unitOfWork,
            IExchangeRateRepository exchangeRateRepository)
        {
            _unitOfWork = unitOfWork;
            _exchangeRateRepository = exchangeRateRepository;
        }
        public async Task<int> AddAsync(ExchangeRateAddModel model)
        {
            var entity = ExchangeRateFactory.Create(model);
            await _exchangeRateRepository.AddAsync(entity);
            await _unitOfWork.SaveChangesAsync();
            return entity.Id;

        }
        public async Task<int> EditAsync(ExchangeRateEditModel model)
        {
            // Returns 0 when no rate has the given id. Otherwise the factory copies the model onto
            // the loaded entity before it is marked as edited and saved.
            var entity = await _exchangeRateRepository.GetAsync(model.Id);
            if (entity != null)
            {
                ExchangeRateFactory.Update(model, entity);
                _exchangeRateRepository.Edit(entity);
                await _unitOfWork.SaveChangesAsync();
                return entity.Id;
            }
            return 0;

        }
        public async Task<ExchangeRateEditDto> GetForEditAsync(int id)
        {
            return await _exchangeRateRepository.GetForEditAsync(id);
        }
        public async Task<TableDto<ExchangeRateListItemDto>> GetListAsync(FilterModel model)
        {
            return await _exchangeRateRepository.GetListAsync(model);
        }
        public async Task<int> DeleteAsync(int id)
        {
            // The repository's result is returned unchanged after the commit, so its meaning is
            // set by the repository's DeleteAsync.
            var result = await _exchangeRateRepository.DeleteAsync(id);
            await _unitOfWork.SaveChangesAsync();
            return result;

        }




    }
}
