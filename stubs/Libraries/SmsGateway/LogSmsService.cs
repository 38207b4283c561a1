// Stand-in for the SMS gateway behind ISmsService (no gateway can be reached here):
// it writes each text message to the log instead of sending it, so the code can be read there.
using ExpSplit.Infrastructure.Services;
using Microsoft.Extensions.Logging;

namespace ExpSplit.Stubs;

public class LogSmsService : ISmsService
{
    private readonly ILogger<LogSmsService> _logger;

    public LogSmsService(ILogger<LogSmsService> logger)
    {
        _logger = logger;
    }

    public Task SendVerificationCode(string code, string phoneNumber)
    {
        _logger.LogInformation("SMS to {PhoneNumber}: Your ExpSplit verification code is {Code}", phoneNumber, code);
        return Task.CompletedTask;
    }
}
