using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using ExpSplit.Infrastructure.Services;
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
        public async Task<IActionResult> AddListKeys()
        {
            var x = await _iciciUpiService.ListKeys();
            return Ok(x);
        }
        [HttpPost]
        [Route("ListPsp")]
        public async Task<IActionResult> AddListPsp()
        {
            var x = await _iciciUpiService.ListPsp();
            return Ok(x);
        }
        [HttpPost]
        [Route("ListAccountProvider")]
        public async Task<IActionResult> AddListAccountProvider()
        {
            var x = await _iciciUpiService.ListAccountProvider();
            return Ok(x);
        }
        [HttpPost]
        [Route("PayToVirtualAccount")]
        public async Task<IActionResult> AddPayToVirtualAccount()
        {
            var x = await _iciciUpiService.PayToVirtualAccount();
            return Ok(x);
        }
         [HttpPost]
        [Route("CollectRequest")]
        public async Task<IActionResult> AddCollectRequest()
        {
            var x = await _iciciUpiService.CollectRequest();
            return Ok(x);
        }
         [HttpPost]
        [Route("ManageMandate")]
        public async Task<IActionResult> AddManageMandate()
        {
            var x = await _iciciUpiService.ManageMandate();
            return Ok(x);
        }
         [HttpPost]
        [Route("GetToken")]
        public async Task<IActionResult> AddGetToken()
        {
            var x = await _iciciUpiService.GetToken();
            return Ok(x);
        }
         [HttpPost]
        [Route("ListPspKeys")]
        public async Task<IActionResult> AddListPspKeys()
        {
            var x = await _iciciUpiService.ListPspKeys();
            return Ok(x);
        }
         [HttpPost]
        [Route("GetProfileDetails")]
        public async Task<IActionResult> AddGetProfileDetails()
        {
            var x = await _iciciUpiService.GetProfileDetails();
            return Ok(x);
        }
         [HttpPost]
        [Route("GetProfileIdBasedOnMobileNumber")]
        public async Task<IActionResult> AddGetProfileIdBasedOnMobileNumber()
        {
            var x = await _iciciUpiService.GetProfileIdBasedOnMobileNumber();
            return Ok(x);
        }
         [HttpPost]
        [Route("UpdateUserMobile")]
        public async Task<IActionResult> AddUpdateUserMobile()
        {
            var x = await _iciciUpiService.UpdateUserMobile();
            return Ok(x);
        }
         [HttpPost]
        [Route("UpdateUserDevice")]
        public async Task<IActionResult> AddUpdateUserDevice()
        {
            var x = await _iciciUpiService.UpdateUserDevice();
            return Ok(x);
        }
         [HttpPost]
        [Route("DeregisterProfile")]
        public async Task<IActionResult> AddDeregisterProfile()
        {
            var x = await _iciciUpiService.DeregisterProfile();
            return Ok(x);
        }
         [HttpPost]
        [Route("VirtualAddressAvailability")]
        public async Task<IActionResult> AddVirtualAddressAvailability()
        {
            var x = await _iciciUpiService.VirtualAddressAvailability();
            return Ok(x);
        }
         [HttpPost]
        [Route("GenerateOtp")]
        public async Task<IActionResult> AddGenerateOtp()
        {
            var x = await _iciciUpiService.GenerateOtp();
            return Ok(x);
        }
         [HttpPost]
        [Route("ListAccounts")]
        public async Task<IActionResult> AddListAccounts()
        {
            var x = await _iciciUpiService.ListAccounts();
            return Ok(x);
        }
         [HttpPost]
        [Route("RegisterMobileNumber")]
        public async Task<IActionResult> AddRegisterMobileNumber()
        {
            var x = await _iciciUpiService.RegisterMobileNumber();
            return Ok(x);
        }
         [HttpPost]
        [Route("StoreAccountDetails")]
        public async Task<IActionResult> AddStoreAccountDetails()
        {
            var x = await _iciciUpiService.StoreAccountDetails();
            return Ok(x);
        }
         [HttpPost]
        [Route("ListVirtualAddresses")]
        public async Task<IActionResult> AddListVirtualAddresses()
        {
            var x = await _iciciUpiService.ListVirtualAddresses();
            return Ok(x);
        }
         [HttpPost]
        [Route("ListVerifiedAddressesEntries")]
        public async Task<IActionResult> AddListVerifiedAddressesEntries()
        {
            var x = await _iciciUpiService.ListVerifiedAddressesEntries();
            return Ok(x);
        }
         [HttpPost]
        [Route("ListCustomerAccounts")]
        public async Task<IActionResult> AddListCustomerAccounts()
        {
            var x = await _iciciUpiService.ListCustomerAccounts();
            return Ok(x);
        }
         [HttpPost]
        [Route("ChangePrimaryAccount")]
        public async Task<IActionResult> AddChangePrimaryAccount()
        {
            var x = await _iciciUpiService.ChangePrimaryAccount();
            return Ok(x);
        }
         [HttpPost]
        [Route("PayToContact")]
        public async Task<IActionResult> AddPayToContact()
        {
            var x = await _iciciUpiService.PayToContact();
            return Ok(x);
        }
         [HttpPost]
        [Route("ValidateVirtualAddress")]
        public async Task<IActionResult> AddValidateVirtualAddress()
        {
            var x = await _iciciUpiService.ValidateVirtualAddress();
            return Ok(x);
        }
         [HttpPost]
        [Route("PayRequestGlobalAddress")]
        public async Task<IActionResult> AddPayRequestGlobalAddress()
        {
            var x = await _iciciUpiService.PayRequestGlobalAddress();
            return Ok(x);
        }
         [HttpPost]
        [Route("CommonPayRequest")]
        public async Task<IActionResult> AddCommonPayRequest()
        {
            var x = await _iciciUpiService.CommonPayRequest();
            return Ok(x);
        }
         [HttpPost]
        [Route("GetPendingRequest")]
        public async Task<IActionResult> AddGetPendingRequest()
        {
            var x = await _iciciUpiService.GetPendingRequest();
            return Ok(x);
        }
         [HttpPost]
        [Route("ApproveRejectPendingCollectRequest")]
        public async Task<IActionResult> AddApproveRejectPendingCollectRequest()
        {
            var x = await _iciciUpiService.ApproveRejectPendingCollectRequest();
            return Ok(x);
        }
         [HttpPost]
        [Route("TransactionStatus")]
        public async Task<IActionResult> AddTransactionStatus()
        {
            var x = await _iciciUpiService.TransactionStatus();
            return Ok(x);
        }
         [HttpPost]
        [Route("BalanceInquiry")]
        public async Task<IActionResult> AddBalanceInquiry()
        {
            var x = await _iciciUpiService.BalanceInquiry();
            return Ok(x);
        }
         [HttpPost]
        [Route("MiniStatement")]
        public async Task<IActionResult> AddMiniStatement()
        {
            var x = await _iciciUpiService.MiniStatement();
            return Ok(x);
        }
         [HttpPost]
        [Route("ChangeMpin")]
        public async Task<IActionResult> AddChangeMpin()
        {
            var x = await _iciciUpiService.ChangeMpin();
            return Ok(x);
        }
         [HttpPost]
        [Route("PayToMerchantVpa")]
        public async Task<IActionResult> AddPayToMerchantVpa()
        {
            var x = await _iciciUpiService.PayToMerchantVpa();
            return Ok(x);
        }
         [HttpPost]
        [Route("TransactionsPull")]
        public async Task<IActionResult> AddTransactionsPull()
        {
            var x = await _iciciUpiService.TransactionsPull();
            return Ok(x);
        }
         [HttpPost]
        [Route("MerchantStoreAccountDetails")]
        public async Task<IActionResult> AddMerchantStoreAccountDetails()
        {
            var x = await _iciciUpiService.MerchantStoreAccountDetails();
            return Ok(x);
        }
         [HttpPost]
        [Route("MerchantCollectRequest")]
        public async Task<IActionResult> AddMerchantCollectRequest()
        {
            var x = await _iciciUpiService.MerchantCollectRequest();
            return Ok(x);
        }
         [HttpPost]
        [Route("MerchantRefundRequest")]
        public async Task<IActionResult> AddMerchantRefundRequest()
        {
            var x = await _iciciUpiService.MerchantRefundRequest();
            return Ok(x);
        }
         [HttpPost]
        [Route("ManageVerifiedAddresses")]
        public async Task<IActionResult> AddManageVerifiedAddresses()
        {
            var x = await _iciciUpiService.ManageVerifiedAddresses();
            return Ok(x);
        }
         [HttpPost]
        [Route("GetAutoCreatedVpa")]
        public async Task<IActionResult> AddGetAutoCreatedVpa()
        {
            var x = await _iciciUpiService.GetAutoCreatedVpa();
            return Ok(x);
        }
         [HttpPost]
        [Route("DeviceBinding")]
        public async Task<IActionResult> AddDeviceBinding()
        {
            var x = await _iciciUpiService.DeviceBinding();
            return Ok(x);
        }
         [HttpPost]
        [Route("ReclaimVpa")]
        public async Task<IActionResult> AddReclaimVpa()
        {
            var x = await _iciciUpiService.ReclaimVpa();
            return Ok(x);
        }
         [HttpPost]
        [Route("GetVpaDetails")]
        public async Task<IActionResult> AddGetVpaDetails()
        {
            var x = await _iciciUpiService.GetVpaDetails();
            return Ok(x);
        }
         [HttpPost]
        [Route("GetTransactionDetails")]
        public async Task<IActionResult> AddGetTransactionDetails()
        {
            var x = await _iciciUpiService.GetTransactionDetails();
            return Ok(x);
        }
         [HttpPost]
        [Route("GetTransactionHistory")]
        public async Task<IActionResult> AddGetTransactionHistory()
        {
            var x = await _iciciUpiService.GetTransactionHistory();
            return Ok(x);
        }
         [HttpPost]
        [Route("BlockedUnblockedVpa")]
        public async Task<IActionResult> AddBlockedUnblockedVpa()
        {
            var x = await _iciciUpiService.BlockedUnblockedVpa();
            return Ok(x);
        }
         [HttpPost]
        [Route("BlockedVpaList")]
        public async Task<IActionResult> AddBlockedVpaList()
        {
            var x = await _iciciUpiService.BlockedVpaList();
            return Ok(x);
        }
         [HttpPost]
        [Route("GetComplaintReasonCodes")]
        public async Task<IActionResult> AddGetComplaintReasonCodes()
        {
            var x = await _iciciUpiService.GetComplaintReasonCodes();
            return Ok(x);
        }
         [HttpPost]
        [Route("RaiseTransactionComplaint")]
        public async Task<IActionResult> AddRaiseTransactionComplaint()
        {
            var x = await _iciciUpiService.RaiseTransactionComplaint();
            return Ok(x);
        }
         [HttpPost]
        [Route("GetComplaintList")]
        public async Task<IActionResult> AddGetComplaintList()
        {
            var x = await _iciciUpiService.GetComplaintList();
            return Ok(x);
        }
         [HttpPost]
        [Route("CheckTransactionComplaintDisputeStatus")]
        public async Task<IActionResult> AddCheckTransactionComplaintDisputeStatus()
        {
            var x = await _iciciUpiService.CheckTransactionComplaintDisputeStatus();
            return Ok(x);
        }
         [HttpPost]
        [Route("RequestDispute")]
        public async Task<IActionResult> AddRequestDispute()
        {
            var x = await _iciciUpiService.RequestDispute();
            return Ok(x);
        }
         [HttpPost]
        [Route("GetPendingMandates")]
        public async Task<IActionResult> AddGetPendingMandates()
        {
            var x = await _iciciUpiService.GetPendingMandates();
            return Ok(x);
        }
         [HttpPost]
        [Route("ApproveRejectPendingMandates")]
        public async Task<IActionResult> AddApproveRejectPendingMandates()
        {
            var x = await _iciciUpiService.ApproveRejectPendingMandates();
            return Ok(x);
        }
         [HttpPost]
        [Route("GetAllMandates")]
        public async Task<IActionResult> AddGetAllMandates()
        {
            var x = await _iciciUpiService.GetAllMandates();
            return Ok(x);
        }
         [HttpPost]
        [Route("MandateHistory")]
        public async Task<IActionResult> AddMandateHistory()
        {
            var x = await _iciciUpiService.MandateHistory();
            return Ok(x);
        }
         [HttpPost]
        [Route("InitiateMandateCollect")]
        public async Task<IActionResult> AddInitiateMandateCollect()
        {
            var x = await _iciciUpiService.InitiateMandateCollect();
            return Ok(x);
        }
         [HttpPost]
        [Route("GetUpiNumberStatus")]
        public async Task<IActionResult> AddGetUpiNumberStatus()
        {
            var x = await _iciciUpiService.GetUpiNumberStatus();
            return Ok(x);
        }
         [HttpPost]
        [Route("ManangeUpiNumber")]
        public async Task<IActionResult> AddManangeUpiNumber()
        {
            var x = await _iciciUpiService.ManangeUpiNumber();
            return Ok(x);
        }
         [HttpPost]
        [Route("ListUpiNumber")]
        public async Task<IActionResult> AddListUpiNumber()
        {
            var x = await _iciciUpiService.ListUpiNumber();
            return Ok(x);
        }
    }
}
