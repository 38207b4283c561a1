/*
 * Builds the shared test doubles: a DataContext mock whose sets are served from in-memory lists
 * via Moq.EntityFrameworkCore, a UserManager mock, and an HTTP context accessor reporting user
 * "00000". Every call returns new objects, so tests never share a context, a user manager or an
 * accessor.
 */
using ExpSplit.DataLayer;
using ExpSplit.Entities;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Moq;
using Moq.EntityFrameworkCore;
using System.Collections.Generic;
using System.Security.Claims;

namespace ExpSplit.UnitTest.Utils
{
    public class TestUtilities
    {
        public static Mock<DataContext> GetDataContextMock()
        {

            // The options only satisfy DataContext's constructor. The sets set up below are
            // answered from lists, so reads through them do not reach a database server.
            var dbOptions = new DbContextOptionsBuilder().UseNpgsql(@"Data Source=sql.bsite.net\MSSQL2016;Initial Catalog=expsplitdemo_;User Id=expsplitdemo_;Password=<password>;").Options;
            var dataContext = new Mock<DataContext>(dbOptions);

            dataContext.Setup(x => x.Expenses).ReturnsDbSet(TestDataHelper.GetExpenses());
            dataContext.Setup(x => x.Lends).ReturnsDbSet(TestDataHelper.GetLends());
            dataContext.Setup(x => x.ExpenseCategories).ReturnsDbSet(TestDataHelper.GetExpenseCategories());
            dataContext.Setup(x => x.Notifications).ReturnsDbSet(TestDataHelper.GetNotifications());
            // The one currency has Id 1 and is primary, matching CurrencyId 1 on the expenses and
            // on the "00000" user setting. It also makes SeedManager find an existing primary and
            // PLN, so the seeder skips PLN.
            var pln = new Currency { Id = 1, Symbol = "PLN", Title = "Zloty", IsPrimary = true };
            dataContext.Setup(x => x.Currencies).ReturnsDbSet([pln]);
            dataContext.Setup(x => x.Languages).ReturnsDbSet([]);
            dataContext.Setup(x => x.UserSettings).ReturnsDbSet([new UserSetting { UserId = "00000", CurrencyId = 1, Currency = pln }]);
            dataContext.Setup(x => x.UserContacts).ReturnsDbSet([]);
            dataContext.Setup(x => x.Feedbacks).ReturnsDbSet([]);
            return dataContext;
        }

        public static Mock<UserManager<User>> GetUserManagerMock()
        {
            var userStore = new Mock<IUserStore<User>>();
            var passwordHasher = new Mock<IPasswordHasher<User>>();
            IList<IUserValidator<User>> userValidators = new List<IUserValidator<User>> { new UserValidator<User>() };
            IList<IPasswordValidator<User>> passwordValidators = new List<IPasswordValidator<User>> { new PasswordValidator<User>() };

            // After these adds, each validator list holds two default validators: one from its
            // initializer and one from here.
            userValidators.Add(new UserValidator<User>());
            passwordValidators.Add(new PasswordValidator<User>());

            // The arguments follow UserManager's constructor order: store, options, hasher, user
            // validators, password validators, key normalizer, error describer, services and
            // logger, with the unused ones left null.
            return new Mock<UserManager<User>>(userStore.Object, null, passwordHasher.Object, userValidators, passwordValidators, null, null, null, null);
        }

        public static Mock<IHttpContextAccessor> GetHttpContextAccessorMock()
        {
            var mock = new Mock<IHttpContextAccessor>();
            // The identity is created without an authentication type, so IsAuthenticated is false
            // even though the NameIdentifier claim carries "00000".
            var claimsPrincipal = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim(ClaimTypes.NameIdentifier, "00000") }));
            var httpContext = new DefaultHttpContext() { User = claimsPrincipal };
            // Every read of HttpContext returns this same DefaultHttpContext and user.
            mock.Setup(x => x.HttpContext).Returns(httpContext);
            return mock;
        }
    }
}
