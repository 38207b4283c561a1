/*
 * Handles data access for contacts: adding, editing, lookups by record id or contact id, and
 * summary queries over expenses, lends and payments. Every lookup except GetById takes a user id.
 */
namespace ExpSplit.Infrastructure.Respositories;

public interface IUserContactRepository
{
    Task AddAsync(UserContact entity);
    Task AddRangeAsync(List<UserContact> entities);
    void Edit(UserContact entity);
    Task<UserContact?> GetById(int id);
    Task<IList<UserContact>> GetAll(string userId);
    /// <summary>
    /// Here the contact id is a string, while GetContactExpenseAsync and GetUserDetailAsync take an
    /// int contact id.
    /// </summary>
    Task<UserContact?> GetByContactId(string contactId, string userId);
    Task<List<UserContactListItemDto>> GetListAsync(string userId);
    Task<bool> IsExistByContactId(string contactId, string userId);
    Task<UserDetailDto> GetUserDetailAsync(int? contactId, string contactUserId, string userId);
    Task<List<UserContactExpenseListDto>> GetContactExpenseAsync(int contactId, string userId);
    Task<List<LendListItemDto>> GetContactLendAsync(int? contactId, string contactUserId, string userId);
    /// <summary>
    /// Registered and non-registered contacts each have their own overview query, and both return
    /// the same result type.
    /// </summary>
    Task<List<UserContactPaymentListDto>> GetContactOverviewForRegistedUserListAsync(string userId);
    Task<List<UserContactPaymentListDto>> GetContactOverviewForNonRegistedUserListAsync(string userId);
    Task<List<UserContactPaymentListDto>> GetUserContactsExpensesPaymentList(string userId);
    Task<List<UserContactPaymentListDto>> GetUserContactPaymentDetail(string userId);
}
