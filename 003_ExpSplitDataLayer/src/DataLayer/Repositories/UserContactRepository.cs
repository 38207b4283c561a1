using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ExpSplit.Dtos;
using ExpSplit.Entities;
using ExpSplit.Enums;
using ExpSplit.Infrastructure.DataAccess;
using ExpSplit.Infrastructure.Respositories;
using ExpSplit.Models.Request;
using ExpSplit.Models.Response;
using Microsoft.EntityFrameworkCore;

namespace ExpSplit.DataLayer.Repositories;

public class UserContactRepository : IUserContactRepository
{
    private readonly BillSplitContext _context;
    public UserContactRepository(BillSplitContext context)
    {
        _context = context;
    }
    public async Task<IEnumerable<UserContactResponse>> GetUserContactByUserIdAsync(string userId)
    {
        var user = await _context.Users.Where(x => x.Id == userId).Include(x => x.Contacts).FirstOrDefaultAsync();
        return user?.Contacts.Select(x => new UserContactResponse
        {
            OtherParticipationId = x.OtherParticipationId,
            Amount = x.Amount,
            Currency = x.Currency
        });

    }

    public async Task SettlementDebtContactAsync(SettlementDebtContactRequest request)
    {
        //0 tạo lịch sử
        _context.paymenHistories.Add(new PaymentHistory
        {
            ParticipationId = request.PaymentId,
            SenderId = request.SenderId,
            ReceiverId = request.ReceiverId,
            Amount = request.AmountSettle,
            Currency = request.CurrencyId,
            SettleAt = DateTime.Now
        });

        //1 update userContact
        var userContact = await _context.UserContacts.Where( x => x.OtherParticipationId == request.PaymentId).FirstOrDefaultAsync();
        var remainUserContactAmout = userContact?.Amount ?? 0m;
        userContact!.Amount -= request.AmountSettle;

        //2 update expense Overview, không cần quy đổi 
        var participation = await _context.Participations.Where( x => x.Id == request.PaymentId).FirstOrDefaultAsync();
        var expenseOverview = await _context.ExpenseOverviews.Where(x => x.ChannelId == participation!.ChannelId && x.Currency == userContact.Currency).FirstOrDefaultAsync();
        expenseOverview!.Debt -= request.AmountSettle;
        expenseOverview.MaxDebt -= remainUserContactAmout;

        await _context.SaveChangesAsync();
    }

