/*
 * Exposes a set of authenticated HTTP POST endpoints. Each one binds a JSON body to its own
 * request type, awaits the matching method on the injected IIciciUpiService and returns whatever
 * that method produces as a 200 response. The controller keeps no state beyond the one service
 * reference, so the actions are independent of each other. No order between them, such as
 * registering a mobile number before storing account details, is checked here. The actions do no
 * validation, mapping or error handling of their own; binding failures are handled by the
 * ApiController conventions, and exceptions from the service pass out to the request pipeline.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using ExpSplit.Infrastructure.Services;
using ExpSplit.Utilities.IciciUpiModel.Requests;
using ExpSplit.Utilities.IciciUpiModel.Responses;

namespace ExpSplit.Api.Controllers
{
    /// <summary>
    /// [ApiController] makes a body that fails to bind or validate (an empty body included, under
    /// the default settings) produce an automatic 400 response before the action runs, so no action
    /// ever sees an invalid model. It also requires attribute routing, which the Route attributes
    /// supply. [Authorize] here covers every action, so an unauthenticated call is challenged
    /// before any binding happens. The controller route resolves to api/UpiDemo, the class name
    /// without its Controller suffix. [Produces] fixes JSON as the response format for all actions.
    /// </summary>
    [ApiController]
    [Authorize]
    [Route("api/[controller]")]
    [Produces("application/json")]
    public class UpiDemoController:ControllerBase
    {
        /// <summary>
        /// This is the only field. It is set once in the constructor and used by every action.
        /// Controllers are created per request by default, so how long the service instance lives
        /// depends on how it is registered for dependency injection.
        /// </summary>
        private readonly IIciciUpiService _iciciUpiService;
        /// <summary>
        /// The service comes from dependency injection. If IIciciUpiService is not registered,
        /// creating the controller throws when a request first reaches it, not at startup.
        /// </summary>
        public UpiDemoController(IIciciUpiService iciciUpiService)
        {
            _iciciUpiService = iciciUpiService;
        }

        /// <summary>
        /// The action route is appended to the controller prefix, giving POST api/UpiDemo/ListKeys;
        /// route matching ignores case. The C# method name, with its Add prefix, plays no part in
        /// routing, so renaming a method leaves the URL unchanged.
        /// </summary>
        [HttpPost]
        [Route("ListKeys")]
        public async Task<IActionResult> AddListKeys([FromBody] ListKeysRequest request)
        {
            // Ok wraps the awaited result in a 200 response serialized as JSON. An exception
            // thrown by the service is not caught here, so the request ends through whatever
            // exception handling the pipeline provides.
            return Ok(await _iciciUpiService.ListKeys(request));
        }
        [HttpPost]
        [Route("ListPsp")]
        public async Task<IActionResult> AddListPsp([FromBody] ListPspRequest request)
        {
            // The response body is exactly the object the service returns, with no wrapper added,
            // so changing that method's return type changes the public contract of this endpoint.
            return Ok(await _iciciUpiService.ListPsp(request));
        }
        [HttpPost]
        [Route("ListAccountProvider")]
        public async Task<IActionResult> AddListAccountProvider([FromBody] ListAccountProviderRequest request)
        {
            return Ok(await _iciciUpiService.ListAccountProvider(request));
        }
        [HttpPost]
        [Route("PayToVirtualAccount")]
        public async Task<IActionResult> AddPayToVirtualAccount([FromBody] PayToVirtualAccountRequest request)
        {
            // Payment actions follow the same forward-and-wrap pattern. Nothing here detects a
            // repeated request, so a client that retries sends the same request to the service
            // again.
            return Ok(await _iciciUpiService.PayToVirtualAccount(request));
        }
         [HttpPost]
        [Route("CollectRequest")]
        public async Task<IActionResult> AddCollectRequest([FromBody] CollectRequestRequest request)
        {
            // A 200 status here only means the service call finished without throwing. Any success
            // or failure flag inside the returned object reaches the client unchanged inside that
            // 200 response.
            return Ok(await _iciciUpiService.CollectRequest(request));
        }
         [HttpPost]
        [Route("ManageMandate")]
        public async Task<IActionResult> AddManageMandate([FromBody] ManageMandateRequest request)
        {
            return Ok(await _iciciUpiService.ManageMandate(request));
        }
         [HttpPost]
        [Route("GetToken")]
        public async Task<IActionResult> AddGetToken([FromBody] GetTokenRequest request)
        {
            // The body is bound to GetTokenRequest. Properties missing from the JSON keep their
            // default values unless validation attributes on the request type reject them with a
            // 400.
            return Ok(await _iciciUpiService.GetToken(request));
        }
         [HttpPost]
        [Route("ListPspKeys")]
        public async Task<IActionResult> AddListPspKeys([FromBody] ListPspKeysRequest request)
        {
            return Ok(await _iciciUpiService.ListPspKeys(request));
        }
         [HttpPost]
        [Route("GetProfileDetails")]
        public async Task<IActionResult> AddGetProfileDetails([FromBody] GetProfileDetailsRequest request)
        {
            return Ok(await _iciciUpiService.GetProfileDetails(request));
        }
         [HttpPost]
        [Route("GetProfileIdBasedOnMobileNumber")]
        public async Task<IActionResult> AddGetProfileIdBasedOnMobileNumber([FromBody] GetProfileIdBasedOnMobileNumberRequest request)
        {
            return Ok(await _iciciUpiService.GetProfileIdBasedOnMobileNumber(request));
        }
         [HttpPost]
        [Route("UpdateUserMobile")]
        public async Task<IActionResult> AddUpdateUserMobile([FromBody] UpdateUserMobileRequest request)
        {
            // Profile-changing actions such as this one pass the request straight through; the
            // controller keeps no record of earlier calls and does not check that the profile
            // exists.
            return Ok(await _iciciUpiService.UpdateUserMobile(request));
        }
         [HttpPost]
        [Route("UpdateUserDevice")]
        public async Task<IActionResult> AddUpdateUserDevice([FromBody] UpdateUserDeviceRequest request)
        {
            return Ok(await _iciciUpiService.UpdateUserDevice(request));
        }
         [HttpPost]
        [Route("DeregisterProfile")]
        public async Task<IActionResult> AddDeregisterProfile([FromBody] DeregisterProfileRequest request)
        {
            return Ok(await _iciciUpiService.DeregisterProfile(request));
        }
         [HttpPost]
        [Route("VirtualAddressAvailability")]
        public async Task<IActionResult> AddVirtualAddressAvailability([FromBody] VirtualAddressAvailabilityRequest request)
        {
            return Ok(await _iciciUpiService.VirtualAddressAvailability(request));
        }
         [HttpPost]
        [Route("GenerateOtp")]
        public async Task<IActionResult> AddGenerateOtp([FromBody] GenerateOtpRequest request)
        {
            return Ok(await _iciciUpiService.GenerateOtp(request));
        }
         [HttpPost]
        [Route("ListAccounts")]
        public async Task<IActionResult> AddListAccounts([FromBody] ListAccountsRequest request)
        {
            return Ok(await _iciciUpiService.ListAccounts(request));
        }
         [HttpPost]
        [Route("RegisterMobileNumber")]
        public async Task<IActionResult> AddRegisterMobileNumber([FromBody] RegisterMobileNumberRequest request)
        {
            // No action reads User or the claims set up through [Authorize], so every identifier
            // the service receives, such as the mobile number here, comes from the request body.
            return Ok(await _iciciUpiService.RegisterMobileNumber(request));
        }
         [HttpPost]
        [Route("StoreAccountDetails")]
        public async Task<IActionResult> AddStoreAccountDetails([FromBody] StoreAccountDetailsRequest request)
        {
            // Storing account details is a separate call from registration; the controller does
            // not link the two, so the caller must supply any identifiers that connect them in
            // this request's body.
            return Ok(await _iciciUpiService.StoreAccountDetails(request));
        }
         [HttpPost]
        [Route("ListVirtualAddresses")]
        public async Task<IActionResult> AddListVirtualAddresses([FromBody] ListVirtualAddressesRequest request)
        {
            return Ok(await _iciciUpiService.ListVirtualAddresses(request));
        }
         [HttpPost]
        [Route("ListVerifiedAddressesEntries")]
        public async Task<IActionResult> AddListVerifiedAddressesEntries([FromBody] ListVerifiedAddressesEntriesRequest request)
        {
            return Ok(await _iciciUpiService.ListVerifiedAddressesEntries(request));
        }
         [HttpPost]
        [Route("ListCustomerAccounts")]
        public async Task<IActionResult> AddListCustomerAccounts([FromBody] ListCustomerAccountsRequest request)
        {
            return Ok(await _iciciUpiService.ListCustomerAccounts(request));
        }
         [HttpPost]
        [Route("ChangePrimaryAccount")]
        public async Task<IActionResult> AddChangePrimaryAccount([FromBody] ChangePrimaryAccountRequest request)
        {
            return Ok(await _iciciUpiService.ChangePrimaryAccount(request));
        }
         [HttpPost]
        [Route("PayToContact")]
        public async Task<IActionResult> AddPayToContact([FromBody] PayToContactRequest request)
        {
            // Like every action here, this method awaits the service, so the request thread is
            // released during the outbound work, and the client waits for the full result.
            return Ok(await _iciciUpiService.PayToContact(request));
        }
         [HttpPost]
        [Route("ValidateVirtualAddress")]
        public async Task<IActionResult> AddValidateVirtualAddress([FromBody] ValidateVirtualAddressRequest request)
        {
            return Ok(await _iciciUpiService.ValidateVirtualAddress(request));
        }
         [HttpPost]
        [Route("PayRequestGlobalAddress")]
        public async Task<IActionResult> AddPayRequestGlobalAddress([FromBody] PayRequestGlobalAddressRequest request)
        {
            return Ok(await _iciciUpiService.PayRequestGlobalAddress(request));
        }
         [HttpPost]
        [Route("CommonPayRequest")]
        public async Task<IActionResult> AddCommonPayRequest([FromBody] CommonPayRequestRequest request)
        {
            return Ok(await _iciciUpiService.CommonPayRequest(request));
        }
         [HttpPost]
        [Route("GetPendingRequest")]
        public async Task<IActionResult> AddGetPendingRequest([FromBody] GetPendingRequestRequest request)
        {
            return Ok(await _iciciUpiService.GetPendingRequest(request));
        }
         [HttpPost]
        [Route("ApproveRejectPendingCollectRequest")]
        public async Task<IActionResult> AddApproveRejectPendingCollectRequest([FromBody] ApproveRejectPendingCollectRequestRequest request)
        {
            // One route covers both approving and rejecting. The controller passes only the bound
            // body, so the choice can come only from that object or from the service.
            return Ok(await _iciciUpiService.ApproveRejectPendingCollectRequest(request));
        }
         [HttpPost]
        [Route("TransactionStatus")]
        public async Task<IActionResult> AddTransactionStatus([FromBody] TransactionStatusRequest request)
        {
            // Status queries use POST with a body, like the lookups, so the query parameters
            // travel in JSON rather than in the URL.
            return Ok(await _iciciUpiService.TransactionStatus(request));
        }
         [HttpPost]
        [Route("BalanceInquiry")]
        public async Task<IActionResult> AddBalanceInquiry([FromBody] BalanceInquiryRequest request)
        {
            return Ok(await _iciciUpiService.BalanceInquiry(request));
        }
         [HttpPost]
        [Route("MiniStatement")]
        public async Task<IActionResult> AddMiniStatement([FromBody] MiniStatementRequest request)
        {
            return Ok(await _iciciUpiService.MiniStatement(request));
        }
         [HttpPost]
        [Route("ChangeMpin")]
        public async Task<IActionResult> AddChangeMpin([FromBody] ChangeMpinRequest request)
        {
            return Ok(await _iciciUpiService.ChangeMpin(request));
        }
         [HttpPost]
        [Route("PayToMerchantVpa")]
        public async Task<IActionResult> AddPayToMerchantVpa([FromBody] PayToMerchantVpaRequest request)
        {
            return Ok(await _iciciUpiService.PayToMerchantVpa(request));
        }
         [HttpPost]
        [Route("TransactionsPull")]
        public async Task<IActionResult> AddTransactionsPull([FromBody] TransactionsPullRequest request)
        {
            // Reads and writes share one shape here. This pull is just another POST with a typed
            // body, and its result is returned without paging or filtering added by the
            // controller.
            return Ok(await _iciciUpiService.TransactionsPull(request));
        }
         [HttpPost]
        [Route("MerchantStoreAccountDetails")]
        public async Task<IActionResult> AddMerchantStoreAccountDetails([FromBody] MerchantStoreAccountDetailsRequest request)
        {
            return Ok(await _iciciUpiService.MerchantStoreAccountDetails(request));
        }
         [HttpPost]
        [Route("MerchantCollectRequest")]
        public async Task<IActionResult> AddMerchantCollectRequest([FromBody] MerchantCollectRequestRequest request)
        {
            return Ok(await _iciciUpiService.MerchantCollectRequest(request));
        }
         [HttpPost]
        [Route("MerchantRefundRequest")]
        public async Task<IActionResult> AddMerchantRefundRequest([FromBody] MerchantRefundRequestRequest request)
        {
            // Merchant actions use the same controller, route prefix and authorization as the
            // customer actions; the controller adds no separate policy for them.
            return Ok(await _iciciUpiService.MerchantRefundRequest(request));
        }
         [HttpPost]
        [Route("ManageVerifiedAddresses")]
        public async Task<IActionResult> AddManageVerifiedAddresses([FromBody] ManageVerifiedAddressesRequest request)
        {
            return Ok(await _iciciUpiService.ManageVerifiedAddresses(request));
        }
         [HttpPost]
        [Route("GetAutoCreatedVpa")]
        public async Task<IActionResult> AddGetAutoCreatedVpa([FromBody] GetAutoCreatedVpaRequest request)
        {
            return Ok(await _iciciUpiService.GetAutoCreatedVpa(request));
        }
         [HttpPost]
        [Route("DeviceBinding")]
        public async Task<IActionResult> AddDeviceBinding([FromBody] DeviceBindingRequest request)
        {
            return Ok(await _iciciUpiService.DeviceBinding(request));
        }
         [HttpPost]
        [Route("ReclaimVpa")]
        public async Task<IActionResult> AddReclaimVpa([FromBody] ReclaimVpaRequest request)
        {
            return Ok(await _iciciUpiService.ReclaimVpa(request));
        }
         [HttpPost]
        [Route("GetVpaDetails")]
        public async Task<IActionResult> AddGetVpaDetails([FromBody] GetVpaDetailsRequest request)
        {
            return Ok(await _iciciUpiService.GetVpaDetails(request));
        }
         [HttpPost]
        [Route("GetTransactionDetails")]
        public async Task<IActionResult> AddGetTransactionDetails([FromBody] GetTransactionDetailsRequest request)
        {
            return Ok(await _iciciUpiService.GetTransactionDetails(request));
        }
         [HttpPost]
        [Route("GetTransactionHistory")]
        public async Task<IActionResult> AddGetTransactionHistory([FromBody] GetTransactionHistoryRequest request)
        {
            return Ok(await _iciciUpiService.GetTransactionHistory(request));
        }
         [HttpPost]
        [Route("BlockedUnblockedVpa")]
        public async Task<IActionResult> AddBlockedUnblockedVpa([FromBody] BlockedUnblockedVpaRequest request)
        {
            // Blocking and unblocking share one route; as with the other combined actions, what
            // happens is decided by the contents of the request object.
            return Ok(await _iciciUpiService.BlockedUnblockedVpa(request));
        }
         [HttpPost]
        [Route("BlockedVpaList")]
        public async Task<IActionResult> AddBlockedVpaList([FromBody] BlockedVpaListRequest request)
        {
            return Ok(await _iciciUpiService.BlockedVpaList(request));
        }
         [HttpPost]
        [Route("GetComplaintReasonCodes")]
        public async Task<IActionResult> AddGetComplaintReasonCodes([FromBody] GetComplaintReasonCodesRequest request)
        {
            return Ok(await _iciciUpiService.GetComplaintReasonCodes(request));
        }
         [HttpPost]
        [Route("RaiseTransactionComplaint")]
        public async Task<IActionResult> AddRaiseTransactionComplaint([FromBody] RaiseTransactionComplaintRequest request)
        {
            return Ok(await _iciciUpiService.RaiseTransactionComplaint(request));
        }
         [HttpPost]
        [Route("GetComplaintList")]
        public async Task<IActionResult> AddGetComplaintList([FromBody] GetComplaintListRequest request)
        {
            return Ok(await _iciciUpiService.GetComplaintList(request));
        }
         [HttpPost]
        [Route("CheckTransactionComplaintDisputeStatus")]
        public async Task<IActionResult> AddCheckTransactionComplaintDisputeStatus([FromBody] CheckTransactionComplaintDisputeStatusRequest request)
        {
            return Ok(await _iciciUpiService.CheckTransactionComplaintDisputeStatus(request));
        }
         [HttpPost]
        [Route("RequestDispute")]
        public async Task<IActionResult> AddRequestDispute([FromBody] RequestDisputeRequest request)
        {
            // The dispute and complaint actions are independent calls. Nothing here checks that a
            // complaint exists before a dispute is requested, so any such rule lies with the
            // service.
            return Ok(await _iciciUpiService.RequestDispute(request));
        }
         [HttpPost]
        [Route("GetPendingMandates")]
        public async Task<IActionResult> AddGetPendingMandates([FromBody] GetPendingMandatesRequest request)
        {
            return Ok(await _iciciUpiService.GetPendingMandates(request));
        }
         [HttpPost]
        [Route("ApproveRejectPendingMandates")]
        public async Task<IActionResult> AddApproveRejectPendingMandates([FromBody] ApproveRejectPendingMandatesRequest request)
        {
            // Mandate approval mirrors the collect-request approval above and has the same single
            // route for both outcomes.
            return Ok(await _iciciUpiService.ApproveRejectPendingMandates(request));
        }
         [HttpPost]
        [Route("GetAllMandates")]
        public async Task<IActionResult> AddGetAllMandates([FromBody] GetAllMandatesRequest request)
        {
            return Ok(await _iciciUpiService.GetAllMandates(request));
        }
         [HttpPost]
        [Route("MandateHistory")]
        public async Task<IActionResult> AddMandateHistory([FromBody] MandateHistoryRequest request)
        {
            return Ok(await _iciciUpiService.MandateHistory(request));
        }
         [HttpPost]
        [Route("InitiateMandateCollect")]
        public async Task<IActionResult> AddInitiateMandateCollect([FromBody] InitiateMandateCollectRequest request)
        {
            return Ok(await _iciciUpiService.InitiateMandateCollect(request));
        }
         [HttpPost]
        [Route("GetUpiNumberStatus")]
        public async Task<IActionResult> AddGetUpiNumberStatus([FromBody] GetUpiNumberStatusRequest request)
        {
            return Ok(await _iciciUpiService.GetUpiNumberStatus(request));
        }
         [HttpPost]
        [Route("ManangeUpiNumber")]
        public async Task<IActionResult> AddManangeUpiNumber([FromBody] ManangeUpiNumberRequest request)
        {
            // The route text ManangeUpiNumber has the same spelling as the request type and
            // service method. A client must post to api/UpiDemo/ManangeUpiNumber exactly (letter
            // case aside), and editing this attribute changes the public path.
            return Ok(await _iciciUpiService.ManangeUpiNumber(request));
        }
         [HttpPost]
        [Route("ListUpiNumber")]
        public async Task<IActionResult> AddListUpiNumber([FromBody] ListUpiNumberRequest request)
        {
            // To add an endpoint, add a service method, a request type and an action with its own
            // route string. Two actions with the same POST route would make matching fail with an
            // ambiguous-match exception at request time.
            return Ok(await _iciciUpiService.ListUpiNumber(request));
        }
    }
}
