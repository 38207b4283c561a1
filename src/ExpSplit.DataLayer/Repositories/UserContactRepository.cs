/*
 * Reads and stages UserContact rows through an EF Core DataContext. Each row ties an owning UserId
 * to a contact that is either a registered account (ContactUserId) or typed name and mail fields.
 * The add and edit methods only stage changes on the context, and nothing here calls SaveChanges,
 * so the caller must commit them. The list methods each run two queries, one for rows the user
 * owns and one for rows where the user is the contact, and join the results in memory. The detail,
 * expense and lend lookups first resolve the contact's account id, then pass it to repositories
 * built on the same context.
 */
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
    /// <summary>
    /// Passed to the ExpenseRepository and LendRepository created per call below, so all of them
    /// share one context and one unit of work.
    /// </summary>
    private readonly DataContext _dataContext;
    public UserContactRepository(DataContext dataContext)
    {
        _dataContext = dataContext;
    }
    public async Task AddAsync(UserContact entity)
    {
        // Marks the entity as Added; no row exists until the caller saves the context.
        await _dataContext.UserContacts.AddAsync(entity);
    }

    public async Task AddRangeAsync(List<UserContact> entities)
    {
      await _dataContext.UserContacts.AddRangeAsync(entities);
    }

    public void Edit(UserContact entity)
    {
        // Update marks the entity, and any entities reachable from it, as Modified, so every
        // column is written on save, not just the changed ones.
        _dataContext.UserContacts.Update(entity);
    }

    public async Task<UserContact> GetById(int id)
    {
        // Matches on Id alone and returns null when no row has that id.
        return await _dataContext.UserContacts.FirstOrDefaultAsync(x => x.Id == id);
    }

    public async Task<IList<UserContact>> GetAll(string userId)
    {
        return await _dataContext.UserContacts.Where(x => x.UserId == userId).ToListAsync();
    }

    /// <summary>
    /// Here contactId is a string compared with the ContactId column, not the integer row Id.
    /// </summary>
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
        // Rows where another user added this user as a registered contact. Name prefers KnownAs
        // and otherwise joins the owner's names, so FirstName "Ann" and LastName "Lee" give "Ann
        // Lee". ContactId carries the owner's account Id.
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

        // Rows the user owns. Each field comes from the linked account when ContactUserId is set,
        // and from the row's own typed fields otherwise.
        var query2 = from u in _dataContext.UserContacts
                where u.UserId == userId
                select new UserContactListItemDto()
                {
                    Id = u.Id,
                    Name = u.ContactUserId != null ? u.ContactUser.FirstName : u.FirstName,
                    Surname = u.ContactUserId != null ? u.ContactUser.LastName : u.LastName,
                    Mail = u.ContactUserId != null ? u.ContactUser.Email : u.Email,
                    ContactId = u.ContactId,

                    IsRegisteredUser = u.ContactUserId != null
                };

        var list = await query.ToListAsync();
        // Rows from the second query are appended after the first with no de-duplication.
        list.AddRange(await query2.ToListAsync());


        return list;
    }

    public async Task<UserDetailDto> GetUserDetailAsync(int? contactId, string contactUserId,string userId)
    {
        // When no account id is passed, it is looked up from the contact row. It stays null if the
        // row is missing or has no account, and GetContactUserDiscountAsync then receives null.
        contactUserId ??= await GetContactUserIdAsync(contactId, userId);
        return await GetContactUserDiscountAsync(contactUserId, userId, contactId);
    }

    public async Task<List<UserContactExpenseListDto>> GetContactExpenseAsync(int contactId, string userId)
    {
        var contactUserId = await GetContactUserIdAsync(contactId, userId);
        return await new ExpenseRepository(_dataContext).GetContactExpenseAsync(contactId, contactUserId, userId);
    }

    public async Task<List<LendListItemDto>> GetContactLendAsync(int? contactId, string contactUserId, string userId)
    {
        contactUserId ??= await GetContactUserIdAsync(contactId, userId);
        return await new LendRepository(_dataContext).GetContactLendAsync(contactId, contactUserId, userId);
    }

    /// <summary>The account id of one of the user's contacts, null when the contact has no account.</summary>
    private async Task<string?> GetContactUserIdAsync(int? contactId, string userId)
    {
        // Projecting a single column means FirstOrDefault gives null in two cases: no row with
        // this id belongs to userId, or the row has no account.
        return await _dataContext.UserContacts.Where(x => x.Id == contactId && x.UserId == userId).Select(x => x.ContactUserId).FirstOrDefaultAsync();
    }

    public async Task<List<UserContactPaymentListDto>> GetContactOverviewForRegistedUserListAsync(string userId)
    {
        // Owned rows with no ContactId that are not flagged as an unregistered contact, seen from
        // the owner's side.
        var query = from uc in _dataContext.UserContacts
                    where uc.UserId == userId
                        && uc.ContactId == null && uc.ContactUnregisteredUser == false
                    select new UserContactPaymentListDto
                    {
                        UserContactId = uc.Id,
                        IsExist = uc.ContactUserId != null ? true : false,
                        UserContactName = uc.ContactUserId != null ? uc.ContactUser.FirstName : uc.FirstName,
                        UserContactSurname = uc.ContactUserId != null ? uc.ContactUser.LastName : uc.LastName,
                        UserContactMail = uc.ContactUserId != null ? uc.ContactUser.Email : uc.Email,

                        IsRegisteredUser = uc.ContactUserId != null ? true : false,
                        IsUnregisteredUser = false,


                    };

        // The same kind of row seen from the other side, where this user is the linked account.
        // Here the names come from the owner (User).
        var query2 = from u in _dataContext.UserContacts
                     where u.ContactUserId == userId
                           && u.ContactId == null && u.ContactUnregisteredUser == false
                     select new UserContactPaymentListDto
                     {
                         UserContactId = u.Id,
                         IsExist = u.UserId != null ? true : false,
                         UserContactName = u.UserId != null ? u.User.FirstName : u.FirstName,
                         UserContactSurname = u.UserId != null ? u.User.LastName : u.LastName,
                         UserContactMail = u.UserId != null ? u.User.Email : u.Email,

                         IsRegisteredUser = u.UserId != null ? true : false,
                         IsUnregisteredUser = false
                     };



        List<UserContactPaymentListDto> returnValue = new List<UserContactPaymentListDto>();

        var list = await query.ToListAsync();
        list.AddRange(await query2.ToListAsync());

        // Keeps the first item for each UserContactId. A row whose UserId and ContactUserId both
        // equal userId comes back from both queries, and only the owner-side copy is kept.
        foreach (var item in list)
        {
            if (returnValue.Any(x => x.UserContactId == item.UserContactId))
            {
                continue;
            }

            returnValue.Add(item);
        }

        // Every item returned by this method has IsPayer set to true.
        returnValue.ForEach(s => s.IsPayer = true);

        return returnValue;
    }

    public async Task<List<UserContactPaymentListDto>> GetContactOverviewForNonRegistedUserListAsync(string userId)
    {
        // Owned rows that have a ContactId other than the user's own id. When no account is
        // linked, IsExist and IsRegisteredUser are false and the name and mail fields are null.
        var query = from uc in _dataContext.UserContacts
                    where uc.UserId == userId
                          && uc.ContactId != null && uc.ContactUnregisteredUser == false
                          && uc.ContactId != userId
                    select new UserContactPaymentListDto
                    {
                        UserContactId = uc.Id,
                        IsExist = uc.ContactUser != null ? true : false,
                        UserContactName = uc.ContactUser != null ? uc.ContactUser.FirstName :null,
                        UserContactSurname = uc.ContactUser != null ? uc.ContactUser.LastName:null,
                        UserContactMail = uc.ContactUser != null ? uc.ContactUser.Email:null,

                        IsRegisteredUser = uc.ContactUser != null ? true : false,
                        IsUnregisteredUser = false,
                    };

        // Rows where this user's id is stored as the ContactId and another account is linked.
        // Because the where clause requires ContactId to equal userId, the ContactId checks below
        // always pass, so the fields always come from ContactUser.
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

        // Same first-wins de-duplication by UserContactId as in the registered-user overview.
        foreach (var item in list)
        {
            if (returnValue.Any(x => x.UserContactId == item.UserContactId))
            {
                continue;
            }

            returnValue.Add(item);
        }

        // Items are flagged as payers only after de-duplication, so each kept item is flagged
        // once.
        returnValue.ForEach(s => s.IsPayer = true);

        return returnValue;
    }
}
