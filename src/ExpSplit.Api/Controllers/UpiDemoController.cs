using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using ExpSplit.Infrastructure.Services;
using ExpSplit.Utilities.IciciUpiModel.Requests;
using ExpSplit.Utilities.IciciUpiModel.Responses;

namespace ExpSplit.Api.Controllers
{
    [ApiController]
    [Authorize]
    [Route("api/[controller]")]
    [Produces("application/json")]
    public class UpiDemoController:ControllerBase
    {
        private readonly IIciciUpiService _iciciUpiService;
        public UpiDemoController(IIciciUpiService iciciUpiService)
        {
            _iciciUpiService = iciciUpiService;
        }

        [HttpPost]
        [Route("ListKeys")]
        public async Task<IActionResult> AddListKeys([FromBody] ListKeysRequest request)
        {
            var x = await _iciciUpiService.ListKeys(request);
            return Ok(x);
        }
        [HttpPost]
        [Route("ListPsp")]
        public async Task<IActionResult> AddListPsp([FromBody] ListPspRequest request)
        {
            var x = await _iciciUpiService.ListPsp(request);
            return Ok(x);
        }
        [HttpPost]
        [Route("ListAccountProvider")]
        public async Task<IActionResult> AddListAccountProvider([FromBody] ListAccountProviderRequest request)
        {
            var x = await _iciciUpiService.ListAccountProvider(request);
            return Ok(x);
        }
        [HttpPost]
        [Route("PayToVirtualAccount")]
        public async Task<IActionResult> AddPayToVirtualAccount([FromBody] PayToVirtualAccountRequest request)
        {
            var x = await _iciciUpiService.PayToVirtualAccount(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("CollectRequest")]
        public async Task<IActionResult> AddCollectRequest([FromBody] CollectRequestRequest request)
        {
            var x = await _iciciUpiService.CollectRequest(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("ManageMandate")]
        public async Task<IActionResult> AddManageMandate([FromBody] ManageMandateRequest request)
        {
            var x = await _iciciUpiService.ManageMandate(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("GetToken")]
        public async Task<IActionResult> AddGetToken([FromBody] GetTokenRequest request)
        {
            var x = await _iciciUpiService.GetToken(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("ListPspKeys")]
        public async Task<IActionResult> AddListPspKeys([FromBody] ListPspKeysRequest request)
        {
            var x = await _iciciUpiService.ListPspKeys(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("GetProfileDetails")]
        public async Task<IActionResult> AddGetProfileDetails([FromBody] GetProfileDetailsRequest request)
        {
            var x = await _iciciUpiService.GetProfileDetails(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("GetProfileIdBasedOnMobileNumber")]
        public async Task<IActionResult> AddGetProfileIdBasedOnMobileNumber([FromBody] GetProfileIdBasedOnMobileNumberRequest request)
        {
            var x = await _iciciUpiService.GetProfileIdBasedOnMobileNumber(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("UpdateUserMobile")]
        public async Task<IActionResult> AddUpdateUserMobile([FromBody] UpdateUserMobileRequest request)
        {
            var x = await _iciciUpiService.UpdateUserMobile(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("UpdateUserDevice")]
        public async Task<IActionResult> AddUpdateUserDevice([FromBody] UpdateUserDeviceRequest request)
        {
            var x = await _iciciUpiService.UpdateUserDevice(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("DeregisterProfile")]
        public async Task<IActionResult> AddDeregisterProfile([FromBody] DeregisterProfileRequest request)
        {
            var x = await _iciciUpiService.DeregisterProfile(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("VirtualAddressAvailability")]
        public async Task<IActionResult> AddVirtualAddressAvailability([FromBody] VirtualAddressAvailabilityRequest request)
        {
            var x = await _iciciUpiService.VirtualAddressAvailability(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("GenerateOtp")]
        public async Task<IActionResult> AddGenerateOtp([FromBody] GenerateOtpRequest request)
        {
            var x = await _iciciUpiService.GenerateOtp(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("ListAccounts")]
        public async Task<IActionResult> AddListAccounts([FromBody] ListAccountsRequest request)
        {
            var x = await _iciciUpiService.ListAccounts(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("RegisterMobileNumber")]
        public async Task<IActionResult> AddRegisterMobileNumber([FromBody] RegisterMobileNumberRequest request)
        {
            var x = await _iciciUpiService.RegisterMobileNumber(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("StoreAccountDetails")]
        public async Task<IActionResult> AddStoreAccountDetails([FromBody] StoreAccountDetailsRequest request)
        {
            var x = await _iciciUpiService.StoreAccountDetails(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("ListVirtualAddresses")]
        public async Task<IActionResult> AddListVirtualAddresses([FromBody] ListVirtualAddressesRequest request)
        {
            var x = await _iciciUpiService.ListVirtualAddresses(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("ListVerifiedAddressesEntries")]
        public async Task<IActionResult> AddListVerifiedAddressesEntries([FromBody] ListVerifiedAddressesEntriesRequest request)
        {
            var x = await _iciciUpiService.ListVerifiedAddressesEntries(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("ListCustomerAccounts")]
        public async Task<IActionResult> AddListCustomerAccounts([FromBody] ListCustomerAccountsRequest request)
        {
            var x = await _iciciUpiService.ListCustomerAccounts(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("ChangePrimaryAccount")]
        public async Task<IActionResult> AddChangePrimaryAccount([FromBody] ChangePrimaryAccountRequest request)
        {
            var x = await _iciciUpiService.ChangePrimaryAccount(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("PayToContact")]
        public async Task<IActionResult> AddPayToContact([FromBody] PayToContactRequest request)
        {
            var x = await _iciciUpiService.PayToContact(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("ValidateVirtualAddress")]
        public async Task<IActionResult> AddValidateVirtualAddress([FromBody] ValidateVirtualAddressRequest request)
        {
            var x = await _iciciUpiService.ValidateVirtualAddress(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("PayRequestGlobalAddress")]
        public async Task<IActionResult> AddPayRequestGlobalAddress([FromBody] PayRequestGlobalAddressRequest request)
        {
            var x = await _iciciUpiService.PayRequestGlobalAddress(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("CommonPayRequest")]
        public async Task<IActionResult> AddCommonPayRequest([FromBody] CommonPayRequestRequest request)
        {
            var x = await _iciciUpiService.CommonPayRequest(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("GetPendingRequest")]
        public async Task<IActionResult> AddGetPendingRequest([FromBody] GetPendingRequestRequest request)
        {
            var x = await _iciciUpiService.GetPendingRequest(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("ApproveRejectPendingCollectRequest")]
        public async Task<IActionResult> AddApproveRejectPendingCollectRequest([FromBody] ApproveRejectPendingCollectRequestRequest request)
        {
            var x = await _iciciUpiService.ApproveRejectPendingCollectRequest(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("TransactionStatus")]
        public async Task<IActionResult> AddTransactionStatus([FromBody] TransactionStatusRequest request)
        {
            var x = await _iciciUpiService.TransactionStatus(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("BalanceInquiry")]
        public async Task<IActionResult> AddBalanceInquiry([FromBody] BalanceInquiryRequest request)
        {
            var x = await _iciciUpiService.BalanceInquiry(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("MiniStatement")]
        public async Task<IActionResult> AddMiniStatement([FromBody] MiniStatementRequest request)
        {
            var x = await _iciciUpiService.MiniStatement(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("ChangeMpin")]
        public async Task<IActionResult> AddChangeMpin([FromBody] ChangeMpinRequest request)
        {
            var x = await _iciciUpiService.ChangeMpin(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("PayToMerchantVpa")]
        public async Task<IActionResult> AddPayToMerchantVpa([FromBody] PayToMerchantVpaRequest request)
        {
            var x = await _iciciUpiService.PayToMerchantVpa(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("TransactionsPull")]
        public async Task<IActionResult> AddTransactionsPull([FromBody] TransactionsPullRequest request)
        {
            var x = await _iciciUpiService.TransactionsPull(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("MerchantStoreAccountDetails")]
        public async Task<IActionResult> AddMerchantStoreAccountDetails([FromBody] MerchantStoreAccountDetailsRequest request)
        {
            var x = await _iciciUpiService.MerchantStoreAccountDetails(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("MerchantCollectRequest")]
        public async Task<IActionResult> AddMerchantCollectRequest([FromBody] MerchantCollectRequestRequest request)
        {
            var x = await _iciciUpiService.MerchantCollectRequest(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("MerchantRefundRequest")]
        public async Task<IActionResult> AddMerchantRefundRequest([FromBody] MerchantRefundRequestRequest request)
        {
            var x = await _iciciUpiService.MerchantRefundRequest(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("ManageVerifiedAddresses")]
        public async Task<IActionResult> AddManageVerifiedAddresses([FromBody] ManageVerifiedAddressesRequest request)
        {
            var x = await _iciciUpiService.ManageVerifiedAddresses(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("GetAutoCreatedVpa")]
        public async Task<IActionResult> AddGetAutoCreatedVpa([FromBody] GetAutoCreatedVpaRequest request)
        {
            var x = await _iciciUpiService.GetAutoCreatedVpa(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("DeviceBinding")]
        public async Task<IActionResult> AddDeviceBinding([FromBody] DeviceBindingRequest request)
        {
            var x = await _iciciUpiService.DeviceBinding(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("ReclaimVpa")]
        public async Task<IActionResult> AddReclaimVpa([FromBody] ReclaimVpaRequest request)
        {
            var x = await _iciciUpiService.ReclaimVpa(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("GetVpaDetails")]
        public async Task<IActionResult> AddGetVpaDetails([FromBody] GetVpaDetailsRequest request)
        {
            var x = await _iciciUpiService.GetVpaDetails(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("GetTransactionDetails")]
        public async Task<IActionResult> AddGetTransactionDetails([FromBody] GetTransactionDetailsRequest request)
        {
            var x = await _iciciUpiService.GetTransactionDetails(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("GetTransactionHistory")]
        public async Task<IActionResult> AddGetTransactionHistory([FromBody] GetTransactionHistoryRequest request)
        {
            var x = await _iciciUpiService.GetTransactionHistory(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("BlockedUnblockedVpa")]
        public async Task<IActionResult> AddBlockedUnblockedVpa([FromBody] BlockedUnblockedVpaRequest request)
        {
            var x = await _iciciUpiService.BlockedUnblockedVpa(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("BlockedVpaList")]
        public async Task<IActionResult> AddBlockedVpaList([FromBody] BlockedVpaListRequest request)
        {
            var x = await _iciciUpiService.BlockedVpaList(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("GetComplaintReasonCodes")]
        public async Task<IActionResult> AddGetComplaintReasonCodes([FromBody] GetComplaintReasonCodesRequest request)
        {
            var x = await _iciciUpiService.GetComplaintReasonCodes(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("RaiseTransactionComplaint")]
        public async Task<IActionResult> AddRaiseTransactionComplaint([FromBody] RaiseTransactionComplaintRequest request)
        {
            var x = await _iciciUpiService.RaiseTransactionComplaint(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("GetComplaintList")]
        public async Task<IActionResult> AddGetComplaintList([FromBody] GetComplaintListRequest request)
        {
            var x = await _iciciUpiService.GetComplaintList(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("CheckTransactionComplaintDisputeStatus")]
        public async Task<IActionResult> AddCheckTransactionComplaintDisputeStatus([FromBody] CheckTransactionComplaintDisputeStatusRequest request)
        {
            var x = await _iciciUpiService.CheckTransactionComplaintDisputeStatus(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("RequestDispute")]
        public async Task<IActionResult> AddRequestDispute([FromBody] RequestDisputeRequest request)
        {
            var x = await _iciciUpiService.RequestDispute(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("GetPendingMandates")]
        public async Task<IActionResult> AddGetPendingMandates([FromBody] GetPendingMandatesRequest request)
        {
            var x = await _iciciUpiService.GetPendingMandates(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("ApproveRejectPendingMandates")]
        public async Task<IActionResult> AddApproveRejectPendingMandates([FromBody] ApproveRejectPendingMandatesRequest request)
        {
            var x = await _iciciUpiService.ApproveRejectPendingMandates(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("GetAllMandates")]
        public async Task<IActionResult> AddGetAllMandates([FromBody] GetAllMandatesRequest request)
        {
            var x = await _iciciUpiService.GetAllMandates(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("MandateHistory")]
        public async Task<IActionResult> AddMandateHistory([FromBody] MandateHistoryRequest request)
        {
            var x = await _iciciUpiService.MandateHistory(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("InitiateMandateCollect")]
        public async Task<IActionResult> AddInitiateMandateCollect([FromBody] InitiateMandateCollectRequest request)
        {
            var x = await _iciciUpiService.InitiateMandateCollect(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("GetUpiNumberStatus")]
        public async Task<IActionResult> AddGetUpiNumberStatus([FromBody] GetUpiNumberStatusRequest request)
        {
            var x = await _iciciUpiService.GetUpiNumberStatus(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("ManangeUpiNumber")]
        public async Task<IActionResult> AddManangeUpiNumber([FromBody] ManangeUpiNumberRequest request)
        {
            var x = await _iciciUpiService.ManangeUpiNumber(request);
            return Ok(x);
        }
         [HttpPost]
        [Route("ListUpiNumber")]
        public async Task<IActionResult> AddListUpiNumber([FromBody] ListUpiNumberRequest request)
        {
            var x = await _iciciUpiService.ListUpiNumber(request);
            return Ok(x);
        }
    }
}
