/*
 * Builds and updates UserGroup entities from form models. Create records the creator, sets an
 * active status and turns each member model into a UserGroupMember. Update overwrites the name and
 * description, then brings the member list in line with the model, matching members by their
 * UserId and UserContactId pair.
 */
using ExpSplit.Entities;
using ExpSplit.Models;
using ExpSplit.Utilities;
using static ExpSplit.Utilities.Constants;

namespace ExpSplit.Factories
{
    public static class UserGroupFactory
    {
        public static UserGroup Create(UserGroupAddModel model, string userId)
        {
            // When model.Members is null, Members stays null instead of becoming an empty list.
            return new UserGroup
            {
                Name = model.Name,
                Description = model.Description,
                Status = GroupStatus.Active,
                CreatedBy = userId,
                CreatedOn = AppUtility.GetDateTime(),
                Members = model.Members?.Select(x => CreateMember(x, userId)).ToList()
            };
        }

        public static void Update(UserGroupEditModel model, UserGroup entity, string userId)
        {
            entity.Name = model.Name;
            entity.Description = model.Description;
            entity.UpdatedBy = userId;
            entity.UpdatedOn = AppUtility.GetDateTime();

            // A null member list in the model removes every current member.
            var members = model.Members ?? new List<UserGroupMemberModel>();
            // If entity.Members was not loaded, it is treated as empty, and every member in the
            // model is added as new.
            entity.Members ??= new List<UserGroupMember>();

            // Remove old Members
            entity.Members.RemoveAll(x => !members.Any(y => y.UserId == x.UserId && y.UserContactId == x.UserContactId));

            // Add New Members
            foreach (var member in members.Where(y => !entity.Members.Any(x => x.UserId == y.UserId && x.UserContactId == y.UserContactId)))
            {
                // A member whose pair already exists keeps its Id and JoinedOn. For example,
                // existing {A, B} against model {B, C} removes A, keeps B, and adds C with the
                // editor as JoinedBy.
                entity.Members.Add(CreateMember(member, userId));
            }
        }

        private static UserGroupMember CreateMember(UserGroupMemberModel model, string userId)
        {
            return new UserGroupMember
            {
                UserId = model.UserId,
                UserContactId = model.UserContactId,
                JoinedBy = userId,
                JoinedOn = AppUtility.GetDateTime()
            };
        }
    }
}
