/*
 * Reads and changes user groups and their members through the shared DataContext. Add, edit and
 * delete only stage changes on the context, and no method here calls SaveChanges, so the caller
 * must save them. The queries project groups into DTOs. The paged list narrows groups to those the
 * user created or belongs to, applies optional filters, counts the result, then applies a sort
 * string and paging.
 */
using System.Linq.Dynamic.Core;
using ExpSplit.Dtos;
using ExpSplit.Entities;
using ExpSplit.Infrastructure.Respositories;
using ExpSplit.Models;
using static ExpSplit.Utilities.Constants;
using Microsoft.EntityFrameworkCore;

namespace ExpSplit.DataLayer.Repositories
{
    public class UserGroupRepository : IUserGroupRepository
    {
        /// <summary>
        /// Holds the changes staged by AddAsync, Edit and DeleteAllAsync until the caller saves the
        /// context.
        /// </summary>
        private readonly DataContext _dataContext;

        public UserGroupRepository(DataContext dataContext) => _dataContext = dataContext;

        /// <inheritdoc />
        public async Task AddAsync(UserGroup entity) => await _dataContext.AddAsync(entity);

        /// <inheritdoc />
        public void Edit(UserGroup entity) => _dataContext.Update(entity);

        /// <inheritdoc />
        public async Task<UserGroupEditDto> GetForEditAsync(int id, string userId)
        {
            // Only the group's creator gets a result, and deleted groups are not excluded. A wrong
            // id or another user's group yields null.
            return await _dataContext.UserGroups.Include(x => x.Members)
                .Where(x => x.Id == id && x.CreatedBy == userId)
                .Select(x => new UserGroupEditDto
                {
                    Id = x.Id,
                    Name = x.Name,
                    Description = x.Description,
                    Members = x.Members.Select(member => new UserGroupMemberDto
                    {
                        Id = member.Id,
                        UserId = member.UserId,
                        UserContactId = member.UserContactId,
                    }).ToList(),
                })
                .FirstOrDefaultAsync();
        }

        /// <inheritdoc />
        public async Task<UserGroup> GetAsync(int id)
        {
            // Returns the tracked entity with its members loaded, so changes made to it can be
            // saved. Deleted groups come back as null.
            return await _dataContext
                .UserGroups.Include(x => x.Members)
                .FirstOrDefaultAsync(x => x.Id == id && x.Status != GroupStatus.Deleted);
        }

        /// <inheritdoc />
        public async Task<TableDto<UserGroupListItemDto>> GetListAsync(UserGroupFilterModel model, string userId)
        {
            // A group is visible when the user created it or appears among its members, whatever
            // its status, unless Status is filtered below.
            IQueryable<UserGroupListItemDto> queryable = _dataContext.UserGroups.Include(x => x.Members)
                .Where(x => x.CreatedBy == userId || x.Members.Any(m => m.UserId == userId))
                .Select(x => new UserGroupListItemDto
                {
                    Id = x.Id,
                    Name = x.Name,
                    Description = x.Description,
                    Status = x.Status,
                });

            if (model.Status != null)
            {
                queryable = queryable.Where(x => x.Status == model.Status);
            }

            if (!String.IsNullOrWhiteSpace(model.Search))
            {
                // The search term matches a substring of either the name or the description.
                queryable = queryable.Where(x => x.Name.Contains(model.Search) || x.Description.Contains(model.Search));
            }

            // Counts after filtering but before sorting and paging, so Count is the total number
            // of matches rather than the page size.
            var count = await queryable.CountAsync();
            // With no matches, this returns early and skips the second query.
            if (count == 0)
            {
                return new()
                {
                    Items = new(),
                    Count = count,
                };
            }

            if (!String.IsNullOrWhiteSpace(model.SortField))
            {
                // SortField is a Dynamic LINQ expression string, for example "Name desc", applied
                // to the DTO properties.
                queryable = queryable.OrderBy(model.SortField);
            }

            // Skip runs before Take, so Skip 20 with Take 10 returns matches 21 to 30.
            if (model.Skip != null)
            {
                queryable = queryable.Skip(model.Skip.Value);
            }

            if (model.Take != null)
            {
                queryable = queryable.Take(model.Take.Value);
            }

            var data = await queryable.ToListAsync();

            return new()
            {
                Items = data,
                Count = count,
            };
        }

        /// <inheritdoc />
        public async Task<IEnumerable<SelectListItemDto>> GetListAsync(string userId)
        {
            // Same visibility rule as the paged list, but limited to active groups and reduced to
            // id and name pairs. The results are read without tracking.
            return await _dataContext.UserGroups.Include(x => x.Members)
                .Where(userGroup => (userGroup.CreatedBy == userId || userGroup.Members.Any(m => m.UserId == userId))
                                    && userGroup.Status == GroupStatus.Active)
                .Select(userGroup => new SelectListItemDto
                {
                    Id = userGroup.Id,
                    Name = userGroup.Name,
                })
                .AsNoTracking()
                .ToListAsync();
        }

        /// <inheritdoc />
        public async Task<IEnumerable<UserGroupMemberListItemDto>> GetMembersAsync(int id)
        {
            // Returns an empty list when the id has no members.
            return await _dataContext.UserGroupMembers.Where(x => x.UserGroupId == id)
                .Select(member => new UserGroupMemberListItemDto
                {
                    Id = member.Id,
                    UserId = member.UserId,
                    UserContactId = member.UserContactId,
                }).ToListAsync();
        }
        
        /// <inheritdoc />
        public async Task<int> DeleteAllAsync(string userId)
        {
            // Loads only the groups this user created, with their members. Memberships in other
            // users' groups are untouched.
            var userGroups = await _dataContext.UserGroups.Include(x => x.Members)
                .Where(x => x.CreatedBy == userId)
                .ToListAsync();

            _dataContext.RemoveRange(userGroups);

            // Counts groups, not members: three groups with five members each returns 3.
            return userGroups.Count;
        }
    }
}
