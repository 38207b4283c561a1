/*
 * Creates, edits and reads user settings; of these, only AddAsync and the existence check take a
 * user id.
 */
namespace ExpSplit.Infrastructure.Managers;

public interface IAppUserManager
{
    Task<int> AddAsync(string userId);
    Task<int> EditAsync(SettingsEditModel model);
    Task<UserSettingDetailDto?> GetUserSettingAsync();
    Task<bool> IsUserSettingExistAsync(string userId);
}
