/*
 * Adds contacts in bulk and reads contact lists, contact details, each contact's expenses and
 * lends, and payment summaries.
 */
namespace ExpSplit.Infrastructure.Managers;

public interface IUserContactManager
{
    Task AddRangeAsync(List<UserContactAddModel> userContacts);
    Task<List<UserContactListItemDto>> GetListAsync();
    /// <summary>
    /// Takes an optional contact record id and a required contact user id; the matching repository
    /// method also takes a user id.
    /// </summary>
    Task<UserDetailDto?> GetUserDetailAsync(int? contactId, string contactUserId);
    Task<List<UserContactExpenseListDto>> GetContactExpenseAsync(int contactId);
    Task<List<LendListItemDto>> GetContactLendAsync(int? contactId, string contactUserId);
    Task<List<UserContactPaymentListDto>> GetContactPayListAsync();
}
