/*
 * Unit tests call ExpenseController's actions directly and check only the type of IActionResult
 * each returns. The constructor builds Moq class mocks over a mocked DataContext from
 * TestUtilities. Repositories and a unit of work feed an ExpenseManager mock, which the controller
 * receives along with a logger mock. Calling an action method directly skips ASP.NET Core model
 * validation, so failure tests add a ModelState error by hand before the call. Theories run once
 * per row that their ExpenseCases member returns.
 */
using ExpSplit.Api.Controllers;
using ExpSplit.DataLayer;
using ExpSplit.DataLayer.Repositories;
using ExpSplit.Entities;
using ExpSplit.Managers;
using ExpSplit.Models;
using ExpSplit.UnitTest.Utils;
using ExpSplit.UnitTest.TestCases;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Moq;
using System.Threading.Tasks;
using Xunit;
using static ExpSplit.Utilities.Constants;

namespace ExpSplit.UnitTest
{
    public class ExpenseControllerTest
    {
        private readonly Mock<DataContext> _dataContext;
        /// <summary>
        /// This field is public static, but every constructor assigns it again. xUnit creates a new
        /// instance of the class for each test, so each test replaces the value left by the one
        /// before.
        /// </summary>
        public static Mock<UnitOfWork> _unitOfWork;
        public static Mock<IHttpContextAccessor> _httpContextAccessor;
        private readonly Mock<ExpenseRepository> _expenseRepository;
        private readonly Mock<ExpenseManager> _expenseManager;
        private readonly Mock<ILogger<ExpenseController>> _expenseControllerLogger;
        private readonly Mock<ILogger<SeedManager>> _seedLogger;
        private readonly Mock<NotificationRepository> _notificationRepository;
        private readonly ExpenseController _expenseController;
        /// <summary>
        /// Order matters here. The data context mock must exist before the unit of work and the
        /// repositories that take it. All of those must exist before the ExpenseManager mock that
        /// receives them as constructor arguments.
        /// </summary>
        public ExpenseControllerTest()
        {
            _httpContextAccessor = TestUtilities.GetHttpContextAccessorMock();
            _dataContext = TestUtilities.GetDataContextMock();
            _unitOfWork = new Mock<UnitOfWork>(_dataContext.Object);
            _expenseControllerLogger = new Mock<ILogger<ExpenseController>>();
            _seedLogger = new Mock<ILogger<SeedManager>>();
            _notificationRepository = new Mock<NotificationRepository>(_dataContext.Object);
            _expenseRepository = new Mock<ExpenseRepository>(_dataContext.Object);
            // Moq passes these arguments, in this order, to the ExpenseManager constructor. The
            // currency, user setting and exchange rate repositories are plain instances over the
            // mocked context, not mocks. The first argument is the ILogger<SeedManager> mock.
            _expenseManager = new Mock<ExpenseManager>(_seedLogger.Object, _httpContextAccessor.Object, _unitOfWork.Object, _expenseRepository.Object, _notificationRepository.Object,
                new CurrencyRepository(_dataContext.Object), new UserSettingRepository(_dataContext.Object), new ExchangeRateRepository(_dataContext.Object), TestUtilities.GetUserManagerMock().Object);
            // The controller gets the mock's Object, so its calls reach the ExpenseManager
            // instance built just above.
            _expenseController = new ExpenseController(_expenseControllerLogger.Object, _expenseManager.Object);
        }

        #region Add Tests
        [Theory]
        [MemberData(nameof(ExpenseCases.GetAddFailureAmountRequired), MemberType = typeof(ExpenseCases))]
        public async Task Task_Add_Failure_AmountRequired(ExpenseAddModel model)
        {
            // No validation runs on model when Add is called directly. This error makes ModelState
            // invalid, and that is the state the test expects to produce BadRequestObjectResult.
            _expenseController.ModelState.AddModelError("Amount", "The Amount field is required.");
            var result = await _expenseController.Add(model);
            // Assert.IsType needs the exact type, so a subclass of BadRequestObjectResult would
            // fail this test.
            Assert.IsType<BadRequestObjectResult>(result);
        }

        [Theory]
        [MemberData(nameof(ExpenseCases.GetAddFailureExpenseCategoryIdRequired), MemberType = typeof(ExpenseCases))]
        public async Task Task_Add_Failure_ExpenseCategoryIdRequired(ExpenseAddModel model)
        {
            _expenseController.ModelState.AddModelError("ExpenseCategoryId", "The ExpenseCategoryId field is required.");
            var result = await _expenseController.Add(model);
            Assert.IsType<BadRequestObjectResult>(result);
        }

        [Theory]
        [MemberData(nameof(ExpenseCases.GetAddFailureExpenseDateRequired), MemberType = typeof(ExpenseCases))]
        public async Task Task_Add_Failure_ExpenseDateRequired(ExpenseAddModel model)
        {
            _expenseController.ModelState.AddModelError("ExpenseDate", "The ExpenseDate field is required.");
            var result = await _expenseController.Add(model);
            Assert.IsType<BadRequestObjectResult>(result);
        }

        [Theory]
        [MemberData(nameof(ExpenseCases.GetAddSuccessData), MemberType = typeof(ExpenseCases))]
        public async Task Task_Add_Success(ExpenseAddModel model)
        {
            // ModelState is left empty here, so no injected error affects the result for the
            // GetAddSuccessData rows.
            var result = await _expenseController.Add(model);
            Assert.IsType<OkObjectResult>(result);
        }
        #endregion

