/*
 * xUnit tests that run LendController over a LendManager mock built from real repositories sharing
 * one mocked DataContext. xUnit creates a new instance for each test case, so the constructor
 * rebuilds the context, the repositories, the manager and the controller every time, including the
 * two static fields. Each test calls one action with LendCases member data and asserts only the
 * type of the result.
 */
using ExpSplit.Api.Controllers;
using ExpSplit.DataLayer;
using ExpSplit.DataLayer.Repositories;
using ExpSplit.Managers;
using ExpSplit.Models;
using ExpSplit.UnitTest.TestCases;
using ExpSplit.UnitTest.Utils;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Moq;
using System.Threading.Tasks;
using Xunit;

namespace ExpSplit.UnitTest
{
    public class LendControllerTest
    {
        private readonly Mock<DataContext> _dataContext;
        public static Mock<UnitOfWork> _unitOfWork;
        public static Mock<IHttpContextAccessor> _httpContextAccessor;
        private readonly Mock<ILogger<LendController>> _lendControllerLogger;
        private readonly Mock<ILogger<LendManager>> _lendLogger;
        private readonly Mock<Microsoft.AspNetCore.Identity.UserManager<DataLayer.User>> _userManager;
        private readonly Mock<UserContactRepository> _userContactRepository;
        private readonly Mock<LendRepository> _lendRepository;
        private readonly Mock<LendManager> _lendManager;
        private readonly Mock<NotificationRepository> _notificationRepository;
        private readonly LendController _lendController;

        public LendControllerTest()
        {
            // The accessor's user id "00000" is the owner id used by TestDataHelper's expenses,
            // the first lend and the seeded user setting.
            _httpContextAccessor = TestUtilities.GetHttpContextAccessorMock();
            _userManager = TestUtilities.GetUserManagerMock();
            _dataContext = TestUtilities.GetDataContextMock();
            // The unit of work and every repository receive the same context object, so they read
            // the same in-memory sets.
            _unitOfWork = new Mock<UnitOfWork>(_dataContext.Object);
            _lendControllerLogger = new Mock<ILogger<LendController>>();
            _lendLogger = new Mock<ILogger<LendManager>>();
            _userContactRepository = new Mock<UserContactRepository>(_dataContext.Object);
            _lendRepository = new Mock<LendRepository>(_dataContext.Object);
            _notificationRepository = new Mock<NotificationRepository>(_dataContext.Object);
            // The arguments go to LendManager's constructor in order. The currency, user setting
            // and exchange rate repositories are plain instances over the same context, not mocks.
            _lendManager = new Mock<LendManager>(_lendLogger.Object, _httpContextAccessor.Object, _unitOfWork.Object, _lendRepository.Object, _userContactRepository.Object, _userManager.Object, _notificationRepository.Object,
                new CurrencyRepository(_dataContext.Object), new UserSettingRepository(_dataContext.Object), new ExchangeRateRepository(_dataContext.Object));
            _lendController = new LendController(_lendControllerLogger.Object, _lendManager.Object);
        }

        [Theory]
        [MemberData(nameof(LendCases.InvalidModelState), MemberType = typeof(LendCases))]
        public async Task Task_Add_InvalidModelState(LendAddModel model)
        {
            // Calling an action directly does not run model validation, so an error is added by
            // hand to make ModelState invalid whatever the case data holds.
            _lendController.ModelState.AddModelError("Amount", "The Amount field is required.");
            //Act
            var result = await _lendController.Add(model);
            //Assert
            Assert.IsType<BadRequestObjectResult>(result);
        }

        /// <summary>
        /// No model error is added here, so the expected 400 has to come from the action's own
        /// handling of a lend date later than the due date.
        /// </summary>
        [Theory]
        [MemberData(nameof(LendCases.AddLendDateGreaterThanDueDate), MemberType = typeof(LendCases))]
        public async Task Task_Add_LendDateGreaterThanDueDate(LendAddModel model)
        {
            //Act
            var result = await _lendController.Add(model);
            //Assert
            Assert.IsType<BadRequestObjectResult>(result);
        }

        [Theory]
        [MemberData(nameof(LendCases.GetAddSuccessData), MemberType = typeof(LendCases))]
        public async Task Task_Add_Success(LendAddModel model)
        {
            //Act
            var result = await _lendController.Add(model);
            //Assert
            Assert.IsType<OkObjectResult>(result);
        }

        /// <summary>
        /// Uses the same id cases as the Delete test. Each case runs on a freshly built context, so
        /// a deletion never removes the record this test reads.
        /// </summary>
        [Theory]
        [MemberData(nameof(LendCases.GetValidIdsSuccessData), MemberType = typeof(LendCases))]
        public async Task Task_GetForEdit_Success(int id)
        {
            //Act
            var result = await _lendController.GetForEdit(id);
            //Assert
            Assert.IsType<OkObjectResult>(result);
        }

        [Theory]
        [MemberData(nameof(LendCases.EditLendDateGreaterThanDueDate), MemberType = typeof(LendCases))]
        public async Task Task_Edit_LendDateGreaterThanDueDate(LendEditModel model)
        {
            //Act
            var result = await _lendController.Edit(model);
            //Assert
            Assert.IsType<BadRequestObjectResult>(result);
        }

        [Theory]
        [MemberData(nameof(LendCases.GetEditSuccessData), MemberType = typeof(LendCases))]
        public async Task Task_Edit_Success(LendEditModel model)
        {
            //Act
            var result = await _lendController.Edit(model);
            //Assert
            Assert.IsType<OkObjectResult>(result);
        }

        /// <summary>
        /// An empty filter model sends the filter's default values.
        /// </summary>
        [Fact]
        public async Task Task_GetList_Success()
        {
            //Act
            var result = await _lendController.GetList(new LendFilterModel());
            //Assert
            Assert.IsType<OkObjectResult>(result);
        }

        /// <summary>
        /// Expects a bodiless NotFoundResult, not a NotFoundObjectResult.
        /// </summary>
        [Theory]
        [MemberData(nameof(LendCases.GetInValidIdsNotFound), MemberType = typeof(LendCases))]
        public async Task Task_GetDetail_NotFound(int id)
        {
            //Act
            var result = await _lendController.GetDetail(id);
            //Assert
            Assert.IsType<NotFoundResult>(result);
        }

        /// <summary>
        /// Expects OkResult, meaning Ok() with no body, unlike the OkObjectResult asserted for the
        /// other actions.
        /// </summary>
        [Theory]
        [MemberData(nameof(LendCases.GetValidIdsSuccessData), MemberType = typeof(LendCases))]
        public async Task Task_Delete_Success(int id)
        {
            //Act
            var result = await _lendController.Delete(id);
            //Assert
            Assert.IsType<OkResult>(result);
        }
    }
}
