/*
 * Builds a UserContactController over a UserContactManager mock whose constructor receives
 * repositories and helpers sharing one mocked DataContext. It then checks that GetList answers
 * with a body under Ok. The accessor reports the user "00000", and xUnit rebuilds all of this for
 * each test.
 */
using ExpSplit.Api.Controllers;
using ExpSplit.DataLayer;
using ExpSplit.DataLayer.Repositories;
using ExpSplit.Managers;
using ExpSplit.UnitTest.Utils;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Moq;
using System.Threading.Tasks;
using Xunit;

namespace ExpSplit.UnitTest
{
    public class UserContactControllerTest
    {
        private readonly Mock<DataContext> _dataContext;
        public static Mock<UnitOfWork> _unitOfWork;
        public static Mock<IHttpContextAccessor> _httpContextAccessor;
        private readonly Mock<Microsoft.AspNetCore.Identity.UserManager<DataLayer.User>> _userManager;
        private readonly Mock<UserContactRepository> _userContactRepository;
        private readonly Mock<UserContactManager> _userContactManager;
        private readonly Mock<ILogger<UserContactController>> _userContactControllerLogger;
        private readonly Mock<ILogger<SeedManager>> _seedLogger;
        private readonly UserContactController _userContactController;

        public UserContactControllerTest()
        {
            _httpContextAccessor = TestUtilities.GetHttpContextAccessorMock();
            _userManager = TestUtilities.GetUserManagerMock();
            _dataContext = TestUtilities.GetDataContextMock();
            _unitOfWork = new Mock<UnitOfWork>(_dataContext.Object);
            _userContactControllerLogger = new Mock<ILogger<UserContactController>>();
            _seedLogger = new Mock<ILogger<SeedManager>>();
            _userContactRepository = new Mock<UserContactRepository>(_dataContext.Object);
            // The arguments go to the UserContactManager constructor in order: the logger mock
            // from _seedLogger, the accessor, the unit of work, the contact repository and the
            // user manager.
            _userContactManager = new Mock<UserContactManager>(_seedLogger.Object, _httpContextAccessor.Object, _unitOfWork.Object, _userContactRepository.Object, _userManager.Object);
            _userContactController = new UserContactController(_userContactControllerLogger.Object, _userContactManager.Object);
        }

        /// <summary>
        /// GetList converts any exception into a BadRequestObjectResult, so getting OkObjectResult
        /// also shows that the manager call did not throw.
        /// </summary>
        [Fact]
        public async Task Task_GetList_Success()
        {
            //Act
            var result = await _userContactController.GetList();
            //Assert
            Assert.IsType<OkObjectResult>(result);
        }
    }
}
