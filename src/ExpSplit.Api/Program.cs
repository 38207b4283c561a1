/*
 * Builds and runs the web host. It registers a PostgreSQL-backed DataContext with ASP.NET Core
 * Identity, JWT bearer authentication, scoped repositories and managers, and outside services,
 * then maps the controllers. Before serving, it applies pending EF Core migrations and runs the
 * seed manager in a short-lived scope, so the schema and seed data exist before the first request.
 * Every request then passes through middleware that counts the call by path and method before
 * authentication runs.
 */
using System.Text;
using ExpSplit.DataLayer;
using ExpSplit.DataLayer.Repositories;
using ExpSplit.Infrastructure;
using ExpSplit.Infrastructure.Managers;
using ExpSplit.Infrastructure.Respositories;
using ExpSplit.Infrastructure.Services;
using ExpSplit.Managers;
using ExpSplit.Services;
using ExpSplit.Services.Helpers;
using ExpSplit.Stubs;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Microsoft.IdentityModel.Tokens;

var builder = WebApplication.CreateBuilder(args);
var configuration = builder.Configuration;

builder.Services.AddDbContext<DataContext>(options => options.UseNpgsql(configuration.GetConnectionString("DefaultConnection")));

builder.Services.AddIdentityCore<User>()
    .AddRoles<IdentityRole>()
    .AddEntityFrameworkStores<DataContext>()
    .AddDefaultTokenProviders();

// The signing key is the ASCII bytes of Jwt:secret, and Encoding.ASCII.GetBytes throws if that
// setting is absent when the options are built; issuer, audience and lifetime are checked by the
// library's default validation flags.
builder.Services.AddAuthentication(JwtBearerDefaults.AuthenticationScheme)
    .AddJwtBearer(options =>
    {
        // Maps incoming JWT claim names such as sub to the longer .NET claim types before they
        // reach the user principal.
        options.MapInboundClaims = true;
        options.TokenValidationParameters = new TokenValidationParameters
        {
            ValidateIssuerSigningKey = true,
            IssuerSigningKey = new SymmetricSecurityKey(Encoding.ASCII.GetBytes(configuration["Jwt:secret"]!)),
            ValidIssuer = configuration["Jwt:Issuer"],
            ValidAudience = configuration["Jwt:Audience"]
        };
    });
builder.Services.AddAuthorization();
builder.Services.AddHttpContextAccessor();

// Scoped means one instance per request, so the repositories, managers and UnitOfWork of a request
// all share one DataContext, and UnitOfWork.SaveChangesAsync writes what the repositories staged.
builder.Services.AddScoped<IUnitOfWork, UnitOfWork>();

builder.Services.AddScoped<IApiCallCountRepository, ApiCallCountRepository>();
builder.Services.AddScoped<ICurrencyRepository, CurrencyRepository>();
builder.Services.AddScoped<IExchangeRateRepository, ExchangeRateRepository>();
builder.Services.AddScoped<IExpenseCategoryRepository, ExpenseCategoryRepository>();
builder.Services.AddScoped<IExpenseRepository, ExpenseRepository>();
builder.Services.AddScoped<IExpenseSettlementRepository, ExpenseSettlementRepository>();
builder.Services.AddScoped<IFeedbackRespository, FeedbackRespository>();
builder.Services.AddScoped<ILanguageRepository, LanguageRepository>();
builder.Services.AddScoped<ILendRepository, LendRepository>();
builder.Services.AddScoped<ILendSettlementRepository, LendSettlementRepository>();
builder.Services.AddScoped<INotificationRepository, NotificationRepository>();
builder.Services.AddScoped<IUserContactRepository, UserContactRepository>();
builder.Services.AddScoped<IUserGroupRepository, UserGroupRepository>();
builder.Services.AddScoped<IUserSettingRepository, UserSettingRepository>();

builder.Services.AddScoped<IAppUserManager, AppUserManager>();
builder.Services.AddScoped<IExchangeRateManager, ExchangeRateManager>();
builder.Services.AddScoped<IExpenseCategoryManager, ExpenseCategoryManager>();
builder.Services.AddScoped<IExpenseManager, ExpenseManager>();
builder.Services.AddScoped<IExpenseSettlementManager, ExpenseSettlementManager>();
builder.Services.AddScoped<IFeedbackManager, FeedbackManager>();
builder.Services.AddScoped<ILendManager, LendManager>();
builder.Services.AddScoped<ILendSettlementManager, LendSettlementManager>();
builder.Services.AddScoped<IMasterManager, MasterManager>();
builder.Services.AddScoped<INotificationManager, NotificationManager>();
builder.Services.AddScoped<ISeedManager, SeedManager>();
builder.Services.AddScoped<IUserContactManager, UserContactManager>();
builder.Services.AddScoped<IUserGroupManager, UserGroupManager>();

builder.Services.Configure<FirebaseAdminConfig>(configuration.GetSection("FirebaseAdminConfig"));
// As a singleton it lives for the whole app, so it cannot take scoped services such as DataContext
// through its constructor.
builder.Services.AddSingleton<IFirebaseAdminService, FirebaseAdminService>();
builder.Services.AddScoped<IGoogleService, GoogleService>();
builder.Services.AddScoped<IIciciUpiService, IciciUpiService>();
builder.Services.AddScoped<ISmsService, LogSmsService>();
// Named client; consumers obtain it from IHttpClientFactory by the name "IciciUpiClient".
builder.Services.AddHttpClient("IciciUpiClient");

// Request models mark their required fields themselves ([Required]); a plain string is not required.
builder.Services.AddControllers(options => options.SuppressImplicitRequiredAttributeForNonNullableReferenceTypes = true);

var app = builder.Build();

// A scope is needed to resolve the scoped DataContext and ISeedManager at startup; migration runs
// before seeding so the seed writes against the current schema.
using (var scope = app.Services.CreateScope())
{
    scope.ServiceProvider.GetRequiredService<DataContext>().Database.Migrate();
    await scope.ServiceProvider.GetRequiredService<ISeedManager>().InitializeAsync();
}

// Sits before UseAuthentication, so unauthenticated and unmatched requests are counted too; the
// raw path is used, so Delete/5 and Delete/6 get separate counters, and an exception from
// IncreaseApiCall stops the request before next().
app.Use(async (context, next) =>
{
    await context.RequestServices.GetRequiredService<IMasterManager>().IncreaseApiCall(context.Request.Path, context.Request.Method);
    await next();
});

// Authentication must come before authorization so that [Authorize] sees the signed-in user.
app.UseAuthentication();
app.UseAuthorization();
app.MapControllers();

app.Run();

public partial class Program { }
