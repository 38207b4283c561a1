using ExpSplit.DataLayer.Reflection;
using ExpSplit.Dtos;
using ExpSplit.Entities;
using ExpSplit.Infrastructure.Respositories;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ExpSplit.DataLayer.Repositories
{
    public class UserContactRepository : IUserContactRepository
    {
        private readonly ReadReflectionRepository _readReflectionRepository;
        private readonly CommandReflectionRepository _commandReflectionRepository;

        public async Task<List<UserContactPaymentListDto>> GetUserContactPaymentListAsync(string userId)
        {
            var allGroupSettlementExpenses = await GetIndividualSettlementsExpensesDtoSync(userId);
            var alllLendWillPayExpenses = await GetLendWillPayExpensesDtoSync(userId);
            var allExpenseWillGetMemberList = await GetOwedExpensesDtoSync(userId);
            var allWillPayMemberList = await GetOweExpensesDtoSync(userId);

            var paidToMeListOldWay = await GetOwedMemberListDtoSync(allGroupSettlementExpenses);
            var iPayListOldWay = await GetOweToMemberListDtoSync(allGroupSettlementExpenses);

            var paidToMeListNewWay = await GetOwedMemberListDtoSync(allExpenseWillGetMemberList);
            var iPayListNewWay = await GetOweMemberListDtoSync(allWillPayMemberList);

            var lendWillPayList = await GetYouOweMemberListDtoSync(alllLendWillPayExpenses);



            var allOldWayMemberList = paidToMeListOldWay
                .Concat(iPayListOldWay);

            var allNewWayMemberList = paidToMeListNewWay
                .Concat(iPayListNewWay);

            var allMemberList = allOldWayMemberList
                .Concat(allNewWayMemberList)
                .Concat(lendWillPayList);

            var allMemberGroup = allMemberList
                .GroupBy(x => new
                {
                    x.OtherMemberId,
                    x.OweFromCurrency,
                })
                .Select(x => new UserContactPaymentListDto
                {
                    UserId = x.Key.OtherMemberId,
                    OweFromCurrency = x.Key.OweFromCurrency,
                    TotalOweFromUserCurrency = x.Sum(m => m.TotalOwedFromUserCurrency),
                });

            var resultAllMemberList = allMemberGroup
                .Where(x => x.TotalOweFromUserCurrency > 0)
                .ToList();

            return resultAllMemberList;
        }

        #region helper

        public async Task<List<AddExpenseExpenseGetWillPayExpenseDto>> GetOweExpensesDtoSync(string userId)
        {
            var lendWillPayExpense = await _readReflectionRepository.GetAddExpenseExpenseGetWillPayExpensesByOtherMemberIdAsync(userId);
            return lendWillPayExpense;
        }

        public async Task<List<AddExpenseExpenseGetWillPayExpenseDto>> GetOwedExpensesDtoSync(string userId)
        {
            var lendWillPayExpense = await _readReflectionRepository.GetAddExpenseExpenseGetWillPayExpensesByOwnMemberIdAsync(userId);
            return lendWillPayExpense;
        }

        public async Task<List<LendWillPayExpenseDto>> GetLendWillPayExpensesDtoSync(string userId)
        {
            var lendWillPayExpense = await _readReflectionRepository.GetLendWillPayExpensesByUserIdAsync(userId);
            return lendWillPayExpense;
        }


        // old way
        public async Task<List<IndividualSettlementExpenseDto>> GetIndividualSettlementsExpensesDtoSync(string userId)
        {
            var individualSettlementExpenses = await _readReflectionRepository.GetIndividualSettlementExpensesByUserIdAsync(userId);

            return individualSettlementExpenses;
        }







        /// <summary>
        /// old way
        /// I have to settle up with other members
        /// </summary>
        /// <param name="allIndividualSettlementDtos"></param>
        /// <returns></returns>
        public async Task<List<UserContactWrapper>> GetOweToMemberListDtoSync(List<IndividualSettlementExpenseDto> allIndividualSettlementDtos)
        {
            var oweMemberList = allIndividualSettlementDtos
                .Select(x => new UserContactWrapper
                {
                    OtherMemberId = x.OtherUserId,
                    TotalOwedFromUserCurrency = x.OweAmount,
                    OweFromCurrency = x.CurrencyCode ?? x.CurrencyCountry,
                });
            return oweMemberList.ToList();
        }

        /// <summary>
        /// old way
        /// other members have to settle up with me
        /// </summary>
        /// <param name="allIndividualSettlementDtos"></param>
        /// <returns></returns>
        public async Task<List<UserContactWrapper>> GetOwedMemberListDtoSync(List<IndividualSettlementExpenseDto> allIndividualSettlementDtos)
        {
            var owedMemberList = allIndividualSettlementDtos
                .Select(x => new UserContactWrapper
                {
                    OtherMemberId = x.OtherUserId,
                    TotalOwedFromUserCurrency = x.WillGetAmount,
                    OweFromCurrency = x.CurrencyCode ?? x.CurrencyCountry

                });
            return owedMemberList.ToList();
        }

        /// <summary>
        /// new way
        /// I have to pay others
        /// </summary>
        /// <param name="expenseOwedMemberList"></param>
        /// <returns></returns>
        public async Task<List<UserContactWrapper>> GetOweMemberListDtoSync(List<AddExpenseExpenseGetWillPayExpenseDto> expenseOwedMemberList)
        {
            var oweDtos = expenseOwedMemberList.Where(x => x.OtherMemberId != x.OwnMemberId)
                .GroupBy(x => new
                {
                    x.OtherMemberId,
                    x.CurrencyCountry,
                    x.CurrencyCode,
                })
                .Select(x => new UserContactWrapper
                {
                    OtherMemberId = x.Key.OtherMemberId,
                    TotalOwedFromUserCurrency = x.Sum(y => y.WillPayFromUserAmount),
                    OweFromCurrency = x.Key.CurrencyCode ?? x.Key.CurrencyCountry ?? "",
                });
            return oweDtos.ToList();
        }

        /// <summary>
        /// new way
        /// other members have to pay me
        /// </summary>
        /// <param name="expenseOwedMemberList"></param>
        /// <returns></returns>
        public async Task<List<UserContactWrapper>> GetOwedMemberListDtoSync(List<AddExpenseExpenseGetWillPayExpenseDto> expenseOwedMemberList)
        {
            var owedDtos = expenseOwedMemberList.Where(x => x.OtherMemberId != x.OwnMemberId)

                .GroupBy(x => new
                {
                    x.OwnMemberId,
                    x.CurrencyCountry,
                    x.CurrencyCode,
                })
                .Select(x => new UserContactWrapper
                {
                    OtherMemberId = x.Key.OwnMemberId,
                    TotalOwedFromUserCurrency = x.Sum(y => y.TotalPaidToUserAmenount),
                    OweFromCurrency = x.Key.CurrencyCode ?? x.Key.CurrencyCountry ?? "",
                });
            return owedDtos.ToList();
        }

        public async Task<List<UserContactWrapper>> GetYouOweMemberListDtoSync(List<LendWillPayExpenseDto> allLendWillPayExpenses)
        {
            var youOweMemberList = allLendWillPayExpenses.Select(x => new UserContactWrapper
            {
                OtherMemberId = x.LendeOrBorrowerUserId,
                TotalOwedFromUserCurrency = x.BorrowerTotalPayAmount - x.BorrowerTotalPaidAmount,
                OweFromCurrency = x.CurrencyCode ?? x.CurrencyCountry
            });
            return youOweMemberList.ToList();
        }

        #endregion
    }
}