        #region Edit Tests

        [Theory]
        [MemberData(nameof(ExpenseCases.GetEditSuccessData), MemberType = typeof(ExpenseCases))]
        public async Task Task_Edit_Success(ExpenseEditModel model)
        {
            var result = await _expenseController.Edit(model);
            Assert.IsType<OkObjectResult>(result);
        }

        [Theory]
        [MemberData(nameof(ExpenseCases.GetEditFailureIdRequired), MemberType = typeof(ExpenseCases))]
        public async Task Task_Edit_Failure_IdRequired(ExpenseEditModel model)
        {
            // Edit failure tests follow the same pattern as the Add tests: each adds one error,
            // keyed by the field named in the test, before calling Edit.
            _expenseController.ModelState.AddModelError("Id", "The Id field is required.");
            var result = await _expenseController.Edit(model);
            Assert.IsType<BadRequestObjectResult>(result);
        }

        [Theory]
        [MemberData(nameof(ExpenseCases.GetEditFailureAmountRequired), MemberType = typeof(ExpenseCases))]
        public async Task Task_Edit_Failure_AmountRequired(ExpenseEditModel model)
        {
            _expenseController.ModelState.AddModelError("Amount", "The Amount field is required.");
            var result = await _expenseController.Edit(model);
            Assert.IsType<BadRequestObjectResult>(result);
        }

        [Theory]
        [MemberData(nameof(ExpenseCases.GetEditFailureExpenseCategoryIdRequired), MemberType = typeof(ExpenseCases))]
        public async Task Task_Edit_Failure_ExpenseCategoryIdRequired(ExpenseEditModel model)
        {
            _expenseController.ModelState.AddModelError("ExpenseCategoryId", "The ExpenseCategoryId field is required.");
            var result = await _expenseController.Edit(model);
            Assert.IsType<BadRequestObjectResult>(result);
        }

        [Theory]
        [MemberData(nameof(ExpenseCases.GetEditFailureExpenseDateRequired), MemberType = typeof(ExpenseCases))]
        public async Task Task_Edit_Failure_ExpenseDateRequired(ExpenseEditModel model)
        {
            _expenseController.ModelState.AddModelError("ExpenseDate", "The ExpenseDate field is required.");
            var result = await _expenseController.Edit(model);
            Assert.IsType<BadRequestObjectResult>(result);
        }

        #endregion

        #region GetForEdit Tests

        [Theory]
        [MemberData(nameof(ExpenseCases.GetValidIdsSuccessData), MemberType = typeof(ExpenseCases))]
        public async Task Task_GetForEdit_Success(int id)
        {
            // GetForEdit, GetDetail and Delete success tests all take their ids from
            // GetValidIdsSuccessData.
            var result = await _expenseController.GetForEdit(id);
            Assert.IsType<OkObjectResult>(result);
        }

        #endregion

        #region GetList Tests

        /// <summary>
        /// The nested initializer Filter = { DateRange = { ... } } sets properties on objects the
        /// new ExpenseFilterModel already holds; it does not create them. It therefore throws
        /// NullReferenceException if Filter or DateRange is null after construction. The start and
        /// end are the same day.
        /// </summary>
        [Fact]
        public async Task Task_GetList_Success()
        {
            // Nothing in the range: an empty page is still Ok, not NotFound.
            var result = await _expenseController.GetList(new ExpenseFilterModel { Filter = { DateRange = { StartDate = new(2000, 1, 1), EndDate = new(2000, 1, 1) } } });
            Assert.IsType<OkObjectResult>(result);
        }

        #endregion

        #region GetDetail Tests

        [Theory]
        [MemberData(nameof(ExpenseCases.GetValidIdsSuccessData), MemberType = typeof(ExpenseCases))]
        public async Task Task_GetDetail_Success(int id)
        {
            var result = await _expenseController.GetDetail(id);
            Assert.IsType<OkObjectResult>(result);
        }

        /// <summary>
        /// The expected NotFoundResult carries no body, unlike the OkObjectResult the success tests
        /// expect.
        /// </summary>
        [Theory]
        [MemberData(nameof(ExpenseCases.GetInValidIdsNotFound), MemberType = typeof(ExpenseCases))]
        public async Task Task_GetDetail_NotFound(int id)
        {
            var result = await _expenseController.GetDetail(id);
            Assert.IsType<NotFoundResult>(result);
        }

        #endregion

        #region GetCategoryWiseExpense Tests

        [Fact]
        public async Task Task_Get_CategoryWiseExpense_Success()
        {
            // TimePeriod is used without qualification through the using static of
            // ExpSplit.Utilities.Constants.
            var result = await _expenseController.GetCategoryWiseExpense(TimePeriod.All);
            Assert.IsType<OkObjectResult>(result);
        }


        #endregion

        #region Delete Tests

        /// <summary>
        /// Delete success expects OkResult, a 200 with no body. Because IsType matches the exact
        /// type, an OkObjectResult would fail here.
        /// </summary>
        [Theory]
        [MemberData(nameof(ExpenseCases.GetValidIdsSuccessData), MemberType = typeof(ExpenseCases))]
        public async Task Task_Delete_Success(int id)
        {
            var result = await _expenseController.Delete(id);
            Assert.IsType<OkResult>(result);
        }
        #endregion
    }
}