    public async Task<UserMoneyOverviewResponse> GetMoneyOverviewContactAsync(string userId)
    {
        
        var lendWillPayContact = (await _context.Participations
            .Where(x => x.UserId == userId && x.Action == ParticipationAction.LEND)
            .Join(_context.UserContacts,
            x => x.Id,
            y => y.OtherParticipationId,
            (x, y) => new LendWillPayOverviewDto
                {
                    Amount = y.Amount,
                    Currency = y.Currency,
                    SettledAmount = x.SettledAmount,
                    UserId = y.ReceiverId
                })
            .ToListAsync())
            .GroupBy(x =>  x.UserId)
            .Select(l => new LendWillPayOverviewDto
            {
                UserId = l.Key,
                Amount = l.Sum(x => x.Amount),
                SettledAmount = l.Sum(x => x.SettledAmount)
            }).ToList();
        
        var lendWillGetContact = (await _context.Participations
            .Where(x => x.UserId == userId && x.Action == ParticipationAction.LEND)
            .Join(_context.OtherMembers,
            x => x.Id,
            y => y.OtherParticipationId,
            (x, y) => new LendWillPayOverviewDto
                {
                    Amount = y.Amount,
                    Currency = y.Currency,
                    SettledAmount = x.SettledAmount,
                    UserId = x.UserId
                })
           .Join(_context.UserContacts.Where(x => x.OwnerId == userId),
            x => x.UserId,
            y => y.ReceiverId,
            (x, y) => new LendWillPayOverviewDto
                {
                    UserId = y.ReceiverId,
                    Amount = y.Amount,
                    SettledAmount = x.SettledAmount
                })
            .ToListAsync())
            .GroupBy(x => x.UserId)
            .Select(l => new LendWillPayOverviewDto
            {
                UserId = l.Key,
                Amount = l.Sum(x => x.Amount),
                SettledAmount = l.Sum(x => x.SettledAmount)
            })
            .ToList();
        
        var expWillPayAll = await _context.Participations
            .Where(x => x.UserId == userId && x.Action == ParticipationAction.DEBT)
            .Join(_context.UserContacts,
            x => x.Id,
            y => y.OtherParticipationId,
            (x, y) => new ExpenseWillGetOverviewDto
                {
                    OwedAmount = y.Amount,
                    Currency = y.Currency,
                    SettlementedAmount = x.SettledAmount,
                    UserId = y.ReceiverId
                })
            .GroupBy(x => x.UserId,
            (key, l) => new ExpenseWillGetOverviewDto()
            {
                UserId = key,
                OwedAmount = l.Sum(x => x.Multiplier * x.OwedAmount),
                SettlementedAmount = l.Sum(x => x.Multiplier * x.SettlementedAmount)
            }).ToListAsync();
        
        var expWillPayAllJoin = await _context.Participations
            .Where(x => x.UserId == userId && x.Action == ParticipationAction.DEBT)
            .Join(_context.OtherMembers,
            x => x.Id,
            y => y.OtherParticipationId,
            (x, y) => new ExpenseWillGetOverviewDto
                {
                    OwedAmount = y.Amount,
                    Currency = y.Currency,
                    SettlementedAmount = x.SettledAmount,
                    UserId = x.UserId
                })
            .Join(_context.UserContacts.Where(x => x.OwnerId == userId),
            x => x.UserId,
            y => y.ReceiverId,
            (x, y) => new
                {
                    expWillPay = x,
                    fLendWillPay = y
                })
            .GroupBy(x => x.fLendWillPay.ReceiverId,
            (key, l) => new ExpenseWillGetOverviewDto
            {
                UserId = key,
                OwedAmount = l.Sum(x => x.fLendWillPay.Amount * x.expWillPay.Multiplier),
                SettlementedAmount = l.Sum(x => x.expWillPay.SettlementedAmount * x.expWillPay.Multiplier)
            })
            .ToListAsync();
        
        var results = from c in new[] { new { Id = 1, UserId = userId } }
            join lendWillPay in lendWillPayContact  on c.UserId equals lendWillPay.UserId into lendWillPayJoin
            from fLendWillPay in lendWillPayJoin.DefaultIfEmpty()
            join lendWillGet in lendWillGetContact  on c.UserId equals lendWillGet.UserId into lendWillGetJoin
            from fLendWillGet in lendWillGetJoin.DefaultIfEmpty()
            join expWillPay in expWillPayAllJoin  on c.UserId equals expWillPay.UserId into expWillPayJoin
            from fExpWillPay in expWillPayJoin.DefaultIfEmpty()
            join expWillGet in expWillPayAll  on c.UserId equals expWillGet.UserId into expWillGetJoin
            from fExpWillGet in expWillGetJoin.DefaultIfEmpty()
            group new
            {
                c,
                fExpWillPay,
                fExpWillGet,
                fLendWillPay,
                fLendWillGet
            } by c.Id into groupedUser
            select new UserOverviewWithContact()
            {
                ExpWillPay = _context.Participations.Where( x =>  x.UserId == userId && x.Action == ParticipationAction.DEBT).Sum( x => (x.Amount - x.SettledAmount)),
                ExpWillGet = groupedUser.FirstOrDefault()!.fExpWillGet?.OwedAmount - groupedUser.FirstOrDefault()!.fExpWillGet?.SettlementedAmount ?? 0,
                LendWillPay = groupedUser.FirstOrDefault()!.fLendWillPay?.Amount - groupedUser.FirstOrDefault()!.fLendWillPay?.SettledAmount ?? 0,
                LendWillGet = _context.Participations.Where( x =>  x.UserId == userId && x.Action == ParticipationAction.LEND).Sum( x => (x.Amount - x.SettledAmount)),
            };
        
  
        return new UserMoneyOverviewResponse()
           {
            ExpWillGet = results.FirstOrDefault()!.ExpWillGet,
            ExpWillPay = results.FirstOrDefault()!.ExpWillPay,
            LendWillGet = results.FirstOrDefault()!.LendWillGet,
            LendWillPay = results.FirstOrDefault()!.LendWillPay,
            Balance = results.FirstOrDefault()!.ExpWillGet - results.FirstOrDefault()!.ExpWillPay + results.FirstOrDefault()!.LendWillPay - results.FirstOrDefault()!.LendWillGet
            };

    }

    public class UserOverviewWithContact
    {
        public decimal LendWillGet { get; set; }
        public decimal LendWillPay { get; set; }
        public decimal ExpWillGet { get; set; }
        public decimal ExpWillPay { get; set; }
    }
}
