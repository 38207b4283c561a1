using ExpSplit.Dtos;
using ExpSplit.Infrastructure.Respositories;
using Microsoft.EntityFrameworkCore;

namespace ExpSplit.DataLayer.Repositories
{
    public partial class UserContactRepository : IUserContactRepository
    {
        public async Task<UserDetailDto> GetDetailsAsync(int id)
        {
            return await _dataContext.UserContacts.Include(x => x.LocationCountry)
                .Where(x => x.Id == id)
                .Select(x => new UserDetailDto
                {
                    LocationCountry = new CountryPickerDto
                    {
                         Id = x.LocationCountry.Id,
                         Name = x.LocationCountry.Name,
                    },
                    FirstName = x.FirstName,
                    LastName = x.LastName,
                })
                .FirstOrDefaultAsync();
        }
    }
}
