/*
 * Runs SeedManager.InitializeAsync once against repositories over the mocked DataContext and a
 * RoleManager mock, and checks that it completes with true. In that context Languages starts
 * empty, Currencies holds one primary PLN and the categories have names the seeder does not use.
 * The run therefore goes through both the skip and add branches of the lookups.
 */
using ExpSplit.DataLayer;
using ExpSplit.DataLayer.Repositories;
using ExpSplit.Managers;
using ExpSplit.UnitTest.Utils;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.Logging;
using Moq;
using Moq.EntityFrameworkCore;
using System.Threading.Tasks;
using Xunit;

namespace ExpSplit.UnitTest
{
    public class SeedManagerTest
    {
        private readonly Mock<ILogger<SeedManager>> _seedLogger;
        private readonly Mock<DataContext> _dataContext;
        public static Mock<UnitOfWork> _unitOfWork;
        public static Mock<IHttpContextAccessor> _httpContextAccessor;
        private readonly Mock<ExpenseCategoryRepository> _expenseCategoryRepository;
        private readonly Mock<LanguageRepository> _languageRepository;
        private readonly Mock<CurrencyRepository> _currencyRepository;
        private readonly Mock<RoleManager<IdentityRole>> _roleManager;
        private readonly SeedManager _seedManager;
        public SeedManagerTest()
        {
            _httpContextAccessor = TestUtilities.GetHttpContextAccessorMock();
            _dataContext = TestUtilities.GetDataContextMock();
            _unitOfWork = new Mock<UnitOfWork>(_dataContext.Object);
            _seedLogger = new Mock<ILogger<SeedManager>>();
            _expenseCategoryRepository = new Mock<ExpenseCategoryRepository>(_dataContext.Object);
            _languageRepository = new Mock<LanguageRepository>(_dataContext.Object);
            _currencyRepository = new Mock<CurrencyRepository>(_dataContext.Object);
            // RoleManager's constructor needs a role store; the four nulls fill the validator,
            // normalizer, error describer and logger arguments. No calls are set up on this mock,
            // so the role check and the create run on Moq defaults rather than a real store.
            _roleManager = new Mock<RoleManager<IdentityRole>>(new Mock<IRoleStore<IdentityRole>>().Object, null, null, null, null);
            _seedManager = new SeedManager(this._seedLogger.Object, _unitOfWork.Object, _expenseCategoryRepository.Object, _languageRepository.Object, _currencyRepository.Object, _roleManager.Object);

        }

        [Fact]
        public async Task Task_InitializeAsync_Success()
        {
            //Act
            var result = await _seedManager.InitializeAsync();
            //Assert
            Assert.IsType<bool>(result);
            // InitializeAsync returns true whenever it reaches its end, so this passes exactly
            // when no exception escapes the seeding.
            Assert.True(result);
        }
    }
}
