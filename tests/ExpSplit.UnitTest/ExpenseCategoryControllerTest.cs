/*
 * Unit tests that call ExpenseCategoryController actions directly and check only the type of
 * IActionResult each returns. The constructor wires an HTTP context carrying a fixed user
 * identity, a data context from TestUtilities, a UnitOfWork and repository built on that context,
 * and an ExpenseCategoryManager built from those, then gives the manager to the controller. Each
 * Theory takes its inputs from static members of ExpenseCategoryCases, so results depend on that
 * data matching the mocked context's contents.
 */
using ExpSplit.Api.Controllers;
using ExpSplit.DataLayer;
using ExpSplit.DataLayer.Repositories;
using ExpSplit.Infrastructure.Managers;
using ExpSplit.Managers;
using ExpSplit.Models.ExpenseCategory;
using ExpSplit.UnitTest.TestCases;
using ExpSplit.UnitTest.Utils;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Moq;
using System.Security.Claims;
using System.Security.Principal;
using System.Threading.Tasks;
using Xunit;

namespace ExpSplit.UnitTest;

public class ExpenseCategoryControllerTest
{
    private readonly Mock<DataContext> _dataContext;
    /// <summary>
    /// These two fields are static, so each time xUnit constructs the class for a test, the
    /// constructor reassigns them for every instance.
    /// </summary>
    public static Mock<UnitOfWork> _unitOfWork;
    public static Mock<IHttpContextAccessor> _httpContextAccessor;
    private readonly Mock<ExpenseCategoryRepository> _expenseCategoryRepository;

    private readonly Mock<ExpenseCategoryManager> _expenseCategoryManager;
    private readonly Mock<ILogger<ExpenseCategoryController>> _expenseCategoryControllerLogger;
    private readonly Mock<ILogger<SeedManager>> _seedLogger;

    private readonly ExpenseCategoryController _expenseCategoryController;

    /// <summary>
    /// xUnit builds a new instance per test, so every test starts with fresh mocks and an empty
    /// ModelState.
    /// </summary>
    public ExpenseCategoryControllerTest()
    {
        //Setup Identity
        _httpContextAccessor = new Mock<IHttpContextAccessor>();
        // The manager receives this accessor, so the user it sees comes from this identity's name.
        var identity = new GenericIdentity("00000");
        var claimsPrincipal = new ClaimsPrincipal(identity);
        var defaultHttpContext = new DefaultHttpContext() { User = claimsPrincipal };
        _httpContextAccessor.Setup(x => x.HttpContext).Returns(defaultHttpContext);

        _dataContext = TestUtilities.GetDataContextMock();
        // UnitOfWork and the repository wrap the same data context object, so both see the same
        // test data.
        _unitOfWork = new Mock<UnitOfWork>(_dataContext.Object);

        _expenseCategoryControllerLogger = new Mock<ILogger<ExpenseCategoryController>>();
        _seedLogger = new Mock<ILogger<SeedManager>>();

        _expenseCategoryRepository = new Mock<ExpenseCategoryRepository>(_dataContext.Object);

        _expenseCategoryManager = new Mock<ExpenseCategoryManager>(_unitOfWork.Object, _httpContextAccessor.Object,
            _expenseCategoryRepository.Object);
        _expenseCategoryController = new ExpenseCategoryController(_expenseCategoryControllerLogger.Object, _expenseCategoryManager.Object);
    }

    /// <summary>
    /// The string names a static member on ExpenseCategoryCases, and each row it yields runs this
    /// test once.
    /// </summary>
    [Theory, MemberData("GetAddFailureNameRequired", MemberType = typeof(ExpenseCategoryCases))]
    public async Task Task_Add_Failure_NameRequired(AddExpenseCategoryModel model)
    {
        // Calling the action directly skips MVC model validation, so the error is added by hand to
        // put ModelState in the invalid state a missing Name would produce.
        _expenseCategoryController.ModelState.AddModelError("Name", "The Name field is required.");
        var result = await _expenseCategoryController.Add(model);
        Assert.IsType<BadRequestObjectResult>(result);
    }

    /// <summary>
    /// ModelState stays valid here, so a BadRequest can only come from the controller or manager
    /// rejecting a name already present in the test data.
    /// </summary>
    [Theory, MemberData("GetAddFailureAlreadyExist", MemberType = typeof(ExpenseCategoryCases))]
    public async Task Task_Add_Failure_AlreadyExist(AddExpenseCategoryModel model)
    {
        var result = await _expenseCategoryController.Add(model);
        Assert.IsType<BadRequestObjectResult>(result);
    }

    [Theory, MemberData("GetAddSuccessData", MemberType = typeof(ExpenseCategoryCases))]
    public async Task Task_Add_Success(AddExpenseCategoryModel model)
    {
        var result = await _expenseCategoryController.Add(model);
        Assert.IsType<OkObjectResult>(result);
    }

    [Theory, MemberData("GetEditFailureNameRequired", MemberType = typeof(ExpenseCategoryCases))]
    public async Task Task_Edit_Failure_NameRequired(EditExpenseCategoryModel model)
    {
        _expenseCategoryController.ModelState.AddModelError("Name", "The Name field is required.");
        var result = await _expenseCategoryController.Edit(model);
        Assert.IsType<BadRequestObjectResult>(result);
    }

    [Theory, MemberData("GetEditFailureAlreadyExist", MemberType = typeof(ExpenseCategoryCases))]
    public async Task Task_Edit_Failure_AlreadyExist(EditExpenseCategoryModel model)
    {
        var result = await _expenseCategoryController.Edit(model);
        Assert.IsType<BadRequestObjectResult>(result);
    }

    [Theory, MemberData("GetEditSuccessData", MemberType = typeof(ExpenseCategoryCases))]
    public async Task Task_Edit_Success(EditExpenseCategoryModel model)
    {
        var result = await _expenseCategoryController.Edit(model);
        Assert.IsType<OkObjectResult>(result);
    }

    /// <summary>
    /// NotFoundResult carries no body, unlike the OkObjectResult expected for valid ids.
    /// </summary>
    [Theory, MemberData("GetInValidIdsNotFound", MemberType = typeof(ExpenseCategoryCases))]
    public async Task Task_GetForEdit_Failure_NotFound(int id)
    {
        var result = await _expenseCategoryController.GetForEdit(id);
        Assert.IsType<NotFoundResult>(result);
    }

    [Theory, MemberData("GetValidIdsSuccessData", MemberType = typeof(ExpenseCategoryCases))]
    public async Task Task_GetForEdit_Success(int id)
    {
        var result = await _expenseCategoryController.GetForEdit(id);
        Assert.IsType<OkObjectResult>(result);
    }

    /// <summary>
    /// The result type is checked, but not the list of items it carries.
    /// </summary>
    [Fact]
    public async Task Task_GetSelectItems_Success()
    {
        var result = await _expenseCategoryController.GetSelectItems();
        Assert.IsType<OkObjectResult>(result);
    }

    /// <summary>
    /// The same valid ids as the GetForEdit success case are used, and success is a bodiless
    /// OkResult rather than OkObjectResult.
    /// </summary>
    [Theory, MemberData("GetValidIdsSuccessData", MemberType = typeof(ExpenseCategoryCases))]
    public async Task Task_Delete_Success(int id)
    {
        var result = await _expenseCategoryController.Delete(id);
        Assert.IsType<OkResult>(result);
    }
}
