/*
 * Runs initialization and reports the outcome as a bool.
 */
namespace ExpSplit.Infrastructure.Managers;

public interface ISeedManager
{
    Task<bool> InitializeAsync();
}
