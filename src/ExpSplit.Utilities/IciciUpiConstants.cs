namespace ExpSplit.Utilities
{
    public static class IciciUpiConstants
    {
        /// <summary>
        /// Nested class so callers write IciciUpiConstants.EndPoints.X. The constants are listed
        /// alphabetically rather than grouped by feature.
        /// </summary>
        public static class EndPoints
        {
            /// <summary>
            /// Account and address queries: BalanceEnquiry, BlockedVpaList and BlockUnblockVPA,
            /// with ChangeMPIN and ChangePrimaryAccount following.
            /// </summary>
            public const string V1BalanceEnquiry = "/v1/BalanceEnquiry";
            public const string V1BlockedVpaList = "/v1/BlockedVpaList";
            public const string V1BlockUnblockVPA = "/v1/BlockUnblockVPA";
            public const string V1ChangeMPIN = "/v1/ChangeMPIN";
            public const string V1ChangePrimaryAccount = "/v1/ChangePrimaryAccount";
            public const string V1CheckTransactionDisputeStatus = "/v1/CheckTransactionDisputeStatus";
            /// <summary>
            /// CollectAuth and CollectRequest sit beside CommonPayRequest. The merchant and plain
            /// pay variants appear further down under their own names.
            /// </summary>
            public const string V1CollectAuth = "/v1/CollectAuth";
            public const string V1CollectRequest = "/v1/CollectRequest";
            public const string V1CommonPayRequest = "/v1/CommonPayRequest";
            public const string V1DeregisterProfile = "/v1/DeregisterProfile";
            public const string V1DeviceBinding = "/v1/DeviceBinding";
            public const string V1GenerateOTP = "/v1/GenerateOTP";
            /// <summary>
            /// Mandate operations are spread through the list: GetAllMandates, GetPendingMandates,
            /// InitiatemandateCollect, ManageMandate, MandateHistory and Rejectpendingmandates.
            /// </summary>
            public const string V1GetAllMandates = "/v1/GetAllMandates";
            public const string V1GetAutoCreatedVPA = "/v1/GetAutoCreatedVPA";
            public const string V1GetComplaintList = "/v1/GetComplaintList";
            public const string V1GetComplaintReasonCode = "/v1/GetComplaintReasonCode";
            public const string V1GetPendingMandates = "/v1/GetPendingMandates";
            public const string V1GetPendingRequest = "/v1/GetPendingRequest";
            public const string V1GetProfileDetails = "/v1/GetProfileDetails";
            public const string V1GetProfileID = "/v1/GetProfileID";
            /// <summary>
            /// GetToken is a path like the others. Nothing here says when it must be called.
            /// </summary>
            public const string V1GetToken = "/v1/GetToken";
            public const string V1GetTransactionDetails = "/v1/GetTransactionDetails";
            public const string V1GetTransactionHistory = "/v1/GetTransactionHistory";
            public const string V1GetUpiNumberStatus = "/v1/GetUpiNumberStatus";
            public const string V1GetVPADetails = "/v1/GetVPADetails";
            public const string V1InitiatemandateCollect = "/v1/InitiatemandateCollect";
            public const string V1ListAccountProvider = "/v1/ListAccountProvider";
            public const string V1ListAccounts = "/v1/ListAccounts";
            public const string V1ListCustomerAccounts = "/v1/ListCustomerAccounts";
            /// <summary>
            /// ListKey, ListPsp and ListPspKeys are separate paths.
            /// </summary>
            public const string V1ListKey = "/v1/ListKey";
            public const string V1ListPsp = "/v1/ListPsp";
            public const string V1ListPspKeys = "/v1/ListPspKeys";
            public const string V1ListUpiNumber = "/v1/ListUpiNumber";
            public const string V1ListVerifiedAddressesEntries = "/v1/ListVerifiedAddressesEntries";
            public const string V1ListVirtualAddresses = "/v1/ListVirtualAddresses";
            public const string V1ManageMandate = "/v1/ManageMandate";
            public const string V1ManageUpiNumber = "/v1/ManageUpiNumber";
            public const string V1ManageVerifiedAddresses = "/v1/ManageVerifiedAddresses";
            public const string V1MandateHistory = "/v1/MandateHistory";
            /// <summary>
            /// Merchant-side operations: collect, refund and storing account details.
            /// </summary>
            public const string V1MerchantCollectRequest = "/v1/MerchantCollectRequest";
            public const string V1MerchantRefundRequest = "/v1/MerchantRefundRequest";
            public const string V1MerchantStoreAccountDetails = "/v1/MerchantStoreAccountDetails";
            public const string V1MiniStatement = "/v1/MiniStatement";
            public const string V1PayMerchantRequest = "/v1/PayMerchantRequest";
            /// <summary>
            /// PayRequest, PayRequestGlobal and PayToContact are three distinct operations with
            /// their own paths.
            /// </summary>
            public const string V1PayRequest = "/v1/PayRequest";
            public const string V1PayRequestGlobal = "/v1/PayRequestGlobal";
            public const string V1PayToContact = "/v1/PayToContact";
            public const string V1PullSMSRequest = "/v1/PullSMSRequest";
            public const string V1RaiseTransactionComplaint = "/v1/RaiseTransactionComplaint";
            public const string V1ReclaimVPA = "/v1/ReclaimVPA";
            /// <summary>
            /// Registration and device upkeep: RegisterMobileNumber, UpdateDevice and UpdateMobile.
            /// DeviceBinding and DeregisterProfile appear earlier in the list.
            /// </summary>
            public const string V1RegisterMobileNumber = "/v1/RegisterMobileNumber";
            public const string V1Rejectpendingmandates = "/v1/Rejectpendingmandates";
            public const string V1RequestDispute = "/v1/RequestDispute";
            public const string V1StoreAccountDetails = "/v1/StoreAccountDetails";
            public const string V1TransactionsPull = "/v1/TransactionsPull";
            public const string V1TransactionStatus = "/v1/TransactionStatus";
            public const string V1UpdateDevice = "/v1/UpdateDevice";
            public const string V1UpdateMobile = "/v1/UpdateMobile";
            /// <summary>
            /// ValidateAddress and VirtualAddressAvailability both take an address.
            /// VirtualAddressAvailability has its own request model.
            /// </summary>
            public const string V1ValidateAddress = "/v1/ValidateAddress";
            public const string V1VirtualAddressAvailability = "/v1/VirtualAddressAvailability";
        }
    }
}
