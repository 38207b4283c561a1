using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ExpSplit.Dtos;
using ExpSplit.Entities;
using ExpSplit.Infrastructure.Respositories;
using Microsoft.EntityFrameworkCore;

namespace ExpSplit.DataLayer.Repositories;

public partial class UserContactRepository : IUserContactRepository
{
    private readonly DataContext _dataContext;
    public UserContactRepository(DataContext dataContext)
    {
        _dataContext = dataContext;
    }
    public async Task AddAsync(UserContact entity)
    {
        await _dataContext.UserContacts.AddAsync(entity);
    }

    public async Task AddRangeAsync(List<UserContact> entities)
    {
      await _dataContext.UserContacts.AddRangeAsync(entities);
    }

    public void Edit(UserContact entity)
    {
        _dataContext.UserContacts.Update(entity);
    }

    public async Task<UserContact> GetById(int id)
    {
        return await _dataContext.UserContacts.FirstOrDefaultAsync(x => x.Id == id);
    }

    public async Task<IList<UserContact>> GetAll(string userId)
    {
        return await _dataContext.UserContacts.Where(x => x.UserId == userId).ToListAsync();
    }

    public async Task<UserContact> GetByContactId(string contactId, string userId)
    {
        return await _dataContext.UserContacts.FirstOrDefaultAsync(x => x.ContactId == contactId && x.UserId == userId);
    }

    public async Task<bool> IsExistByContactId(string contactId, string userId)
    {
        return await _dataContext.UserContacts.AnyAsync(x => x.ContactId == contactId && x.UserId == userId);
    }

    public async Task<List<UserContactListItemDto>> GetListAsync(string userId)
    {
        var query = from u in _dataContext.UserContacts
                     where u.ContactUserId == userId &&
                           u.ContactId== null && u.UserId != userId
                     select new UserContactListItemDto
                     {
                         Id = u.Id,
                         Name = u.KnownAs ?? u.User.FirstName + " " + u.User.LastName,
                         Surname =  u.User.LastName,
                         Mail = u.User.Email,
                         ContactId = u.User.Id,

                         IsRegisteredUser = true
                     };

        var query2 = from u in _dataContext.UserContacts
                where u.UserId == userId
                select new UserContactListItemDto()
                {
                    Id = u.Id,
                    Name = u.ContactId!=null? u.Contact.FirstName:u.ContactName,
                    Surname = u.ContactId != null ? u.Contact.LastName : u.ContactSurname,
                    Mail = u.ContactId != null ? u.Contact.Email : u.ContactMail,
                    ContactId = u.ContactId ?? null,

                    IsRegisteredUser = false
                };

        var list = await query.ToListAsync();
        list.AddRange(await query2.ToListAsync());


        return list;
    }

    public async Task<UserDetailDto> GetUserDetailAsync(int? contactId, string contactUserId,string userId)
    {
        var userContactDetail = await _dataContext.UserContacts.FirstOrDefaultAsync(x => x.UserId == userId &&x.Id== contactId);

        var query = from u in _dataContext.UserContacts
                    where u.UserId == contactUserId && u.ContactUserId == userId
                    select new UserDetailDto
                    {
                        ShareFullPass= userContactDetail !=null? userContactDetail.ShareFullPass:false,
                        ShareNote= userContactDetail != null ? userContactDetail.ShareNote : false,
                        ShareAccount= userContactDetail != null ? userContactDetail.ShareAccount : false,
                        ShareMonthlyLimit= userContactDetail != null ? userContactDetail.ShareMonthlyLimit : false,
                        ShareWeekendLimit= userContactDetail != null ? userContactDetail.ShareWeekendLimit : false,
                        ShareDailyLimit= userContactDetail != null ? userContactDetail.ShareDailyLimit : false,
                        ShareMap= userContactDetail != null ? userContactDetail.ShareMap : false,


                        IsRegisteredUser = true,

                        PhoneNumbers = u.ContactUser.PhoneNumber,
                        UserName = u.ContactUser.UserName,
                        Name = u.ContactUser.FirstName,
                        Surname = u.ContactUser.LastName,
                        Mail = u.ContactUser.Email,
                        Note= u.ContactUser.Note,
                        Address= u.ContactUser.Address,
                        DailyLimit= u.ContactUser.DailyLimit,
                        DailyMap = u.ContactUser.DailyMap,
                        WeekendLimit= u.ContactUser.WeekendLimit,
                        MonthlyLimit= u.ContactUser.MonthlyLimit,
                        MonthlyMap = u.ContactUser.MonthlyMap,
                        WeekendMap= u.ContactUser.WeekendMap,
                        ShareMonthlyMap = u.ContactUser.ShareMonthlyMap,
                        ShareWeekendMap= u.ContactUser.ShareWeekendMap,
                        ShareDailyMap = u.ContactUser.ShareDailyMap,



                    };

        var query2= from u in _dataContext.UserContacts
                    where u.UserId == contactUserId && u.Id==contactId
                    select new UserDetailDto
                    {
                        ShareFullPass = userContactDetail is not null ? userContactDetail.ShareFullPass : false,
                        ShareNote = userContactDetail is not null ? userContactDetail.ShareNote : false,
                        ShareAccount = userContactDetail is not null ? userContactDetail.ShareAccount : false,
                        ShareMonthlyLimit = userContactDetail is not null ? userContactDetail.ShareMonthlyLimit : false,
                        ShareWeekendLimit = userContactDetail is not null ? userContactDetail.ShareWeekendLimit : false,
                        ShareDailyLimit = userContactDetail is not null ? userContactDetail.ShareDailyLimit : false,
                        ShareMap = userContactDetail is not null ? userContactDetail.ShareMap : false,

                        IsRegisteredUser  = true,

                        PhoneNumbers = u.Contact.PhoneNumber,
                        UserName = u.Contact.UserName,
                        Name = u.Contact.FirstName,
                        Surname = u.Contact.LastName,
                        Mail = u.Contact.Email,
                        Note = u.Contact.Note,
                        Address = u.Contact.Address,
                        DailyLimit = u.Contact.DailyLimit,
                        DailyMap = u.Contact.DailyMap,
                        WeekendLimit = u.Contact.WeekendLimit,
                        MonthlyLimit = u.Contact.MonthlyLimit,
                        MonthlyMap = u.Contact.MonthlyMap,
                        WeekendMap = u.Contact.WeekendMap,
                        ShareMonthlyMap = u.Contact.ShareMonthlyMap,
                        ShareWeekendMap = u.Contact.ShareWeekendMap,
                        ShareDailyMap = u.Contact.ShareDailyMap,
                    };
        if (contactId != null)
        {
            return await query2.FirstOrDefaultAsync();
        }
        else
        {
            return await query.FirstOrDefaultAsync();
        }
    }

