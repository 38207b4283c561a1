/*
 * Serves the signed-in user's contacts, using a user id read from the HTTP context once at
 * construction to scope every call. Adding skips contacts already stored by ContactId, links each
 * new contact to a registered account with the same phone number, and commits the batch once. The
 * read methods pass straight to the repository, and the pay list joins two repository results.
 */
using ExpSplit.DataLayer;
using ExpSplit.Dtos;
using ExpSplit.Factories;
using ExpSplit.Infrastructure;
using ExpSplit.Infrastructure.Managers;
using ExpSplit.Infrastructure.Respositories;
using ExpSplit.Models;
using ExpSplit.Utilities;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace ExpSplit.Managers
{
    public class UserContactManager : IUserContactManager
    {
        private readonly ILogger _logger;
        private readonly IUnitOfWork _unitOfWork;
        private readonly IUserContactRepository _userContactRepository;
        private readonly UserManager<User> _userManager;
        private readonly string _userId;

        public UserContactManager(
            ILogger<SeedManager> logger,
            IHttpContextAccessor contextAccessor,
            IUnitOfWork unitOfWork,
            IUserContactRepository userContactRepository,
            UserManager<User> userManager)
        {
            _logger = logger;
            _unitOfWork = unitOfWork;
            _userContactRepository = userContactRepository;
            _userManager = userManager;
            // With no HTTP context or signed-in user, the id is an empty string, and every
            // repository call uses that value.
            _userId = contextAccessor.HttpContext?.User?.GetUserId() ?? "";
        }

        public async Task AddRangeAsync(List<UserContactAddModel> userContacts)
        {
            var entities = new List<Entities.UserContact>();
            foreach (var contact in userContacts)
            {
                // A contact whose ContactId is already stored for this user is skipped, so
                // importing the same list again adds none of those contacts.
                if (await _userContactRepository.IsExistByContactId(contact.ContactId ?? "", _userId))
                {
                    continue;
                }

                // With no phone number there is no lookup; otherwise the first user whose
                // PhoneNumber string is exactly equal becomes the linked account, and when none
                // matches the contact stays unlinked.
                var contactUser = contact.PhoneNumber == null ? null : await _userManager.Users.FirstOrDefaultAsync(x => x.PhoneNumber == contact.PhoneNumber);
                entities.Add(UserContactFactory.Create(contact, contactUser?.Id, _userId));
            }

            // The whole batch is committed by a single SaveChangesAsync call after the loop.
            await _userContactRepository.AddRangeAsync(entities);
            await _unitOfWork.SaveChangesAsync();
        }

        public async Task<List<UserContactListItemDto>> GetListAsync() => await _userContactRepository.GetListAsync(_userId);

        public async Task<UserDetailDto?> GetUserDetailAsync(int? contactId, string contactUserId) => await _userContactRepository.GetUserDetailAsync(contactId, contactUserId, _userId);

        public async Task<List<UserContactExpenseListDto>> GetContactExpenseAsync(int contactId) => await _userContactRepository.GetContactExpenseAsync(contactId, _userId);

        public async Task<List<LendListItemDto>> GetContactLendAsync(int? contactId, string contactUserId) => await _userContactRepository.GetContactLendAsync(contactId, contactUserId, _userId);

        public async Task<List<UserContactPaymentListDto>> GetContactPayListAsync()
        {
            // Expense-based entries come first and payment-detail entries are appended after them
            // without merging, so one contact can appear in both parts.
            var result = await _userContactRepository.GetUserContactsExpensesPaymentList(_userId);
            result.AddRange(await _userContactRepository.GetUserContactPaymentDetail(_userId));
            return result;
        }
    }
}
