/*
 * Turns an incoming contact model into an active UserContact owned by userId, and links it to a
 * registered account when contactUserId is given.
 */
using ExpSplit.Entities;
using ExpSplit.Models;
using static ExpSplit.Utilities.Constants;

namespace ExpSplit.Factories
{
    public static class UserContactFactory
    {
        public static UserContact Create(UserContactAddModel model, string? contactUserId, string userId)
        {
            // ContactTypeId, KnownAs and ContactUnregisteredUser keep their default values.
            return new UserContact
            {
                UserId = userId,
                ContactUserId = contactUserId,
                ContactId = model.ContactId,
                FirstName = model.FirstName,
                LastName = model.LastName,
                Email = model.Email,
                PhoneNumber = model.PhoneNumber,
                Image = model.Image,
                Status = RecordStatus.Active
            };
        }
    }
}