    public async Task<List<UserContactPaymentListDto>> GetContactOverviewForRegistedUserListAsync(string userId)
    {
        var query = from uc in _dataContext.UserContacts
                    where uc.UserId == userId
                        && uc.ContactId == null && uc.ContactUnregisteredUser == false
                    select new UserContactPaymentListDto
                    {
                        UserContactId = uc.Id,
                        IsExist = uc.ContactUserId != null ? true : false,
                        UserContactName = uc.ContactUserId != null ? uc.ContactUser.FirstName : uc.ContactName,
                        UserContactSurname = uc.ContactUserId != null ? uc.ContactUser.LastName : uc.ContactSurname,
                        UserContactMail = uc.ContactUserId != null ? uc.ContactUser.Email : uc.ContactMail,

                        IsRegisteredUser = uc.ContactUserId != null ? true : false,
                        IsUnregisteredUser = false,


                    };

        var query2 = from u in _dataContext.UserContacts
                     where u.ContactUserId == userId
                           && u.ContactId == null && u.ContactUnregisteredUser == false
                     select new UserContactPaymentListDto
                     {
                         UserContactId = u.Id,
                         IsExist = u.UserId != null ? true : false,
                         UserContactName = u.UserId != null ? u.User.FirstName : u.ContactName,
                         UserContactSurname = u.UserId != null ? u.User.LastName : u.ContactSurname,
                         UserContactMail = u.UserId != null ? u.User.Email : u.ContactMail,

                         IsRegisteredUser = u.UserId != null ? true : false,
                         IsUnregisteredUser = false
                     };



        List<UserContactPaymentListDto> returnValue = new List<UserContactPaymentListDto>();

        var list = await query.ToListAsync();
        list.AddRange(await query2.ToListAsync());

        foreach (var item in list)
        {
            if (returnValue.Any(x => x.UserContactId == item.UserContactId))
            {
                continue;
            }

            returnValue.Add(item);
        }

        returnValue.ForEach(s => s.IsPayer = true);

        return returnValue;
    }

    public async Task<List<UserContactPaymentListDto>> GetContactOverviewForNonRegistedUserListAsync(string userId)
    {
        var query = from uc in _dataContext.UserContacts
                    where uc.UserId == userId
                          && uc.ContactId != null && uc.ContactUnregisteredUser == false
                          && uc.ContactId != userId
                    select new UserContactPaymentListDto
                    {
                        UserContactId = uc.Id,
                        IsExist = uc.Contact != null ? true : false,
                        UserContactName = uc.Contact != null ? uc.Contact.FirstName :null,
                        UserContactSurname = uc.Contact != null ? uc.Contact.LastName:null,
                        UserContactMail = uc.Contact != null ? uc.Contact.Email:null,

                        IsRegisteredUser = uc.Contact != null ? true : false,
                        IsUnregisteredUser = false,
                    };

        var query2 = from u in _dataContext.UserContacts
                     where u.ContactId == userId
                           && u.ContactUserId != null && u.ContactUnregisteredUser == false
                           && u.ContactUserId != userId
                     select new UserContactPaymentListDto
                     {
                         UserContactId = u.Id,
                         IsExist = u.ContactId != null ? true : false,
                         UserContactName = u.ContactId != null ? u.ContactUser.FirstName : null,
                         UserContactSurname = u.ContactId != null ? u.ContactUser.LastName : null,
                         UserContactMail = u.ContactId != null ? u.ContactUser.Email : null,

                         IsRegisteredUser = u.ContactId != null ? true : false,
                         IsUnregisteredUser = false

                     };

        List<UserContactPaymentListDto> returnValue = new List<UserContactPaymentListDto>();

        var list = await query.ToListAsync();
        list.AddRange(await query2.ToListAsync());

        foreach (var item in list)
        {
            if (returnValue.Any(x => x.UserContactId == item.UserContactId))
            {
                continue;
            }

            returnValue.Add(item);
        }

        returnValue.ForEach(s => s.IsPayer = true);

        return returnValue;
    }
}
