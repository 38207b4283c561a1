/*
 * Tests FeedbackController by calling its Add action directly and checking for OkObjectResult on
 * each row of FeedbackCases.GetAddSuccessData. The constructor passes a mocked DataContext to a
 * unit of work and a feedback repository mock. It then gives those, with a logger and the HTTP
 * context accessor mock, to a FeedbackManager class mock, whose Object goes to the controller.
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
    public class FeedbackControllerTest
    {
        readonly Mock<DataContext> _dataContext;
        /// <summary>
        /// This field is public static yet set again in each constructor, since xUnit creates a new
        /// FeedbackControllerTest for every test.
        /// </summary>
        public static Mock<UnitOfWork> _unitOfWork;
        public static Mock<IHttpContextAccessor> _httpContextAccessor;
        readonly Mock<ILogger<FeedbackController>> _feedbackControllerLogger;
        readonly Mock<ILogger<FeedbackManager>> _feedbackLogger;
        readonly Mock<FeedbackRespository> _feedbackRepository;
        readonly Mock<FeedbackManager> _feedbackManager;
        readonly FeedbackController _feedbackController;

        public FeedbackControllerTest()
        {
            _httpContextAccessor = TestUtilities.GetHttpContextAccessorMock();
            _dataContext = TestUtilities.GetDataContextMock();
            _unitOfWork = new Mock<UnitOfWork>(_dataContext.Object);
            _feedbackControllerLogger = new Mock<ILogger<FeedbackController>>();
            _feedbackLogger = new Mock<ILogger<FeedbackManager>>();
            _feedbackRepository = new Mock<FeedbackRespository>(_dataContext.Object);
            _feedbackManager = new Mock<FeedbackManager>(_feedbackLogger.Object, _httpContextAccessor.Object, _unitOfWork.Object, _feedbackRepository.Object);
            _feedbackController = new FeedbackController(_feedbackControllerLogger.Object, _feedbackManager.Object);
        }

        #region Add Tests
        [Theory]
        [MemberData(nameof(FeedbackCases.GetAddSuccessData), MemberType = typeof(FeedbackCases))]
        public async Task Task_Add_Success(FeedbackAddModel model)
        {
            // ModelState is left empty, so no validation error affects the result.
            var result = await _feedbackController.Add(model);
            Assert.IsType<OkObjectResult>(result);
        }
        #endregion
    }


}
