/*
 * Stores per-user settings, checks whether they exist and resolves a user's default currency.
 */
namespace ExpSplit.Infrastructure.Respositories;

public interface IUserSettingRepository
{
    Task AddAsync(UserSetting entity);
    void Edit(UserSetting entity);
    /// <summary>
    /// This overload takes an int id and a user id and returns the entity rather than the detail
    /// DTO.
    /// </summary>
    Task<UserSetting?> GetByUserIdAsync(int id, string userId);
    Task<UserSettingDetailDto?> GetByUserIdAsync(string userId);
    Task<Currency?> GetDefaultCurrencyAsync(string userId);
    Task<bool> IsUserSettingExist(string userId);
}
