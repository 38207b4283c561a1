/*
 * Checks the string fields of request models before they go any further, using only presence and
 * character-length rules, with no format, digit or numeric test. Each public method takes one
 * request model and runs a fixed sequence of private field checks. It returns the first failing
 * ValidationResponse it meets, so the order of calls decides which message a caller sees when
 * several fields are bad. Every private check follows one pattern: a null, empty or
 * whitespace-only value fails only when the field is mandatory, and a non-blank value fails when
 * its Length breaks a maximum or an exact length. The class keeps no fields, so calls do not
 * affect one another.
 */
using ExpSplit.Utilities.IciciUpiModel.Requests;

namespace ExpSplit.Utilities.IciciUpiModel
{
    /// <summary>
    /// Static holder with two layers. Private per-field checks each take a string plus an
    /// isMandatory flag that defaults to true. Public per-request methods pick which fields to
    /// check, whether each is mandatory, and in what order. Outside code sees only the public
    /// methods, so a limit changed in a private check applies to every request that calls it. The
    /// result is always a new ValidationResponse: IsValid false with a message key on the first
    /// failure, or IsValid true with Message left unset.
    /// </summary>
    public static class ValidatorHelper
    {
        #region Basic Validation

        /// <summary>
        /// Allows at most 10 characters and is mandatory by default. PayToContact calls it with the
        /// default. Length counts every UTF-16 char with no trimming, so " abc " counts as 5. A
        /// 10-character value such as "abcdefghij" passes. An 11-character value returns
        /// sourceLength. A value of only spaces counts as blank, so it returns sourceEmpty here.
        /// </summary>
        private static ValidationResponse ValidateSource(string source, bool isMandatory = true)
        {
            // `&` on two bools evaluates both sides and is true only when the value is blank and
            // the field is mandatory. A blank value with isMandatory false skips this branch. It
            // also skips the next one, whose first test is false for blank input, and so falls
            // through to the valid result.
            if (string.IsNullOrWhiteSpace(source) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "sourceEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(source) && source.Length > 10)
            {
                return new ValidationResponse { IsValid = false, Message = "sourceLength" };
            }

            // Reached in two cases: a blank optional value, or a non-blank value within the limit.
            // Only IsValid is set here; Message keeps whatever default ValidationResponse gives
            // it.
            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly 10 characters when a value is present and is mandatory by default, as
        /// PayToContact uses it. "9876543210" passes. "98765 43210" is 11 characters because the
        /// inner space counts, so it returns sourceMobileLength. No check is made that the
        /// characters are digits, so "abcdefghij" also passes.
        /// </summary>
        private static ValidationResponse ValidateSourceMobile(string sourceMobile, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(sourceMobile) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "sourceMobileEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(sourceMobile) && sourceMobile.Length != 10)
            {
                return new ValidationResponse { IsValid = false, Message = "sourceMobileLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly one character when present. Its only caller, ListUpiNumber, passes
        /// false, so a null or blank status is accepted. "A" passes, while "AB" returns
        /// statusLength. For a non-blank value, `!= 1` rejects only lengths of 2 or more, because a
        /// non-blank string always has at least one character.
        /// </summary>
        private static ValidationResponse ValidateStatus(string status, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(status) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "statusEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(status) && status.Length != 1)
            {
                return new ValidationResponse { IsValid = false, Message = "statusLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly one character and is mandatory by default. ManangeUpiNumber calls it
        /// last, with the default, so a blank reqStatus there is reported as reqStatusEmpty only
        /// after every earlier field has passed. "Y" passes, "YES" returns reqStatusLength.
        /// </summary>
        private static ValidationResponse ValidateReqStatus(string reqStatus, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(reqStatus) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "reqStatusEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(reqStatus) && reqStatus.Length != 1)
            {
                return new ValidationResponse { IsValid = false, Message = "reqStatusLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 255 characters. ManangeUpiNumber passes false, so the field may be left
        /// blank. When it is present, a 256-character value returns previousVpaLength. There is no
        /// check of content such as a separator character; only Length is tested.
        /// </summary>
        private static ValidationResponse ValidatePreviousVpa(string previousVpa, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(previousVpa) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "previousVpaEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(previousVpa) && previousVpa.Length > 255)
            {
                return new ValidationResponse { IsValid = false, Message = "previousVpaLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows at most one character. For non-blank input, `&gt; 1` gives the same outcome as an
        /// exact length of one, since a non-blank string has Length of at least 1.
        /// GetUpiNumberStatus and ManangeUpiNumber both pass false, so blank is accepted and "YN"
        /// returns userConsentLength.
        /// </summary>
        private static ValidationResponse ValidateUserConsent(string userConsent, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(userConsent) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "userConsentEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(userConsent) && userConsent.Length > 1)
            {
                return new ValidationResponse { IsValid = false, Message = "userConsentLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 10 characters. GetUpiNumberStatus, its caller, passes false, so the type
        /// may be absent. A 10-character value passes and an 11-character value returns typeLength.
        /// Leading or trailing spaces count toward the limit, since the value is not trimmed.
        /// </summary>
        private static ValidationResponse ValidateType(string type, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(type) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "typeEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(type) && type.Length > 10)
            {
                return new ValidationResponse { IsValid = false, Message = "typeLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 16 characters. GetUpiNumberStatus passes false, while ManangeUpiNumber uses
        /// the mandatory default, so the same field is optional in one request and required in the
        /// other. "1234567890123456" (16) passes, and a 17-character value returns upiNumberLength.
        /// </summary>
        private static ValidationResponse ValidateUpiNumber(string upiNumber, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(upiNumber) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "upiNumberEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(upiNumber) && upiNumber.Length > 16)
            {
                return new ValidationResponse { IsValid = false, Message = "upiNumberLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 10 characters. GetAllMandates calls it last, with false, so a blank mode is
        /// accepted and any length error here is reported only after the mandatory profile and
        /// address checks have passed.
        /// </summary>
        private static ValidationResponse ValidateMandateMode(string mandateMode, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(mandateMode) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "mandateModeEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(mandateMode) && mandateMode.Length > 10)
            {
                return new ValidationResponse { IsValid = false, Message = "mandateModeLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 10 characters and is mandatory in RequestDispute, which checks it after
        /// AdjReasonCode. Only Length is tested, so "12345.6789" (10) passes, "-1" passes and "abc"
        /// passes. "123456.7890" (11) fails.
        /// </summary>
        private static ValidationResponse ValidateAdjAmount(string adjAmount, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(adjAmount) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "AdjAmountEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(adjAmount) && adjAmount.Length > 10)
            {
                return new ValidationResponse { IsValid = false, Message = "adjAmountLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 5 characters and is mandatory by default, as RequestDispute calls it.
        /// "ABCDE" passes, "ABCDEF" returns AdjReasonCodeLength. Because RequestDispute checks it
        /// after AdjFlag, a request with both fields too long reports only the AdjFlag failure.
        /// </summary>
        private static ValidationResponse ValidateAdjReasonCode(string adjReasonCode, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(adjReasonCode) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "AdjReasonCodeEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(adjReasonCode) && adjReasonCode.Length > 5)
            {
                return new ValidationResponse { IsValid = false, Message = "AdjReasonCodeLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 5 characters and is mandatory by default. RequestDispute calls it after
        /// OriSeqNo and before AdjReasonCode, so a blank or over-long flag stops validation before
        /// the reason code and amount are looked at.
        /// </summary>
        private static ValidationResponse ValidateAdjFlag(string adjFlag, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(adjFlag) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "adjRefIdEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(adjFlag) && adjFlag.Length > 5)
            {
                return new ValidationResponse { IsValid = false, Message = "adjRefIdLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 30 characters and is mandatory by default. RequestDispute checks it right
        /// after OrgId, so it is the second field a dispute request must get right. A 30-character
        /// reference passes and a 31-character one returns adjRefIdLength.
        /// </summary>
        private static ValidationResponse ValidateAdjRefId(string adjRefId, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(adjRefId) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "adjRefIdEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(adjRefId) && adjRefId.Length > 30)
            {
                return new ValidationResponse { IsValid = false, Message = "adjRefIdLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly 6 characters when present and is mandatory by default. It is the first
        /// check in RequestDispute, which has no mobile, device, sequence or channel checks, so
        /// "12345" returns orgIdLength before anything else in the request is examined.
        /// </summary>
        private static ValidationResponse ValidateOrgId(string orgId, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(orgId) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "orgIdEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(orgId) && orgId.Length != 6)
            {
                return new ValidationResponse { IsValid = false, Message = "orgIdLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 20 characters. CheckTransactionComplaintDisputeStatus calls it last, with
        /// false, so a blank history passes and only a value longer than 20 characters fails.
        /// </summary>
        private static ValidationResponse ValidateHistory(string history, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(history) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "historyEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(history) && history.Length > 20)
            {
                return new ValidationResponse { IsValid = false, Message = "categoryLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 20 characters and is mandatory by default.
        /// CheckTransactionComplaintDisputeStatus calls it after OriSeqNo, so a blank category
        /// returns categoryEmpty only if the original sequence number was acceptable.
        /// </summary>
        private static ValidationResponse ValidateCategory(string category, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(category) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "categoryEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(category) && category.Length > 20)
            {
                return new ValidationResponse { IsValid = false, Message = "categoryLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 100 characters. Both callers, RaiseTransactionComplaint and RequestDispute,
        /// pass false and check it last, so a blank remark never fails. A 101-character remark
        /// returns remarkLength only after every other field of the request has passed.
        /// </summary>
        private static ValidationResponse ValidateRemark(string remark, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(remark) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "remarkEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(remark) && remark.Length > 100)
            {
                return new ValidationResponse { IsValid = false, Message = "remarkLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 255 characters and is mandatory by default. BlockedUnblockedVpa checks it
        /// after Vpa, so both fields must be present. Only Length is tested; "Y" and a
        /// 255-character string both pass.
        /// </summary>
        private static ValidationResponse ValidateBlockVpa(string blockVpa, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(blockVpa) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "blockVpaEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(blockVpa) && blockVpa.Length > 255)
            {
                return new ValidationResponse { IsValid = false, Message = "blockVpaLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows at most 2 characters and is mandatory in GetTransactionHistory. The test is on
        /// Length, not on numeric value, so "99" passes and "100" returns OffsetLength. "-5" and
        /// "ab" also pass, because no parsing is done.
        /// </summary>
        private static ValidationResponse ValidateOffset(string offset, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(offset) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "OffsetEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(offset) && offset.Length > 2)
            {
                return new ValidationResponse { IsValid = false, Message = "OffsetLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows at most 2 characters. GetTransactionHistory passes false, so the limit may be
        /// omitted while Offset, checked after it, may not. "50" passes and "500" returns
        /// limitLength; no numeric range is enforced.
        /// </summary>
        private static ValidationResponse ValidateLimit(string limit, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(limit) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "limitEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(limit) && limit.Length > 2)
            {
                return new ValidationResponse { IsValid = false, Message = "limitLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly 8 characters and is mandatory in GetTransactionHistory, which checks it
        /// after StartTime. Only Length is tested, so any 8-character string such as "abcdefgh"
        /// passes. No ordering against StartTime is made.
        /// </summary>
        private static ValidationResponse ValidateEndTime(string endTime, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(endTime) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "endTimeEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(endTime) && endTime.Length != 8)
            {
                return new ValidationResponse { IsValid = false, Message = "endTimeLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly 8 characters and is mandatory by default. A 7- or 9-character value
        /// returns startTimeLength. GetTransactionHistory checks it before EndTime, so when both
        /// are wrong only the start-time message is returned.
        /// </summary>
        private static ValidationResponse ValidateStartTime(string startTime, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(startTime) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "startTimeEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(startTime) && startTime.Length != 8)
            {
                return new ValidationResponse { IsValid = false, Message = "startTimeLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 255 characters and is mandatory by default. PullSmsRequest calls it last,
        /// after ChannelIdentifier. A 255-character text passes and 256 characters returns
        /// messageTextLength, counted in UTF-16 chars rather than bytes.
        /// </summary>
        private static ValidationResponse ValidateMessageText(string messageText, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(messageText) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "messageTextEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(messageText) && messageText.Length > 255)
            {
                return new ValidationResponse { IsValid = false, Message = "messageTextLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 20 characters and is mandatory by default. PullSmsRequest checks it right
        /// after the mobile number; that request has no device, sequence or channel-code checks, so
        /// this is its second gate.
        /// </summary>
        private static ValidationResponse ValidateChannelIdentifier(string channelIdentifier, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(channelIdentifier) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "channelIdentifierEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(channelIdentifier) && channelIdentifier.Length > 20)
            {
                return new ValidationResponse { IsValid = false, Message = "channelIdentifierLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        private static ValidationResponse ValidateVpaList(string vpaList, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(vpaList) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "vpaListEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(vpaList) && vpaList.Length > 200)
            {
                return new ValidationResponse { IsValid = false, Message = "vpaListLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 100 characters and is mandatory by default. DeviceBinding checks it last,
        /// after the four common header fields, so a blank customer id is reported only when
        /// mobile, device, sequence number and channel code are acceptable.
        /// </summary>
        private static ValidationResponse ValidateChannelCustomerId(string channelCustomerId, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(channelCustomerId) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "channelCustomerIdEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(channelCustomerId) && channelCustomerId.Length > 100)
            {
                return new ValidationResponse { IsValid = false, Message = "channelCustomerIdLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 100 characters and is mandatory by default. ManageVerifiedAddresses checks
        /// it last. Only Length is tested, so any non-blank string of up to 100 characters passes
        /// even if it is not a well-formed address.
        /// </summary>
        private static ValidationResponse ValidateUrl(string url, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(url) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "urlEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(url) && url.Length > 100)
            {
                return new ValidationResponse { IsValid = false, Message = "urlLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 100 characters and is mandatory by default. ManageVerifiedAddresses checks
        /// it after Operation and before Url. A 100-character name passes, and 101 returns
        /// merchantNameLength.
        /// </summary>
        private static ValidationResponse ValidateMerchantName(string merchantName, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(merchantName) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "merchantNameEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(merchantName) && merchantName.Length > 100)
            {
                return new ValidationResponse { IsValid = false, Message = "merchantNameLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 10 characters and is mandatory by default. Both ManageVerifiedAddresses and
        /// ManangeUpiNumber call it with the default, so changing the limit here affects both
        /// requests. No list of allowed operation words is checked; any string up to 10 characters
        /// passes.
        /// </summary>
        private static ValidationResponse ValidateOperation(string operation, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(operation) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "operationEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(operation) && operation.Length > 10)
            {
                return new ValidationResponse { IsValid = false, Message = "operationLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 255 characters. MerchantCollectRequest passes false, so the field may be
        /// blank. It is the second-last check there, so an over-long tier is reported only after
        /// every earlier field has passed.
        /// </summary>
        private static ValidationResponse ValidateTier(string tier, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(tier) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "tierEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(tier) && tier.Length > 255)
            {
                return new ValidationResponse { IsValid = false, Message = "tierLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 255 characters. MerchantCollectRequest passes false, so a blank value is
        /// accepted, and a 256-character value returns regIdNoLength.
        /// </summary>
        private static ValidationResponse ValidateRegIdNo(string regIdNo, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(regIdNo) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "regIdNoEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(regIdNo) && regIdNo.Length > 255)
            {
                return new ValidationResponse { IsValid = false, Message = "regIdNoLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly 11 characters when present. MerchantCollectRequest passes false, so it
        /// may be blank. Only Length is tested: "ABCD0123456" passes, and so does any other
        /// 11-character string. "ABCD012345" (10) returns payerIfscLength.
        /// </summary>
        private static ValidationResponse ValidatePayerIfsc(string PayerIfsc, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(PayerIfsc) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "payerIfscEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(PayerIfsc) && PayerIfsc.Length != 11)
            {
                return new ValidationResponse { IsValid = false, Message = "payerIfscLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 512 characters, the widest text limit in this class apart from the
        /// 1024-character secret fields. MerchantCollectRequest passes false, so the account may be
        /// absent. A 513-character value returns payerAccountLength.
        /// </summary>
        private static ValidationResponse ValidatePayerAccount(string payerAccount, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(payerAccount) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "payerAccountEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(payerAccount) && payerAccount.Length > 512)
            {
                return new ValidationResponse { IsValid = false, Message = "payerAccountLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly one character when present. MerchantCollectRequest passes false and
        /// checks it just before PayerAccount. "Y" passes and "YES" returns
        /// validatePayerAccountLength.
        /// </summary>
        private static ValidationResponse ValidateValidatePayerAccount(string validatePayerAccount, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(validatePayerAccount) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "validatePayerAccountEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(validatePayerAccount) && validatePayerAccount.Length != 1)
            {
                return new ValidationResponse { IsValid = false, Message = "validatePayerAccountLength" };
            }

            return new ValidationResponse { IsValid = true };
        }

        /// <summary>
        /// Allows up to 20 characters and is mandatory by default. MerchantStoreAccountDetails
        /// calls it with the default, while the Brand, Legal and Franchise checks around it are
        /// optional, so this field is the one merchant descriptor that cannot be left blank at that
        /// point.
        /// </summary>
        private static ValidationResponse ValidateOwnershipType(string ownershipType, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(ownershipType) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "ownershipTypeEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(ownershipType) && ownershipType.Length > 20)
            {
                return new ValidationResponse { IsValid = false, Message = "ownershipTypeLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly one character when present. MerchantStoreAccountDetails passes false,
        /// so the flag may be omitted. "N" passes, while "NO" returns allowPaymentFromOdLength.
        /// </summary>
        private static ValidationResponse ValidateAllowPaymentFromOd(string allowPaymentFromOd, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(allowPaymentFromOd) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "allowPaymentFromOdEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(allowPaymentFromOd) && allowPaymentFromOd.Length != 1)
            {
                return new ValidationResponse { IsValid = false, Message = "allowPaymentFromOdLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 20 characters. MerchantStoreAccountDetails passes false, so a blank
        /// franchise is accepted. A 21-character value returns franchiseLength.
        /// </summary>
        private static ValidationResponse ValidateFranchise(string franchise, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(franchise) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "franchiseEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(franchise) && franchise.Length > 20)
            {
                return new ValidationResponse { IsValid = false, Message = "franchiseLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 20 characters. MerchantStoreAccountDetails passes false and checks it after
        /// Brand. A blank value passes; a 21-character value returns legalLength.
        /// </summary>
        private static ValidationResponse ValidateLegal(string legal, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(legal) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "legalEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(legal) && legal.Length > 20)
            {
                return new ValidationResponse { IsValid = false, Message = "legalLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 20 characters. MerchantStoreAccountDetails passes false, so it may be
        /// blank. It runs after Mtid, so a blank Mtid is reported before any brand length problem.
        /// </summary>
        private static ValidationResponse ValidateBrand(string brand, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(brand) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "brandEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(brand) && brand.Length > 20)
            {
                return new ValidationResponse { IsValid = false, Message = "brandLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 20 characters and is mandatory by default. MerchantStoreAccountDetails
        /// checks Mid, Msid and then this field in that order, so all three identifiers must be
        /// present.
        /// </summary>
        private static ValidationResponse ValidateMtid(string mtid, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(mtid) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "mtidEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(mtid) && mtid.Length > 20)
            {
                return new ValidationResponse { IsValid = false, Message = "mtidLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 15 characters, five fewer than Mid and Mtid, and is mandatory by default. A
        /// 15-character value passes; a 16-character value returns msidLength even though it would
        /// fit the 20-character limit of the neighbouring identifiers.
        /// </summary>
        private static ValidationResponse ValidateMsid(string msid, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(msid) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "msidEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(msid) && msid.Length > 15)
            {
                return new ValidationResponse { IsValid = false, Message = "msidLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 20 characters and is mandatory by default. It is the first of the three
        /// merchant identifier checks in MerchantStoreAccountDetails, run right after Name.
        /// </summary>
        private static ValidationResponse ValidateMid(string mid, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(mid) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "midEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(mid) && mid.Length > 20)
            {
                return new ValidationResponse { IsValid = false, Message = "midLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly 14 characters and is mandatory by default. TransactionsPull checks it
        /// last. Any 14-character string passes, for example "abcdefghijklmn", because there is no
        /// parsing. There is no comparison with FromTimestamp.
        /// </summary>
        private static ValidationResponse ValidateToTimestamp(string toTimestamp, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(toTimestamp) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "toTimestampEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(toTimestamp) && toTimestamp.Length != 14)
            {
                return new ValidationResponse { IsValid = false, Message = "toTimestampLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly 14 characters and is mandatory by default. TransactionsPull checks it
        /// before ToTimestamp, so a 13-character start returns fromTimestampLength and the end
        /// value is never looked at.
        /// </summary>
        private static ValidationResponse ValidateFromTimestamp(string fromTimestamp, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(fromTimestamp) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "fromTimestampEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(fromTimestamp) && fromTimestamp.Length != 14)
            {
                return new ValidationResponse { IsValid = false, Message = "fromTimestampLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 255 characters and is mandatory by default. TransactionsPull and
        /// BlockedUnblockedVpa both call it. In BlockedUnblockedVpa it runs before BlockVpa, so a
        /// blank Vpa there is reported first.
        /// </summary>
        private static ValidationResponse ValidateVpa(string vpa, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(vpa) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "vpaEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(vpa) && vpa.Length > 255)
            {
                return new ValidationResponse { IsValid = false, Message = "vpaLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 14 characters. PayToMerchantVpa and MerchantCollectRequest both pass false
        /// and check it last. "12345678901234" passes; a 15-character value returns gstLength.
        /// </summary>
        private static ValidationResponse ValidateGst(string gst, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(gst) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "gstEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(gst) && gst.Length > 14)
            {
                return new ValidationResponse { IsValid = false, Message = "gstLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 100 characters. PayToMerchantVpa passes false, so a blank query passes. A
        /// 101-character value returns qrQueryLength.
        /// </summary>
        private static ValidationResponse ValidateQrQuery(string qrQuery, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(qrQuery) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "qrQueryEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(qrQuery) && qrQuery.Length > 100)
            {
                return new ValidationResponse { IsValid = false, Message = "qrQueryLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 1024 characters, room for an encoded value rather than a short PIN, and is
        /// mandatory by default. ChangeMpin checks it after OldMpin. No comparison between old and
        /// new values is made here.
        /// </summary>
        private static ValidationResponse ValidateNewMpin(string newMpin, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(newMpin) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "newMpinEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(newMpin) && newMpin.Length > 1024)
            {
                return new ValidationResponse { IsValid = false, Message = "newMpinLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 1024 characters and is mandatory by default. ChangeMpin calls it before
        /// NewMpin, so a blank old value returns oldMpinEmpty even if the new value is also blank.
        /// </summary>
        private static ValidationResponse ValidateOldMpin(string oldMpin, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(oldMpin) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "oldMpinEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(oldMpin) && oldMpin.Length > 1024)
            {
                return new ValidationResponse { IsValid = false, Message = "oldMpinLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly 8 characters and is mandatory by default. MiniStatement checks it last.
        /// "12345678" passes and "1234567" returns toDateLength. There is no ordering check against
        /// FromDate.
        /// </summary>
        private static ValidationResponse ValidateToDate(string toDate, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(toDate) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "toDateEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(toDate) && toDate.Length != 8)
            {
                return new ValidationResponse { IsValid = false, Message = "toDateLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly 8 characters and is mandatory by default. Note the different widths in
        /// this class: StartDate and EndDate need 10 characters, timestamps need 14, while this
        /// pair needs 8.
        /// </summary>
        private static ValidationResponse ValidateFromDate(string fromDate, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(fromDate) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "fromDateEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(fromDate) && fromDate.Length != 8)
            {
                return new ValidationResponse { IsValid = false, Message = "fromDateLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 20 characters. BalanceInquiry passes false and checks it last, so a blank
        /// value passes and a 21-character value returns showStatusLength.
        /// </summary>
        private static ValidationResponse ValidateShowStatus(string showStatus, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(showStatus) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "showStatusEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(showStatus) && showStatus.Length > 20)
            {
                return new ValidationResponse { IsValid = false, Message = "showStatusLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 255 characters. TransactionStatus passes false.
        /// ApproveRejectPendingMandates, MandateHistory and InitiateMandateCollect use the
        /// mandatory default, so whether a blank value fails depends on which request carries it.
        /// </summary>
        private static ValidationResponse ValidateUmn(string umn, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(umn) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "umnEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(umn) && umn.Length > 255)
            {
                return new ValidationResponse { IsValid = false, Message = "umnLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly one character when present. TransactionStatus passes false, so blank is
        /// accepted. "Y" passes and "YN" returns mandateTxnFlagLength.
        /// </summary>
        private static ValidationResponse ValidateMandateTxnFlag(string mandateTxnFlag, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(mandateTxnFlag) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "mandateTxnFlagEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(mandateTxnFlag) && mandateTxnFlag.Length != 1)
            {
                return new ValidationResponse { IsValid = false, Message = "mandateTxnFlagLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 255 characters, unlike SeqNo, which must be exactly 35. So a value that
        /// fails SeqNo can still pass here. Every caller shown (TransactionStatus,
        /// MerchantRefundRequest, RaiseTransactionComplaint, CheckTransactionComplaintDisputeStatus
        /// and RequestDispute) uses the mandatory default.
        /// </summary>
        private static ValidationResponse ValidateOriSeqNo(string oriSeqNo, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(oriSeqNo) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "oriSeqNoEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(oriSeqNo) && oriSeqNo.Length > 255)
            {
                return new ValidationResponse { IsValid = false, Message = "oriSeqNoLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows at most 4 characters. ApproveRejectPendingCollectRequest passes false and checks
        /// it last. "9999" passes and "10000" returns blockDaysLength. Only Length is tested, so
        /// "abcd" also passes.
        /// </summary>
        private static ValidationResponse ValidateBlockDays(string blockDays, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(blockDays) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "blockDaysEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(blockDays) && blockDays.Length > 4)
            {
                return new ValidationResponse { IsValid = false, Message = "blockDaysLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 25 characters and is mandatory by default.
        /// ApproveRejectPendingCollectRequest checks it after PayerAmount and before Action.
        /// </summary>
        private static ValidationResponse ValidateUpiTranlogId(string upiTranlogId, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(upiTranlogId) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "upiTranlogIdEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(upiTranlogId) && upiTranlogId.Length > 25)
            {
                return new ValidationResponse { IsValid = false, Message = "upiTranlogIdLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 10 characters and is mandatory by default. Only Length is tested:
        /// "1234567.89" passes, "12345678.90" (11) returns payerAmountLength. Note that the general
        /// Amount check allows 14.
        /// </summary>
        private static ValidationResponse ValidatePayerAmount(string payerAmount, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(payerAmount) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "payerAmountEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(payerAmount) && payerAmount.Length > 10)
            {
                return new ValidationResponse { IsValid = false, Message = "payerAmountLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly one character and is mandatory by default. GetPendingRequest checks it
        /// last, so a blank consent returns payerConsentEmpty only when the earlier fields pass.
        /// </summary>
        private static ValidationResponse ValidatePayerConsent(string payerConsent, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(payerConsent) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "payerConsentEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(payerConsent) && payerConsent.Length != 1)
            {
                return new ValidationResponse { IsValid = false, Message = "payerConsentLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly 8 characters when present. CommonPayRequest uses the mandatory default;
        /// PayToMerchantVpa and MerchantCollectRequest pass false. "12345678" passes in all three,
        /// and "1234567" fails in all three.
        /// </summary>
        private static ValidationResponse ValidateInvoiceDate(string invoiceDate, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(invoiceDate) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "invoiceDateEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(invoiceDate) && invoiceDate.Length != 8)
            {
                return new ValidationResponse { IsValid = false, Message = "invoiceDateLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 100 characters. CommonPayRequest uses the mandatory default, while
        /// PayToMerchantVpa and MerchantCollectRequest pass false, so a blank invoice number fails
        /// only in CommonPayRequest.
        /// </summary>
        private static ValidationResponse ValidateInvoiceNo(string invoiceNo, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(invoiceNo) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "invoiceNoEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(invoiceNo) && invoiceNo.Length > 100)
            {
                return new ValidationResponse { IsValid = false, Message = "invoiceNoLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 100 characters. CommonPayRequest requires it; PayToMerchantVpa and
        /// MerchantCollectRequest pass false. A 101-character name returns invoiceNameLength in all
        /// three.
        /// </summary>
        private static ValidationResponse ValidateInvoiceName(string invoiceName, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(invoiceName) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "invoiceNameEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(invoiceName) && invoiceName.Length > 100)
            {
                return new ValidationResponse { IsValid = false, Message = "invoiceNameLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 100 characters. CommonPayRequest requires it. PayToMerchantVpa,
        /// MerchantStoreAccountDetails and MerchantCollectRequest pass false.
        /// </summary>
        private static ValidationResponse ValidatePayeeConsentValue(string payeeConsentValue, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(payeeConsentValue) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "payeeConsentValueEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(payeeConsentValue) && payeeConsentValue.Length > 100)
            {
                return new ValidationResponse { IsValid = false, Message = "payeeConsentValueLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 100 characters. Mandatory in CommonPayRequest; optional in
        /// PayToMerchantVpa, MerchantStoreAccountDetails and MerchantCollectRequest.
        /// </summary>
        private static ValidationResponse ValidatePayeeConsentType(string payeeConsentType, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(payeeConsentType) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "payeeConsentTypeEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(payeeConsentType) && payeeConsentType.Length > 100)
            {
                return new ValidationResponse { IsValid = false, Message = "payeeConsentTypeLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 100 characters. CommonPayRequest and MerchantCollectRequest use the
        /// mandatory default, while PayToMerchantVpa and MerchantStoreAccountDetails pass false. So
        /// a missing name fails in the first two requests only.
        /// </summary>
        private static ValidationResponse ValidatePayeeConsentName(string payeeConsentName, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(payeeConsentName) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "payeeConsentNameEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(payeeConsentName) && payeeConsentName.Length > 100)
            {
                return new ValidationResponse { IsValid = false, Message = "payeeConsentNameLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 100 characters. CommonPayRequest requires it; PayToMerchantVpa and
        /// MerchantCollectRequest pass false. No format check is made, so any non-blank string
        /// within 100 characters passes.
        /// </summary>
        private static ValidationResponse ValidateGstin(string gstin, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(gstin) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "gstinEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(gstin) && gstin.Length > 100)
            {
                return new ValidationResponse { IsValid = false, Message = "gstinLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 14 characters. Only Length is tested: "18" and "18.00" pass, and "abc"
        /// passes too. Mandatory in CommonPayRequest; optional in PayToMerchantVpa and
        /// MerchantCollectRequest.
        /// </summary>
        private static ValidationResponse ValidateGstPct(string gstPct, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(gstPct) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "gstPctEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(gstPct) && gstPct.Length > 14)
            {
                return new ValidationResponse { IsValid = false, Message = "gstPctLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 14 characters. CommonPayRequest requires it and PayToMerchantVpa passes
        /// false. MerchantCollectRequest does not check this field.
        /// </summary>
        private static ValidationResponse ValidateGstIncentive(string gstIncentive, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(gstIncentive) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "gstIncentiveEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(gstIncentive) && gstIncentive.Length > 14)
            {
                return new ValidationResponse { IsValid = false, Message = "gstIncentiveLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 14 characters. Mandatory in CommonPayRequest, optional in PayToMerchantVpa;
        /// a 15-character value returns igstLength in both.
        /// </summary>
        private static ValidationResponse ValidateIgst(string igst, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(igst) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "igstEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(igst) && igst.Length > 14)
            {
                return new ValidationResponse { IsValid = false, Message = "igstLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 14 characters. Mandatory in CommonPayRequest; PayToMerchantVpa and
        /// MerchantCollectRequest pass false.
        /// </summary>
        private static ValidationResponse ValidateCess(string cess, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(cess) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "cessEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(cess) && cess.Length > 14)
            {
                return new ValidationResponse { IsValid = false, Message = "cessLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 14 characters. CommonPayRequest requires it; PayToMerchantVpa and
        /// MerchantCollectRequest pass false.
        /// </summary>
        private static ValidationResponse ValidateSgst(string sgst, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(sgst) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "sgstEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(sgst) && sgst.Length > 14)
            {
                return new ValidationResponse { IsValid = false, Message = "sgstLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 14 characters. All three callers (CommonPayRequest, PayToMerchantVpa and
        /// MerchantCollectRequest) pass false, so a blank value always passes here. Only a value
        /// longer than 14 characters fails.
        /// </summary>
        private static ValidationResponse ValidateCgst(string cgst, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(cgst) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "cgstEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(cgst) && cgst.Length > 14)
            {
                return new ValidationResponse { IsValid = false, Message = "cgstLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 100 characters. CommonPayRequest, ApproveRejectPendingCollectRequest and
        /// PayToMerchantVpa all pass false, so the type may be blank even though PayerConsentName,
        /// checked just before it, is required.
        /// </summary>
        private static ValidationResponse ValidatePayerConsentType(string payerConsentType, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(payerConsentType) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "payerConsentTypeEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(payerConsentType) && payerConsentType.Length > 100)
            {
                return new ValidationResponse { IsValid = false, Message = "payerConsentTypeLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 100 characters. Every caller shown (CommonPayRequest,
        /// ApproveRejectPendingCollectRequest and PayToMerchantVpa) uses the mandatory default, so
        /// a blank consent name returns payerConsentNameEmpty in each.
        /// </summary>
        private static ValidationResponse ValidatePayerConsentName(string payerConsentName, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(payerConsentName) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "payerConsentNameEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(payerConsentName) && payerConsentName.Length > 100)
            {
                return new ValidationResponse { IsValid = false, Message = "payerConsentNameLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly 6 characters when present. CommonPayRequest, PayToMerchantVpa and
        /// MerchantCollectRequest pass false. "123456" passes and "12345" returns pinCodeLength.
        /// Letters are accepted, since only Length is tested.
        /// </summary>
        private static ValidationResponse ValidatePinCode(string pinCode, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(pinCode) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "pinCodeEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(pinCode) && pinCode.Length != 6)
            {
                return new ValidationResponse { IsValid = false, Message = "pinCodeLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly 14 characters when present. CommonPayRequest and PayToMerchantVpa pass
        /// false and check it right after QrTs. No comparison between the two timestamps is made.
        /// </summary>
        private static ValidationResponse ValidateQrExpireTs(string qrExpireTs, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(qrExpireTs) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "qrExpireTsEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(qrExpireTs) && qrExpireTs.Length != 14)
            {
                return new ValidationResponse { IsValid = false, Message = "qrExpireTsLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly 14 characters when present. It is optional in both callers. A
        /// 12-character value returns qrTsLength, while any 14-character string passes without
        /// parsing.
        /// </summary>
        private static ValidationResponse ValidateQrTs(string qrTs, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(qrTs) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "qrTsEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(qrTs) && qrTs.Length != 14)
            {
                return new ValidationResponse { IsValid = false, Message = "qrTsLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows at most 2 characters. CommonPayRequest and PayToMerchantVpa pass false. "01"
        /// passes and "001" returns qrMediumLength.
        /// </summary>
        private static ValidationResponse ValidateQrMedium(string qrMedium, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(qrMedium) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "qrMediumEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(qrMedium) && qrMedium.Length > 2)
            {
                return new ValidationResponse { IsValid = false, Message = "qrMediumLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 15 characters. CommonPayRequest and PayToMerchantVpa pass false, so a blank
        /// version passes; a 16-character value returns qrVerLength.
        /// </summary>
        private static ValidationResponse ValidateQrVer(string qrVer, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(qrVer) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "qrVerEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(qrVer) && qrVer.Length > 15)
            {
                return new ValidationResponse { IsValid = false, Message = "qrVerLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 100 characters. Both callers, CommonPayRequest and
        /// MerchantStoreAccountDetails, pass false. It is separate from Mcc, which must be exactly
        /// 4 characters.
        /// </summary>
        private static ValidationResponse ValidateMerchantCategoryIdentifier(string merchantCategoryIdentifier, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(merchantCategoryIdentifier) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "merchantCategoryIdentifierEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(merchantCategoryIdentifier) && merchantCategoryIdentifier.Length > 100)
            {
                return new ValidationResponse { IsValid = false, Message = "merchantCategoryIdentifierLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 100 characters. CommonPayRequest and MerchantStoreAccountDetails pass
        /// false, so a blank city passes.
        /// </summary>
        private static ValidationResponse ValidateCity(string city, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(city) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "cityEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(city) && city.Length > 100)
            {
                return new ValidationResponse { IsValid = false, Message = "cityLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 100 characters rather than a fixed width, so "IN" and a full country name
        /// both pass. Both callers pass false.
        /// </summary>
        private static ValidationResponse ValidateCountry(string country, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(country) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "countryEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(country) && country.Length > 100)
            {
                return new ValidationResponse { IsValid = false, Message = "countryLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 100 characters and is optional in both CommonPayRequest and
        /// MerchantStoreAccountDetails. A 101-character value returns addressLocationLength.
        /// </summary>
        private static ValidationResponse ValidateAddressLocation(string addressLocation, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(addressLocation) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "addressLocationEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(addressLocation) && addressLocation.Length > 100)
            {
                return new ValidationResponse { IsValid = false, Message = "addressLocationLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 100 characters and is optional in CommonPayRequest and
        /// MerchantStoreAccountDetails. It is distinct from RefId, which allows 35 and is mandatory
        /// where used.
        /// </summary>
        private static ValidationResponse ValidateRefNo(string refNo, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(refNo) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "refNoEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(refNo) && refNo.Length > 100)
            {
                return new ValidationResponse { IsValid = false, Message = "refNoLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 100 characters. Both callers pass false. CommonPayRequest checks
        /// OriginatorName before it, while MerchantStoreAccountDetails uses the same order, so name
        /// errors are reported first in both.
        /// </summary>
        private static ValidationResponse ValidateOriginatorType(string originatorType, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(originatorType) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "originatorTypeEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(originatorType) && originatorType.Length > 100)
            {
                return new ValidationResponse { IsValid = false, Message = "originatorTypeLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 100 characters and is optional in CommonPayRequest and
        /// MerchantStoreAccountDetails.
        /// </summary>
        private static ValidationResponse ValidateOriginatorName(string originatorName, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(originatorName) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "originatorNameEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(originatorName) && originatorName.Length > 100)
            {
                return new ValidationResponse { IsValid = false, Message = "originatorNameLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 100 characters and is optional in both callers. No list of valid codes is
        /// checked; any non-blank string within the limit passes.
        /// </summary>
        private static ValidationResponse ValidatePurposeCode(string purposeCode, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(purposeCode) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "purposeCodeEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(purposeCode) && purposeCode.Length > 100)
            {
                return new ValidationResponse { IsValid = false, Message = "purposeCodeLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 100 characters and is optional in CommonPayRequest and
        /// MerchantStoreAccountDetails.
        /// </summary>
        private static ValidationResponse ValidateNameValue(string nameValue, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(nameValue) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "nameValueEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(nameValue) && nameValue.Length > 100)
            {
                return new ValidationResponse { IsValid = false, Message = "nameValueLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly 2 characters and is mandatory by default. CommonPayRequest is its only
        /// caller. "00" passes, while "0" and "000" return initiationModeLength.
        /// </summary>
        private static ValidationResponse ValidateInitiationMode(string initiationMode, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(initiationMode) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "initiationModeEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(initiationMode) && initiationMode.Length != 2)
            {
                return new ValidationResponse { IsValid = false, Message = "initiationModeLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 100 characters. CommonPayRequest and MerchantStoreAccountDetails pass
        /// false.
        /// </summary>
        private static ValidationResponse ValidateRoute(string route, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(route) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "routeEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(route) && route.Length > 100)
            {
                return new ValidationResponse { IsValid = false, Message = "routeLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 100 characters. CommonPayRequest and MerchantStoreAccountDetails pass
        /// false, so a blank institution type passes.
        /// </summary>
        private static ValidationResponse ValidateInstitutionType(string institutionType, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(institutionType) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "institutionTypeEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(institutionType) && institutionType.Length > 100)
            {
                return new ValidationResponse { IsValid = false, Message = "institutionTypeLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 35 characters, the same number SeqNo requires exactly. So a 35-character
        /// sequence value would pass here too, but so would a 1-character value. PayToMerchantVpa
        /// and MerchantCollectRequest both use the mandatory default.
        /// </summary>
        private static ValidationResponse ValidateRefId(string refId, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(refId) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "refIdEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(refId) && refId.Length > 35)
            {
                return new ValidationResponse { IsValid = false, Message = "refIdLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 100 characters. Both callers pass false. Like Url, it tests only Length, so
        /// the content is not checked as an address.
        /// </summary>
        private static ValidationResponse ValidateRefUrl(string refUrl, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(refUrl) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "refUrlEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(refUrl) && refUrl.Length > 100)
            {
                return new ValidationResponse { IsValid = false, Message = "refUrlLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly 3 characters when present. CommonPayRequest and PayToMerchantVpa pass
        /// false. "abc" passes just as any three-letter code would, since the value is not compared
        /// against a list.
        /// </summary>
        private static ValidationResponse ValidateCurrency(string currency, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(currency) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "currencyEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(currency) && currency.Length != 3)
            {
                return new ValidationResponse { IsValid = false, Message = "currencyLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 14 characters, the same width as Amount. CommonPayRequest, PayToMerchantVpa
        /// and MerchantCollectRequest pass false. Nothing compares it with Amount, so a minimum
        /// larger than the amount is not caught here.
        /// </summary>
        private static ValidationResponse ValidateMinAmount(string minAmount, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(minAmount) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "minAmountEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(minAmount) && minAmount.Length > 14)
            {
                return new ValidationResponse { IsValid = false, Message = "minAmountLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 50 characters and is mandatory by default. CommonPayRequest is its only
        /// caller.
        /// </summary>
        private static ValidationResponse ValidateTxnType(string txnType, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(txnType) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "txnTypeEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(txnType) && txnType.Length > 50)
            {
                return new ValidationResponse { IsValid = false, Message = "txnTypeLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly 7 characters when present. PayRequestGlobalAddress passes false and
        /// checks it last. "1234567" passes and "123456" returns payeeMmidLength.
        /// </summary>
        private static ValidationResponse ValidatePayeeMmid(string payeeMmid, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(payeeMmid) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "payeeMmidEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(payeeMmid) && payeeMmid.Length != 7)
            {
                return new ValidationResponse { IsValid = false, Message = "payeeMmidLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly 10 characters when present, matching the rule for the caller's own
        /// Mobile. PayRequestGlobalAddress passes false, so it may be blank.
        /// </summary>
        private static ValidationResponse ValidatePayeeMobile(string payeeMobile, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(payeeMobile) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "payeeMobileEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(payeeMobile) && payeeMobile.Length != 10)
            {
                return new ValidationResponse { IsValid = false, Message = "payeeMobileLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly 4 characters and is mandatory by default. PayRequestGlobalAddress,
        /// PayToMerchantVpa, MerchantStoreAccountDetails and MerchantCollectRequest all call it
        /// with the default.
        /// </summary>
        private static ValidationResponse ValidateMerchantType(string merchantType, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(merchantType) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "merchentTypeEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(merchantType) && merchantType.Length != 4)
            {
                return new ValidationResponse { IsValid = false, Message = "merchentTypeLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly 4 characters. CommonPayRequest passes false. PayRequestGlobalAddress,
        /// PayToMerchantVpa, MerchantStoreAccountDetails and MerchantCollectRequest use the
        /// mandatory default, so a blank value fails in all of them but CommonPayRequest.
        /// </summary>
        private static ValidationResponse ValidateMcc(string mcc, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(mcc) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "mccEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(mcc) && mcc.Length != 4)
            {
                return new ValidationResponse { IsValid = false, Message = "mccLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 20 characters and is mandatory by default. PayRequestGlobalAddress checks
        /// it after DefaultCredit and before PayeeName.
        /// </summary>
        private static ValidationResponse ValidateGlobalAddressType(string globalAddressType, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(globalAddressType) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "globalAddressTypeEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(globalAddressType) && globalAddressType.Length > 20)
            {
                return new ValidationResponse { IsValid = false, Message = "globalAddressTypeLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly 7 characters when present. StoreAccountDetails and
        /// MerchantStoreAccountDetails both pass false.
        /// </summary>
        private static ValidationResponse ValidateMmid(string mmid, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(mmid) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "mmidEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(mmid) && mmid.Length != 7)
            {
                return new ValidationResponse { IsValid = false, Message = "mmidLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly 4 characters and is mandatory by default. RegisterMobileNumber checks
        /// it after CardDigits. Only Length is tested, so any 4-character string passes.
        /// </summary>
        private static ValidationResponse ValidateExpiryDate(string expiryDate, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(expiryDate) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "actionFlagEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(expiryDate) && expiryDate.Length != 4)
            {
                return new ValidationResponse { IsValid = false, Message = "actionFlagLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly one character and is mandatory by default. RegisterMobileNumber checks
        /// it last, so a blank flag returns actionFlagEmpty only when every earlier field passes.
        /// </summary>
        private static ValidationResponse ValidateActionFlag(string actionFlag, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(actionFlag) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "actionFlagEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(actionFlag) && actionFlag.Length != 1)
            {
                return new ValidationResponse { IsValid = false, Message = "actionFlagLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 100 characters. RegisterMobileNumber passes false. StoreAccountDetails and
        /// MerchantStoreAccountDetails use the mandatory default, so the same empty name fails in
        /// those two and passes in registration.
        /// </summary>
        private static ValidationResponse ValidateName(string name, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(name) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "nameEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(name) && name.Length > 100)
            {
                return new ValidationResponse { IsValid = false, Message = "nameLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly 6 characters and is mandatory by default. RegisterMobileNumber is its
        /// caller. "123456" passes, while "12345" and "1234567" return cardDigitsLength.
        /// </summary>
        private static ValidationResponse ValidateCardDigits(string cardDigits, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(cardDigits) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "cardDigitsEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(cardDigits) && cardDigits.Length != 6)
            {
                return new ValidationResponse { IsValid = false, Message = "cardDigitsLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        private static ValidationResponse ValidateAtmpin(string atmpin, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(atmpin) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "atmpinEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(atmpin) && atmpin.Length > 1024)
            {
                return new ValidationResponse { IsValid = false, Message = "atmpinLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 1024 characters and is mandatory by default. RegisterMobileNumber checks it
        /// right after AccountProvider, so a blank OTP stops validation before the account number
        /// and PIN are looked at.
        /// </summary>
        private static ValidationResponse ValidateOtp(string otp, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(otp) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "otpEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(otp) && otp.Length > 1024)
            {
                return new ValidationResponse { IsValid = false, Message = "otpLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 10 characters and is mandatory by default. DeregisterProfile checks it
        /// last.
        /// </summary>
        private static ValidationResponse ValidateDeleteVaFlag(string deleteVaFlag, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(deleteVaFlag) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "deleteVaFlagEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(deleteVaFlag) && deleteVaFlag.Length > 10)
            {
                return new ValidationResponse { IsValid = false, Message = "deleteVaFlagLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Private (string, bool) overload, separate from the public method of the same name that
        /// takes a ValidateVirtualAddressRequest. Calls passing a string property bind here by
        /// parameter type. It allows up to 255 characters; whether blank fails depends on each
        /// caller's flag.
        /// </summary>
        private static ValidationResponse ValidateVirtualAddress(string virtualAddress, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(virtualAddress) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "virtaulAddressEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(virtualAddress) && virtualAddress.Length > 255)
            {
                return new ValidationResponse { IsValid = false, Message = "virtaulAddressLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 100 characters and is mandatory by default. DeregisterProfile checks it
        /// after ProfileId, so a blank reason stops the check before the address and flag fields.
        /// </summary>
        private static ValidationResponse ValidateReason(string reason, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(reason) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "reasonEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(reason) && reason.Length > 100)
            {
                return new ValidationResponse { IsValid = false, Message = "reasonLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 1024 characters and is mandatory by default. ListPspKeys checks it last,
        /// after AppId.
        /// </summary>
        private static ValidationResponse ValidatePspOrgId(string pspOrgId, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(pspOrgId) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "pspOrgIdEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(pspOrgId) && pspOrgId.Length > 1024)
            {
                return new ValidationResponse { IsValid = false, Message = "pspOrgIdLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 1024 characters and is mandatory by default. GetToken checks it last; a
        /// 1025-character value returns challengeLength.
        /// </summary>
        private static ValidationResponse ValidateChallenge(string challenge, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(challenge) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "challengeEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(challenge) && challenge.Length > 1024)
            {
                return new ValidationResponse { IsValid = false, Message = "challengeLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 20 characters and is mandatory by default. GetToken checks it between AppId
        /// and Challenge.
        /// </summary>
        private static ValidationResponse ValidateSubType(string subType, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(subType) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "subTypeEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(subType) && subType.Length > 20)
            {
                return new ValidationResponse { IsValid = false, Message = "subTypeLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 255 characters and is mandatory by default. GetToken and ListPspKeys both
        /// call it right after the four common header checks.
        /// </summary>
        private static ValidationResponse ValidateAppId(string appId, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(appId) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "appIdEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(appId) && appId.Length > 255)
            {
                return new ValidationResponse { IsValid = false, Message = "appIdLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows at most one character, which for non-blank input means exactly one. ManageMandate
        /// and ApproveRejectPendingMandates pass false, so it may be blank.
        /// </summary>
        private static ValidationResponse ValidateBlockFund(string blockFund, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(blockFund) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "blockFundEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(blockFund) && blockFund.Length > 1)
            {
                return new ValidationResponse { IsValid = false, Message = "blockFundLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows at most one character and is mandatory by default in ManageMandate and
        /// ApproveRejectPendingMandates. "Y" passes, "YES" returns shareToPayeeLength.
        /// </summary>
        private static ValidationResponse ValidateShareToPayee(string shareToPayee, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(shareToPayee) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "shareToPayeeEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(shareToPayee) && shareToPayee.Length > 1)
            {
                return new ValidationResponse { IsValid = false, Message = "shareToPayeeLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows at most one character and is mandatory by default. Both mandate callers check it
        /// before ShareToPayee, so a blank value here is reported first.
        /// </summary>
        private static ValidationResponse ValidateRevokeable(string revokeable, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(revokeable) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "revokeableEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(revokeable) && revokeable.Length > 1)
            {
                return new ValidationResponse { IsValid = false, Message = "revokeableLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        private static ValidationResponse ValidateNotifyFlag(string notifyFlag, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(notifyFlag) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "notifyFlagEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(notifyFlag) && notifyFlag.Length > 5)
            {
                return new ValidationResponse { IsValid = false, Message = "notifyFlagLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 25 characters. ManageMandate and ApproveRejectPendingMandates pass false.
        /// InitiateMandateCollect uses the mandatory default, so a blank rule fails only there.
        /// </summary>
        private static ValidationResponse ValidateDebitRule(string debitRule, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(debitRule) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "debitRuleEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(debitRule) && debitRule.Length > 25)
            {
                return new ValidationResponse { IsValid = false, Message = "debitRuleLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        private static ValidationResponse ValidateDebitDay(string debitDay, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(debitDay) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "debitDayEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(debitDay) && debitDay.Length > 25)
            {
                return new ValidationResponse { IsValid = false, Message = "debitDayLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 25 characters and is mandatory by default in ManageMandate,
        /// ApproveRejectPendingMandates and InitiateMandateCollect. No list of allowed frequency
        /// words is checked.
        /// </summary>
        private static ValidationResponse ValidateFrequency(string frequency, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(frequency) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "frequencyEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(frequency) && frequency.Length > 25)
            {
                return new ValidationResponse { IsValid = false, Message = "frequencyLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly 10 characters and is mandatory by default. ManageMandate checks it
        /// after StartDate. "1234567890" passes without any parsing, and nothing compares it with
        /// StartDate.
        /// </summary>
        private static ValidationResponse ValidateEndDate(string endDate, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(endDate) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "endDateEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(endDate) && endDate.Length != 10)
            {
                return new ValidationResponse { IsValid = false, Message = "endDateLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly 10 characters when present. ManageMandate passes false, so the start
        /// may be blank while EndDate, checked next, may not. A 9-character value returns
        /// startDateLength.
        /// </summary>
        private static ValidationResponse ValidateStartDate(string startDate, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(startDate) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "startDateEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(startDate) && startDate.Length != 10)
            {
                return new ValidationResponse { IsValid = false, Message = "startDateLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 255 characters and is mandatory by default. ManageMandate checks it after
        /// Note.
        /// </summary>
        private static ValidationResponse ValidateMandateName(string mandateName, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(mandateName) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "mandateNameEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(mandateName) && mandateName.Length > 255)
            {
                return new ValidationResponse { IsValid = false, Message = "mandateNameLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 10 characters and is mandatory by default. ManageMandate checks it right
        /// after Amount, so an amount failure is reported before any problem here.
        /// </summary>
        private static ValidationResponse ValidateAmountRule(string amountRule, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(amountRule) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "modeEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(amountRule) && amountRule.Length > 10)
            {
                return new ValidationResponse { IsValid = false, Message = "modeLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 10 characters and is mandatory by default. ManageMandate and
        /// ApproveRejectPendingMandates both check it right after Action.
        /// </summary>
        private static ValidationResponse ValidateMode(string mode, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(mode) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "modeEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(mode) && mode.Length > 10)
            {
                return new ValidationResponse { IsValid = false, Message = "modeLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 10 characters and is mandatory by default. ManageMandate,
        /// ApproveRejectPendingCollectRequest, ApproveRejectPendingMandates and ListUpiNumber all
        /// use it. No list of allowed actions is checked.
        /// </summary>
        private static ValidationResponse ValidateAction(string action, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(action) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "actionEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(action) && action.Length > 10)
            {
                return new ValidationResponse { IsValid = false, Message = "actionLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 100 characters. CollectRequest and MerchantCollectRequest use the mandatory
        /// default, while ManageMandate passes false. Only Length is tested, so "30" and "abc" both
        /// pass.
        /// </summary>
        private static ValidationResponse ValidateExpireAfter(string expireAfter, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(expireAfter) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "expireAfterEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(expireAfter) && expireAfter.Length > 100)
            {
                return new ValidationResponse { IsValid = false, Message = "expireAfterLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 100 characters. CollectRequest, ManageMandate and MerchantCollectRequest
        /// all pass false, so a blank payer name passes in each.
        /// </summary>
        private static ValidationResponse ValidatePayerName(string PayerName, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(PayerName) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "PayerNameEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(PayerName) && PayerName.Length > 100)
            {
                return new ValidationResponse { IsValid = false, Message = "PayerNameLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly 10 characters when present. CommonPayRequest uses the mandatory default
        /// and checks it last. PayToVirtualAccount, CollectRequest, ValidateVirtualAddress,
        /// PayToMerchantVpa and MerchantCollectRequest pass false.
        /// </summary>
        private static ValidationResponse ValidatePtcMobile(string PtcMobile, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(PtcMobile) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "PtcMobileEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(PtcMobile) && PtcMobile.Length != 10)
            {
                return new ValidationResponse { IsValid = false, Message = "PtcMobileLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 100 characters. PayRequestGlobalAddress uses the mandatory default. Several
        /// other requests pass false, among them PayToVirtualAccount, ManageMandate,
        /// CommonPayRequest and PayToMerchantVpa.
        /// </summary>
        private static ValidationResponse ValidatePayeeName(string PayeeName, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(PayeeName) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "PayeeNameEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(PayeeName) && PayeeName.Length > 100)
            {
                return new ValidationResponse { IsValid = false, Message = "PayeeNameLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly one character and is mandatory by default. Each request that calls it
        /// checks it right after DefaultDebit, so with both blank only DefaultDebitEmpty is
        /// returned.
        /// </summary>
        private static ValidationResponse ValidateDefaultCredit(string DefaultCredit, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(DefaultCredit) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "DefaultCreditEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(DefaultCredit) && DefaultCredit.Length != 1)
            {
                return new ValidationResponse { IsValid = false, Message = "DefaultCreditLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly one character and is mandatory by default. "Y" passes, "YES" returns
        /// DefaultDebitLength. It is called by the payment requests and by RegisterMobileNumber,
        /// StoreAccountDetails, ChangePrimaryAccount and MerchantStoreAccountDetails.
        /// </summary>
        private static ValidationResponse ValidateDefaultDebit(string DefaultDebit, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(DefaultDebit) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "DefaultDebitEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(DefaultDebit) && DefaultDebit.Length != 1)
            {
                return new ValidationResponse { IsValid = false, Message = "DefaultDebitLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly one character when present. Every caller shown passes false:
        /// PayToVirtualAccount, PayRequestGlobalAddress, CommonPayRequest and PayToMerchantVpa.
        /// </summary>
        private static ValidationResponse ValidateUseDefaultAcc(string UseDefaultAcc, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(UseDefaultAcc) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "UseDefaultAccEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(UseDefaultAcc) && UseDefaultAcc.Length != 1)
            {
                return new ValidationResponse { IsValid = false, Message = "UseDefaultAccLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly one character when present. Most payment requests use the mandatory
        /// default. ManageMandate and ApproveRejectPendingMandates pass false.
        /// </summary>
        private static ValidationResponse ValidatePreApproved(string preApproved, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(preApproved) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "PreApprovedEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(preApproved) && preApproved.Length != 1)
            {
                return new ValidationResponse { IsValid = false, Message = "PreApprovedLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 50 characters, half the 100 used for most free-text fields, and is
        /// mandatory by default in every request shown that calls it. A 51-character note returns
        /// NoteLength.
        /// </summary>
        private static ValidationResponse ValidateNote(string note, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(note) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "NoteEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(note) && note.Length > 50)
            {
                return new ValidationResponse { IsValid = false, Message = "NoteLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 20 characters. It is optional in most payment requests.
        /// StoreAccountDetails, ApproveRejectPendingCollectRequest, ChangeMpin and
        /// MerchantStoreAccountDetails use the mandatory default.
        /// </summary>
        private static ValidationResponse ValidateAccountType(string accountType, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(accountType) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "AccountTypeEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(accountType) && accountType.Length > 20)
            {
                return new ValidationResponse { IsValid = false, Message = "AccountTypeLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 14 characters and tests only Length. "12345678901.50" (14) passes,
        /// "123456789012.50" (15) returns AmountLength, and "0" or "abc" both pass.
        /// InitiateMandateCollect passes false; other callers use the mandatory default.
        /// </summary>
        private static ValidationResponse ValidateAmount(string amount, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(amount) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "AmountEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(amount) && amount.Length > 14)
            {
                return new ValidationResponse { IsValid = false, Message = "AmountLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 255 characters. Most requests require it. ListVirtualAddresses,
        /// ListVerifiedAddressesEntries and GetComplaintReasonCodes pass false.
        /// </summary>
        private static ValidationResponse ValidateProfileId(string profileId, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(profileId) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "ProfileIdEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(profileId) && profileId.Length > 255)
            {
                return new ValidationResponse { IsValid = false, Message = "ProfileIdLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 255 characters and is mandatory by default in most callers. GenerateOtp
        /// passes false.
        /// </summary>
        private static ValidationResponse ValidatePayerVa(string payerVa, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(payerVa) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "PayerVaEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(payerVa) && payerVa.Length > 255)
            {
                return new ValidationResponse { IsValid = false, Message = "PayerVaLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 255 characters. It is mandatory by default where used, except
        /// CommonPayRequest, which passes false.
        /// </summary>
        private static ValidationResponse ValidatePayeeVa(string payeeVa, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(payeeVa) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "PayeeVaEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(payeeVa) && payeeVa.Length > 255)
            {
                return new ValidationResponse { IsValid = false, Message = "PayeeVaLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 1024 characters, wide enough for an encoded block rather than a bare PIN.
        /// Most payment requests pass false. RegisterMobileNumber and BalanceInquiry use the
        /// mandatory default.
        /// </summary>
        private static ValidationResponse ValidateMpin(string mpin, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(mpin) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "MpinEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(mpin) && mpin.Length > 1024)
            {
                return new ValidationResponse { IsValid = false, Message = "MpinLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 20 characters. Whether it is required varies by request:
        /// PayToVirtualAccount, GenerateOtp, PayRequestGlobalAddress, CommonPayRequest and
        /// PayToMerchantVpa pass false, while CollectRequest, RegisterMobileNumber and the account
        /// and mandate requests use the default.
        /// </summary>
        private static ValidationResponse ValidateAccountNumber(string accountNumber, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(accountNumber) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "AccountNumberEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(accountNumber) && accountNumber.Length > 20)
            {
                return new ValidationResponse { IsValid = false, Message = "AccountNumberLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly 11 characters when present. Most callers pass false, so a blank value
        /// passes. MerchantStoreAccountDetails uses the mandatory default. "ABCD0123456" passes,
        /// while "ABCD012345" returns IfscLength.
        /// </summary>
        private static ValidationResponse ValidateIfsc(string ifsc, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(ifsc) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "IfscEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(ifsc) && ifsc.Length != 11)
            {
                return new ValidationResponse { IsValid = false, Message = "IfscLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 20 characters and is mandatory by default in every request shown that calls
        /// it. These are the payment, collect, mandate and account requests, each running it right
        /// after the four common header checks or shortly after.
        /// </summary>
        private static ValidationResponse ValidateAccountProvider(string accountProvider, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(accountProvider) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "AccountProviderEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(accountProvider) && accountProvider.Length > 20)
            {
                return new ValidationResponse { IsValid = false, Message = "AccountProviderLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly 10 characters when present. Its message keys begin with MobileNo, not
        /// MobileNumber. "9876543210" passes, "+919876543210" (13) returns MobileNoLength, and "
        /// " counts as blank. Most requests check it first with the mandatory default.
        /// </summary>
        private static ValidationResponse ValidateMobileNumber(string MobileNumber, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(MobileNumber) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "MobileNoEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(MobileNumber) && MobileNumber.Length != 10)
            {
                return new ValidationResponse { IsValid = false, Message = "MobileNoLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 255 characters. It is mandatory in most requests. GetComplaintReasonCodes,
        /// RaiseTransactionComplaint, GetComplaintList and CheckTransactionComplaintDisputeStatus
        /// pass false.
        /// </summary>
        private static ValidationResponse ValidateDeviceId(string deviceId, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(deviceId) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "DeviceIdEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(deviceId) && deviceId.Length > 255)
            {
                return new ValidationResponse { IsValid = false, Message = "DeviceIdLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Requires exactly 35 characters when present. A Guid formatted with the default "D"
        /// specifier is 36 characters and fails. The "N" form is 32 characters and also fails.
        /// GetComplaintReasonCodes is the one caller that passes false.
        /// </summary>
        private static ValidationResponse ValidateSeqNo(string seqNo, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(seqNo) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "SeqNoEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(seqNo) && seqNo.Length != 35)
            {
                return new ValidationResponse { IsValid = false, Message = "SeqNoLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        /// <summary>
        /// Allows up to 15 characters. It is mandatory in most requests. GetComplaintReasonCodes,
        /// RaiseTransactionComplaint, GetComplaintList and CheckTransactionComplaintDisputeStatus
        /// pass false.
        /// </summary>
        private static ValidationResponse ValidateChannelCode(string channelCode, bool isMandatory = true)
        {
            if (string.IsNullOrWhiteSpace(channelCode) & isMandatory)
            {
                return new ValidationResponse { IsValid = false, Message = "ChannelCodeEmpty" };
            }
            else if (!string.IsNullOrWhiteSpace(channelCode) && channelCode.Length > 15)
            {
                return new ValidationResponse { IsValid = false, Message = "ChannelCodeLength" };
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion

        #region Composite Validation
        #region List Keys
        /// <summary>
        /// Runs the four common header checks in order: Mobile, DeviceId, SeqNo, ChannelCode, all
        /// mandatory. For example, a model with Mobile "12345" returns MobileNoLength at once, and
        /// its DeviceId, SeqNo and ChannelCode are never examined. The model must be non-null,
        /// since its properties are read directly.
        /// </summary>
        public static ValidationResponse ListKeys(ListKeysRequest listKeyRequestModel)
        {
            // The single response variable is overwritten by each check. After each assignment the
            // IsValid test decides whether to stop, so only the latest result is ever inspected.
            ValidationResponse response = ValidateMobileNumber(listKeyRequestModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(listKeyRequestModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(listKeyRequestModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(listKeyRequestModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            // A new object is built rather than returning the last response. Both have IsValid
            // true, but this one never carries a Message set by a sub-check.
            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region List Psp
        /// <summary>
        /// Runs the same four mandatory header checks as ListKeys, in the same order, so the two
        /// requests accept exactly the same header values and return the same messages.
        /// </summary>
        public static ValidationResponse ListPsp(ListPspRequest listPspRequestModel)
        {
            ValidationResponse response = ValidateMobileNumber(listPspRequestModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(listPspRequestModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(listPspRequestModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(listPspRequestModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region List Account Provider
        /// <summary>
        /// Only the four mandatory header checks: mobile of exactly 10 characters, device id up to
        /// 255, sequence number of exactly 35 and channel code up to 15.
        /// </summary>
        public static ValidationResponse ListAccountProvider(ListAccountProviderRequest listAccountProviderModel)
        {
            ValidationResponse response = ValidateMobileNumber(listAccountProviderModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(listAccountProviderModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(listAccountProviderModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(listAccountProviderModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Pay To Virtual Account
        /// <summary>
        /// Header checks first, then account, payer and payee fields. Ifsc, AccountNumber, Mpin,
        /// AccountType, UseDefaultAcc, PayeeName and PtcMobile are passed false, so they may be
        /// blank but must meet their lengths when present. PayeeVa, PayerVa, ProfileId, Amount,
        /// Note, PreApproved, DefaultDebit and DefaultCredit are required.
        /// </summary>
        public static ValidationResponse PayToVirtualAccount(PayToVirtualAccountRequest payToVirtualAccountModel)
        {
            ValidationResponse response = ValidateMobileNumber(payToVirtualAccountModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(payToVirtualAccountModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(payToVirtualAccountModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(payToVirtualAccountModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountProvider(payToVirtualAccountModel.AccountProvider);
            if (!response.IsValid)
            {
                return response;
            }

            // With false a blank Ifsc passes, but a present one must still be exactly 11
            // characters. "ABC" therefore fails even though the field is optional.
            response = ValidateIfsc(payToVirtualAccountModel.Ifsc, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountNumber(payToVirtualAccountModel.AccountNumber, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateMpin(payToVirtualAccountModel.Mpin, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayeeVa(payToVirtualAccountModel.PayeeVa);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayerVa(payToVirtualAccountModel.PayerVa);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(payToVirtualAccountModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAmount(payToVirtualAccountModel.Amount);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountType(payToVirtualAccountModel.AccountType, false);
            if (!response.IsValid)
            {
                return response;
            }

            // Note is required here, so a payment with an empty note is rejected with NoteEmpty
            // after all the address and amount checks have passed.
            response = ValidateNote(payToVirtualAccountModel.Note);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePreApproved(payToVirtualAccountModel.PreApproved);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateUseDefaultAcc(payToVirtualAccountModel.UseDefaultAcc, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDefaultDebit(payToVirtualAccountModel.DefaultDebit);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDefaultCredit(payToVirtualAccountModel.DefaultCredit);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayeeName(payToVirtualAccountModel.PayeeName, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePtcMobile(payToVirtualAccountModel.PtcMobile, false);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Collect Request
        /// <summary>
        /// Like PayToVirtualAccount up to Note, but AccountNumber is mandatory here and there is no
        /// Mpin check. ExpireAfter is required, while PayerName and PtcMobile are optional.
        /// </summary>
        public static ValidationResponse CollectRequest(CollectRequestRequest collectRequestModel)
        {
            ValidationResponse response = ValidateMobileNumber(collectRequestModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(collectRequestModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(collectRequestModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(collectRequestModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountProvider(collectRequestModel.AccountProvider);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateIfsc(collectRequestModel.Ifsc, false);
            if (!response.IsValid)
            {
                return response;
            }

            // The mandatory default applies here, unlike PayToVirtualAccount, which passes false
            // for the same field. A collect request with a blank account number returns
            // AccountNumberEmpty.
            response = ValidateAccountNumber(collectRequestModel.AccountNumber);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayeeVa(collectRequestModel.PayeeVa);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayerVa(collectRequestModel.PayerVa);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(collectRequestModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAmount(collectRequestModel.Amount);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountType(collectRequestModel.AccountType, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateNote(collectRequestModel.Note);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateExpireAfter(collectRequestModel.ExpireAfter);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayerName(collectRequestModel.PayerName, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePtcMobile(collectRequestModel.PtcMobile, false);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Manage Mandate
        /// <summary>
        /// The longest mandate check. The four header fields come first. Required fields include
        /// ProfileId, both addresses, Action, Mode, AccountNumber, AccountProvider, Amount,
        /// AmountRule, Note, MandateName, EndDate, Frequency, Revokeable and ShareToPayee.
        /// PreApproved, Ifsc, StartDate, DebitRule, Mpin, BlockFund, ExpireAfter and both names are
        /// optional.
        /// </summary>
        public static ValidationResponse ManageMandate(ManageMandateRequest manageMandateModel)
        {
            ValidationResponse response = ValidateMobileNumber(manageMandateModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(manageMandateModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(manageMandateModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(manageMandateModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            // PreApproved is checked right after the header and is optional here. A value such as
            // "YES" still fails at this point, before ProfileId is examined.
            response = ValidatePreApproved(manageMandateModel.PreApproved, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(manageMandateModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayeeVa(manageMandateModel.PayeeVa);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayerVa(manageMandateModel.PayerVa);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAction(manageMandateModel.Action);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateMode(manageMandateModel.Mode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateIfsc(manageMandateModel.Ifsc, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountNumber(manageMandateModel.AccountNumber);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountProvider(manageMandateModel.AccountProvider);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAmount(manageMandateModel.Amount);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAmountRule(manageMandateModel.AmountRule);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateNote(manageMandateModel.Note);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateMandateName(manageMandateModel.MandateName);
            if (!response.IsValid)
            {
                return response;
            }

            // StartDate may be blank, but EndDate on the next check may not. A request with only
            // an end date passes this pair, and one with only a start date fails with
            // endDateEmpty.
            response = ValidateStartDate(manageMandateModel.StartDate, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateEndDate(manageMandateModel.EndDate);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateFrequency(manageMandateModel.Frequency);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDebitRule(manageMandateModel.DebitRule, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateMpin(manageMandateModel.Mpin, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateRevokeable(manageMandateModel.Revokeable);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateShareToPayee(manageMandateModel.ShareToPayee);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateBlockFund(manageMandateModel.BlockFund, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateExpireAfter(manageMandateModel.ExpireAfter, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayerName(manageMandateModel.PayerName, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayeeName(manageMandateModel.PayeeName, false);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Get Token
        /// <summary>
        /// Header checks, then AppId (up to 255), SubType (up to 20) and Challenge (up to 1024),
        /// all mandatory. A blank challenge is reported only after the other fields pass.
        /// </summary>
        public static ValidationResponse GetToken(GetTokenRequest getTokenRequestModel)
        {
            ValidationResponse response = ValidateMobileNumber(getTokenRequestModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(getTokenRequestModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(getTokenRequestModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(getTokenRequestModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAppId(getTokenRequestModel.AppId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSubType(getTokenRequestModel.SubType);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChallenge(getTokenRequestModel.Challenge);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region List Psp Keys
        /// <summary>
        /// Header checks, then AppId and PspOrgId, both mandatory. The AppId limit of 255 is shared
        /// with GetToken, since both call the same check.
        /// </summary>
        public static ValidationResponse ListPspKeys(ListPspKeysRequest listPspKeysModel)
        {
            ValidationResponse response = ValidateMobileNumber(listPspKeysModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(listPspKeysModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(listPspKeysModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(listPspKeysModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAppId(listPspKeysModel.AppId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePspOrgId(listPspKeysModel.PspOrgId);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Get Profile Details
        /// <summary>
        /// Header checks, then a mandatory ProfileId of up to 255 characters.
        /// </summary>
        public static ValidationResponse GetProfileDetails(GetProfileDetailsRequest getProfileDetailsModel)
        {
            ValidationResponse response = ValidateMobileNumber(getProfileDetailsModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(getProfileDetailsModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(getProfileDetailsModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(getProfileDetailsModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(getProfileDetailsModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Get Profile Id Based On Mobile Number
        /// <summary>
        /// Only the four mandatory header checks; ProfileId is not looked at, so a model without
        /// one passes.
        /// </summary>
        public static ValidationResponse GetProfileIdBasedOnMobileNumber(GetProfileIdBasedOnMobileNumberRequest getProfileIdBasedOnMobileNumberModel)
        {
            ValidationResponse response = ValidateMobileNumber(getProfileIdBasedOnMobileNumberModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(getProfileIdBasedOnMobileNumberModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(getProfileIdBasedOnMobileNumberModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(getProfileIdBasedOnMobileNumberModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Update User Mobile
        /// <summary>
        /// Header checks followed by a mandatory ProfileId. The rules are identical to
        /// GetProfileDetails and UpdateUserDevice.
        /// </summary>
        public static ValidationResponse UpdateUserMobile(UpdateUserMobileRequest updateUserMobileModel)
        {
            ValidationResponse response = ValidateMobileNumber(updateUserMobileModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(updateUserMobileModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(updateUserMobileModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(updateUserMobileModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(updateUserMobileModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Update User Device
        /// <summary>
        /// Header checks followed by a mandatory ProfileId, the same sequence as UpdateUserMobile.
        /// </summary>
        public static ValidationResponse UpdateUserDevice(UpdateUserDeviceRequest updateUserDeviceModel)
        {
            ValidationResponse response = ValidateMobileNumber(updateUserDeviceModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(updateUserDeviceModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(updateUserDeviceModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(updateUserDeviceModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(updateUserDeviceModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Deregister Profile
        /// <summary>
        /// Header checks, then ProfileId and Reason (required), the model's VirtaulAddress
        /// (optional), and DeleteVaFlag (required, up to 10).
        /// </summary>
        public static ValidationResponse DeregisterProfile(DeregisterProfileRequest deregisterProfileModel)
        {
            ValidationResponse response = ValidateMobileNumber(deregisterProfileModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(deregisterProfileModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(deregisterProfileModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(deregisterProfileModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(deregisterProfileModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateReason(deregisterProfileModel.Reason);
            if (!response.IsValid)
            {
                return response;
            }

            // The address comes from the model property VirtaulAddress and binds to the private
            // string overload. With false, a blank address passes and the flag check below still
            // runs.
            response = ValidateVirtualAddress(deregisterProfileModel.VirtaulAddress, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeleteVaFlag(deregisterProfileModel.DeleteVaFlag);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Virtual Address Availability
        /// <summary>
        /// Header checks, then a mandatory virtual address. The mobile number is read from
        /// DataMobile rather than Mobile, so the 10-character rule applies to that property.
        /// </summary>
        public static ValidationResponse VirtualAddressAvailability(VirtualAddressAvailabilityRequest virtualAddressAvailabilityModel)
        {
            // DataMobile, not Mobile, is the property tested here; a value placed in a differently
            // named field is not seen by this check.
            ValidationResponse response = ValidateMobileNumber(virtualAddressAvailabilityModel.DataMobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(virtualAddressAvailabilityModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(virtualAddressAvailabilityModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(virtualAddressAvailabilityModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            // Binds to the private (string, bool) overload because the argument is the address
            // string, not the request. The default makes it mandatory, up to 255 characters.
            response = ValidateVirtualAddress(virtualAddressAvailabilityModel.VirtualAddress);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Generate Otp
        /// <summary>
        /// Header checks, then a mandatory AccountProvider. Ifsc, AccountNumber and PayerVa are all
        /// passed false, and so is the name check that follows, so most of this request's fields
        /// may be blank.
        /// </summary>
        public static ValidationResponse GenerateOtp(GenerateOtpRequest generateOtpModel)
        {
            ValidationResponse response = ValidateMobileNumber(generateOtpModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(generateOtpModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(generateOtpModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(generateOtpModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountProvider(generateOtpModel.AccountProvider);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateIfsc(generateOtpModel.Ifsc, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountNumber(generateOtpModel.AccountNumber, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayerVa(generateOtpModel.PayerVa, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayeeName(generateOtpModel.PayerName, false);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region List Accounts
        /// <summary>
        /// Header checks plus a mandatory AccountProvider of up to 20 characters.
        /// </summary>
        public static ValidationResponse ListAccounts(ListAccountsRequest listAccountsModel)
        {
            ValidationResponse response = ValidateMobileNumber(listAccountsModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(listAccountsModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(listAccountsModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(listAccountsModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountProvider(listAccountsModel.AccountProvider);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Register Mobile Number
        /// <summary>
        /// Registration checks, in order: header, AccountProvider, Otp, AccountNumber, Mpin,
        /// CardDigits (exactly 6), ExpiryDate (exactly 4), VirtualAddress, Name, DefaultDebit,
        /// DefaultCredit and ActionFlag. All are mandatory except Name. Mpin is required here,
        /// unlike the payment requests.
        /// </summary>
        public static ValidationResponse RegisterMobileNumber(RegisterMobileNumberRequest registerMobileNumberModel)
        {
            ValidationResponse response = ValidateMobileNumber(registerMobileNumberModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(registerMobileNumberModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(registerMobileNumberModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(registerMobileNumberModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountProvider(registerMobileNumberModel.AccountProvider);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateOtp(registerMobileNumberModel.Otp);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountNumber(registerMobileNumberModel.AccountNumber);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateMpin(registerMobileNumberModel.Mpin);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateCardDigits(registerMobileNumberModel.CardDigits);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateExpiryDate(registerMobileNumberModel.ExpiryDate);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateVirtualAddress(registerMobileNumberModel.VirtualAddress);
            if (!response.IsValid)
            {
                return response;
            }

            // Name is optional at registration, while StoreAccountDetails and
            // MerchantStoreAccountDetails require it.
            response = ValidateName(registerMobileNumberModel.Name, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDefaultDebit(registerMobileNumberModel.DefaultDebit);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDefaultCredit(registerMobileNumberModel.DefaultCredit);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateActionFlag(registerMobileNumberModel.ActionFlag);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Store Account Details
        /// <summary>
        /// Header checks, then AccountProvider, Ifsc (optional), AccountNumber, Mmid (optional,
        /// exactly 7 when present), VirtualAddress, AccountType, Name, DefaultDebit and
        /// DefaultCredit. AccountType and Name are required here.
        /// </summary>
        public static ValidationResponse StoreAccountDetails(StoreAccountDetailsRequest storeAccountDetailsModel)
        {
            ValidationResponse response = ValidateMobileNumber(storeAccountDetailsModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(storeAccountDetailsModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(storeAccountDetailsModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(storeAccountDetailsModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountProvider(storeAccountDetailsModel.AccountProvider);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateIfsc(storeAccountDetailsModel.Ifsc, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountNumber(storeAccountDetailsModel.AccountNumber);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateMmid(storeAccountDetailsModel.Mmid, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateVirtualAddress(storeAccountDetailsModel.VirtualAddress);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountType(storeAccountDetailsModel.AccountType);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateName(storeAccountDetailsModel.Name);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDefaultDebit(storeAccountDetailsModel.DefaultDebit);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDefaultCredit(storeAccountDetailsModel.DefaultCredit);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region List Virtual Addresses
        /// <summary>
        /// Header checks plus an optional ProfileId. A model with no profile id passes, while one
        /// longer than 255 characters fails.
        /// </summary>
        public static ValidationResponse ListVirtualAddresses(ListVirtualAddressesRequest listVirtualAddressesModel)
        {
            ValidationResponse response = ValidateMobileNumber(listVirtualAddressesModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(listVirtualAddressesModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(listVirtualAddressesModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(listVirtualAddressesModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(listVirtualAddressesModel.ProfileId, false);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region List Verified Addresses Entries
        /// <summary>
        /// Header checks plus an optional ProfileId, the same sequence as ListVirtualAddresses.
        /// </summary>
        public static ValidationResponse ListVerifiedAddressesEntries(ListVerifiedAddressesEntriesRequest listVerifiedAddressesEntriesModel)
        {
            ValidationResponse response = ValidateMobileNumber(listVerifiedAddressesEntriesModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(listVerifiedAddressesEntriesModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(listVerifiedAddressesEntriesModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(listVerifiedAddressesEntriesModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(listVerifiedAddressesEntriesModel.ProfileId, false);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region List Customer Accounts
        /// <summary>
        /// Header checks, then a mandatory ProfileId and an optional VirtualAddress that still must
        /// be at most 255 characters when present.
        /// </summary>
        public static ValidationResponse ListCustomerAccounts(ListCustomerAccountsRequest listCustomerAccountsModel)
        {
            ValidationResponse response = ValidateMobileNumber(listCustomerAccountsModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(listCustomerAccountsModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(listCustomerAccountsModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(listCustomerAccountsModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(listCustomerAccountsModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateVirtualAddress(listCustomerAccountsModel.VirtualAddress, false);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Change Primary Account
        /// <summary>
        /// Header checks, then Ifsc (optional), AccountNumber, VirtualAddress, ProfileId,
        /// DefaultDebit and DefaultCredit, which are required.
        /// </summary>
        public static ValidationResponse ChangePrimaryAccount(ChangePrimaryAccountRequest changePrimaryAccountModel)
        {
            ValidationResponse response = ValidateMobileNumber(changePrimaryAccountModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(changePrimaryAccountModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(changePrimaryAccountModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(changePrimaryAccountModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateIfsc(changePrimaryAccountModel.Ifsc, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountNumber(changePrimaryAccountModel.AccountNumber);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateVirtualAddress(changePrimaryAccountModel.VirtualAddress);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(changePrimaryAccountModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDefaultDebit(changePrimaryAccountModel.DefaultDebit);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDefaultCredit(changePrimaryAccountModel.DefaultCredit);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Pay To Contact
        /// <summary>
        /// Header checks, then SourceMobile (exactly 10 characters) and Source (up to 10), both
        /// mandatory. The caller's Mobile and the SourceMobile are checked independently; nothing
        /// compares them.
        /// </summary>
        public static ValidationResponse PayToContact(PayToContactRequest payToContactModel)
        {
            ValidationResponse response = ValidateMobileNumber(payToContactModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(payToContactModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(payToContactModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(payToContactModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSourceMobile(payToContactModel.SourceMobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSource(payToContactModel.Source);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Validate Virtual Address
        /// <summary>
        /// Public overload taking the request model; the private string overload of the same name
        /// does the per-field address check. After the header, ProfileId and VirtualAddress are
        /// required, while PayeeName and PtcMobile are optional.
        /// </summary>
        public static ValidationResponse ValidateVirtualAddress(ValidateVirtualAddressRequest validateVirtualAddressModel)
        {
            ValidationResponse response = ValidateMobileNumber(validateVirtualAddressModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(validateVirtualAddressModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(validateVirtualAddressModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(validateVirtualAddressModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(validateVirtualAddressModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            // Resolves to the private string overload by argument type. It does not call back into
            // this method.
            response = ValidateVirtualAddress(validateVirtualAddressModel.VirtualAddress);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayeeName(validateVirtualAddressModel.PayeeName, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePtcMobile(validateVirtualAddressModel.PtcMobile, false);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Pay Request Global Address
        /// <summary>
        /// Header and account checks like PayToVirtualAccount, but with no PayeeVa check.
        /// GlobalAddressType, PayeeName, Mcc and MerchantType are required, and PayeeMobile and
        /// PayeeMmid are optional. A request without a payee address passes provided those fields
        /// are set.
        /// </summary>
        public static ValidationResponse PayRequestGlobalAddress(PayRequestGlobalAddressRequest payRequestGlobalAddressModel)
        {
            ValidationResponse response = ValidateMobileNumber(payRequestGlobalAddressModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(payRequestGlobalAddressModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(payRequestGlobalAddressModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(payRequestGlobalAddressModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountProvider(payRequestGlobalAddressModel.AccountProvider);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateIfsc(payRequestGlobalAddressModel.Ifsc, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountNumber(payRequestGlobalAddressModel.AccountNumber, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateMpin(payRequestGlobalAddressModel.Mpin, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayerVa(payRequestGlobalAddressModel.PayerVa);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(payRequestGlobalAddressModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAmount(payRequestGlobalAddressModel.Amount);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountType(payRequestGlobalAddressModel.AccountType, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateNote(payRequestGlobalAddressModel.Note);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePreApproved(payRequestGlobalAddressModel.PreApproved);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateUseDefaultAcc(payRequestGlobalAddressModel.UseDefaultAcc, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDefaultDebit(payRequestGlobalAddressModel.DefaultDebit);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDefaultCredit(payRequestGlobalAddressModel.DefaultCredit);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateGlobalAddressType(payRequestGlobalAddressModel.GlobalAddressType);
            if (!response.IsValid)
            {
                return response;
            }

            // PayeeName is mandatory here, unlike most other payment requests, which pass false
            // for it.
            response = ValidatePayeeName(payRequestGlobalAddressModel.PayeeName);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateMcc(payRequestGlobalAddressModel.Mcc);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateMerchantType(payRequestGlobalAddressModel.MerchantType);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayeeMobile(payRequestGlobalAddressModel.PayeeMobile, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayeeMmid(payRequestGlobalAddressModel.PayeeMmid, false);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Common Pay Request
        /// <summary>
        /// The longest sequence in the class: header, account, addresses, amount, flags, QR,
        /// consent, tax and invoice fields in that order. The first failure ends the run, so a bad
        /// Mobile hides every later problem. PayeeVa is optional here, and PtcMobile, checked last,
        /// is mandatory.
        /// </summary>
        public static ValidationResponse CommonPayRequest(CommonPayRequestRequest commonPayRequestModel)
        {
            ValidationResponse response = ValidateMobileNumber(commonPayRequestModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(commonPayRequestModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(commonPayRequestModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(commonPayRequestModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountProvider(commonPayRequestModel.AccountProvider);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateIfsc(commonPayRequestModel.Ifsc, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountNumber(commonPayRequestModel.AccountNumber, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateMpin(commonPayRequestModel.Mpin, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayerVa(commonPayRequestModel.PayerVa);
            if (!response.IsValid)
            {
                return response;
            }

            // PayeeVa is optional only in this request; every other caller shown uses the
            // mandatory default.
            response = ValidatePayeeVa(commonPayRequestModel.PayeeVa, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(commonPayRequestModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAmount(commonPayRequestModel.Amount);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountType(commonPayRequestModel.AccountType, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateNote(commonPayRequestModel.Note);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePreApproved(commonPayRequestModel.PreApproved);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateUseDefaultAcc(commonPayRequestModel.UseDefaultAcc, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDefaultDebit(commonPayRequestModel.DefaultDebit);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDefaultCredit(commonPayRequestModel.DefaultCredit);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayeeName(commonPayRequestModel.PayeeName, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateTxnType(commonPayRequestModel.TxnType);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateMinAmount(commonPayRequestModel.MinAmount, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateCurrency(commonPayRequestModel.Currency, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateRefUrl(commonPayRequestModel.RefUrl, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateRoute(commonPayRequestModel.Route, false);
            if (!response.IsValid)
            {
                return response;
            }

            // InitiationMode is required and must be exactly 2 characters; a 1-character mode
            // fails even though most neighbouring fields are optional.
            response = ValidateInitiationMode(commonPayRequestModel.InitiationMode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateInstitutionType(commonPayRequestModel.InstitutionType, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateMcc(commonPayRequestModel.Mcc, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateNameValue(commonPayRequestModel.NameValue, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePurposeCode(commonPayRequestModel.PurposeCode, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateOriginatorName(commonPayRequestModel.OriginatorName, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateOriginatorType(commonPayRequestModel.OriginatorType, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateRefNo(commonPayRequestModel.RefNo, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAddressLocation(commonPayRequestModel.AddressLocation, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateCountry(commonPayRequestModel.Country, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateCity(commonPayRequestModel.City, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateMerchantCategoryIdentifier(commonPayRequestModel.MerchantCategoryIdentifier, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateQrVer(commonPayRequestModel.QrVer, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateQrMedium(commonPayRequestModel.QrMedium, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateQrTs(commonPayRequestModel.QrTs, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateQrExpireTs(commonPayRequestModel.QrExpireTs, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePinCode(commonPayRequestModel.PinCode, false);
            if (!response.IsValid)
            {
                return response;
            }

            // PayerConsentName is required, while PayerConsentType on the next check is optional.
            response = ValidatePayerConsentName(commonPayRequestModel.PayerConsentName);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayerConsentType(commonPayRequestModel.PayerConsentType, false);
            if (!response.IsValid)
            {
                return response;
            }

            // Cgst is passed false here, while Sgst, Cess, Igst, GstIncentive, GstPct and Gstin
            // after it use the mandatory default. So a request may omit Cgst but no other tax
            // field.
            response = ValidateCgst(commonPayRequestModel.Cgst, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSgst(commonPayRequestModel.Sgst);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateCess(commonPayRequestModel.Cess);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateIgst(commonPayRequestModel.Igst);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateGstIncentive(commonPayRequestModel.GstIncentive);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateGstPct(commonPayRequestModel.GstPct);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateGstin(commonPayRequestModel.Gstin);
            if (!response.IsValid)
            {
                return response;
            }

            // The three payee consent fields and the three invoice fields after them are all
            // mandatory in this request, while PayToMerchantVpa and MerchantCollectRequest pass
            // false for most of them.
            response = ValidatePayeeConsentName(commonPayRequestModel.PayeeConsentName);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayeeConsentType(commonPayRequestModel.PayeeConsentType);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayeeConsentValue(commonPayRequestModel.PayeeConsentValue);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateInvoiceName(commonPayRequestModel.InvoiceName);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateInvoiceNo(commonPayRequestModel.InvoiceNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateInvoiceDate(commonPayRequestModel.InvoiceDate);
            if (!response.IsValid)
            {
                return response;
            }

            // PtcMobile is mandatory and exactly 10 characters here; other requests that check it
            // pass false.
            response = ValidatePtcMobile(commonPayRequestModel.PtcMobile);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Get Pending Request
        /// <summary>
        /// Header checks, then VirtualAddress (optional), ProfileId (required) and PayerConsent
        /// (required, exactly one character).
        /// </summary>
        public static ValidationResponse GetPendingRequest(GetPendingRequestRequest getPendingRequestModel)
        {
            ValidationResponse response = ValidateMobileNumber(getPendingRequestModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(getPendingRequestModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(getPendingRequestModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(getPendingRequestModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateVirtualAddress(getPendingRequestModel.VirtualAddress, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(getPendingRequestModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayerConsent(getPendingRequestModel.PayerConsent);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Approve Reject Pending Collect Request
        /// <summary>
        /// Header and account checks, then payment fields. AccountType is required here, while most
        /// payment requests pass false for it. PayerAmount (up to 10), UpiTranlogId (up to 25),
        /// Action and PayerConsentName are required. PayerConsentType and BlockDays are optional.
        /// </summary>
        public static ValidationResponse ApproveRejectPendingCollectRequest(ApproveRejectPendingCollectRequestRequest approveRejectPendingCollectRequestModel)
        {
            ValidationResponse response = ValidateMobileNumber(approveRejectPendingCollectRequestModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(approveRejectPendingCollectRequestModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(approveRejectPendingCollectRequestModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(approveRejectPendingCollectRequestModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountProvider(approveRejectPendingCollectRequestModel.AccountProvider);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateIfsc(approveRejectPendingCollectRequestModel.Ifsc, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountNumber(approveRejectPendingCollectRequestModel.AccountNumber);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateMpin(approveRejectPendingCollectRequestModel.Mpin, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayeeVa(approveRejectPendingCollectRequestModel.PayeeVa);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayerVa(approveRejectPendingCollectRequestModel.PayerVa);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(approveRejectPendingCollectRequestModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAmount(approveRejectPendingCollectRequestModel.Amount);
            if (!response.IsValid)
            {
                return response;
            }

            // The mandatory default applies, so a blank account type fails here though it passes
            // in PayToVirtualAccount and CollectRequest.
            response = ValidateAccountType(approveRejectPendingCollectRequestModel.AccountType);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateNote(approveRejectPendingCollectRequestModel.Note);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePreApproved(approveRejectPendingCollectRequestModel.PreApproved);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayerAmount(approveRejectPendingCollectRequestModel.PayerAmount);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateUpiTranlogId(approveRejectPendingCollectRequestModel.UpiTranlogId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAction(approveRejectPendingCollectRequestModel.Action);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayerConsentName(approveRejectPendingCollectRequestModel.PayerConsentName);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayerConsentType(approveRejectPendingCollectRequestModel.PayerConsentType, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateBlockDays(approveRejectPendingCollectRequestModel.BlockDays, false);
            if (!response.IsValid)
            {
                return response;
            }


            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Transaction Status
        /// <summary>
        /// Header checks, then OriSeqNo and ProfileId (required), and MandateTxnFlag (exactly one
        /// character) and Umn (up to 255), both optional.
        /// </summary>
        public static ValidationResponse TransactionStatus(TransactionStatusRequest transactionStatusModel)
        {
            ValidationResponse response = ValidateMobileNumber(transactionStatusModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(transactionStatusModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(transactionStatusModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(transactionStatusModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateOriSeqNo(transactionStatusModel.OriSeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(transactionStatusModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateMandateTxnFlag(transactionStatusModel.MandateTxnFlag, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateUmn(transactionStatusModel.Umn, false);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Balance Inquiry
        /// <summary>
        /// Header checks, then AccountProvider, Ifsc (optional), AccountNumber, ProfileId,
        /// VirtualAddress, AccountType (optional), Mpin and ShowStatus (optional). Mpin is required
        /// here, unlike the payment requests.
        /// </summary>
        public static ValidationResponse BalanceInquiry(BalanceInquiryRequest balanceInquiryModel)
        {
            ValidationResponse response = ValidateMobileNumber(balanceInquiryModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(balanceInquiryModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(balanceInquiryModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(balanceInquiryModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountProvider(balanceInquiryModel.AccountProvider);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateIfsc(balanceInquiryModel.Ifsc, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountNumber(balanceInquiryModel.AccountNumber);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(balanceInquiryModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateVirtualAddress(balanceInquiryModel.VirtualAddress);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountType(balanceInquiryModel.AccountType, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateMpin(balanceInquiryModel.Mpin);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateShowStatus(balanceInquiryModel.ShowStatus, false);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Mini Statement
        /// <summary>
        /// Header checks, then ProfileId and FromDate and ToDate, each exactly 8 characters and
        /// required. Nothing checks that FromDate precedes ToDate.
        /// </summary>
        public static ValidationResponse MiniStatement(MiniStatementRequest miniStatementModel)
        {
            ValidationResponse response = ValidateMobileNumber(miniStatementModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(miniStatementModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(miniStatementModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(miniStatementModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(miniStatementModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateFromDate(miniStatementModel.FromDate);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateToDate(miniStatementModel.ToDate);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Change Mpin
        /// <summary>
        /// Header checks, then ProfileId, AccountProvider, Ifsc (optional), AccountNumber,
        /// AccountType, VirtualAddress, OldMpin and NewMpin. All but Ifsc are required. Old and new
        /// values are not compared.
        /// </summary>
        public static ValidationResponse ChangeMpin(ChangeMpinRequest changeMpinModel)
        {
            ValidationResponse response = ValidateMobileNumber(changeMpinModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(changeMpinModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(changeMpinModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(changeMpinModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(changeMpinModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountProvider(changeMpinModel.AccountProvider);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateIfsc(changeMpinModel.Ifsc, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountNumber(changeMpinModel.AccountNumber);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountType(changeMpinModel.AccountType);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateVirtualAddress(changeMpinModel.VirtualAddress);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateOldMpin(changeMpinModel.OldMpin);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateNewMpin(changeMpinModel.NewMpin);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Pay To Merchant Vpa
        /// <summary>
        /// Payment checks like PayToVirtualAccount, followed by merchant fields. Mcc,
        /// PayerConsentName, MerchantType and RefId are required. The QR, tax, consent and invoice
        /// fields are passed false, the reverse of CommonPayRequest, which requires most tax and
        /// invoice fields.
        /// </summary>
        public static ValidationResponse PayToMerchantVpa(PayToMerchantVpaRequest payToMerchantVpaModel)
        {
            ValidationResponse response = ValidateMobileNumber(payToMerchantVpaModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(payToMerchantVpaModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(payToMerchantVpaModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(payToMerchantVpaModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountProvider(payToMerchantVpaModel.AccountProvider);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateIfsc(payToMerchantVpaModel.Ifsc, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountNumber(payToMerchantVpaModel.AccountNumber, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateMpin(payToMerchantVpaModel.Mpin, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayerVa(payToMerchantVpaModel.PayerVa);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayeeVa(payToMerchantVpaModel.PayeeVa);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(payToMerchantVpaModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAmount(payToMerchantVpaModel.Amount);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountType(payToMerchantVpaModel.AccountType, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateNote(payToMerchantVpaModel.Note);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePreApproved(payToMerchantVpaModel.PreApproved);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateUseDefaultAcc(payToMerchantVpaModel.UseDefaultAcc, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDefaultDebit(payToMerchantVpaModel.DefaultDebit);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDefaultCredit(payToMerchantVpaModel.DefaultCredit);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayeeName(payToMerchantVpaModel.PayeeName, false);
            if (!response.IsValid)
            {
                return response;
            }
            response = ValidateMinAmount(payToMerchantVpaModel.MinAmount, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateCurrency(payToMerchantVpaModel.Currency, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateRefUrl(payToMerchantVpaModel.RefUrl, false);
            if (!response.IsValid)
            {
                return response;
            }


            // Mcc is required here and must be exactly 4 characters, while CommonPayRequest passes
            // false for the same check.
            response = ValidateMcc(payToMerchantVpaModel.Mcc);
            if (!response.IsValid)
            {
                return response;
            }



            response = ValidateQrVer(payToMerchantVpaModel.QrVer, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateQrMedium(payToMerchantVpaModel.QrMedium, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateQrTs(payToMerchantVpaModel.QrTs, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateQrExpireTs(payToMerchantVpaModel.QrExpireTs, false);
            if (!response.IsValid)
            {
                return response;
            }



            response = ValidatePinCode(payToMerchantVpaModel.PinCode, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayerConsentName(payToMerchantVpaModel.PayerConsentName);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayerConsentType(payToMerchantVpaModel.PayerConsentType, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateCgst(payToMerchantVpaModel.Cgst, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSgst(payToMerchantVpaModel.Sgst, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateCess(payToMerchantVpaModel.Cess, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateIgst(payToMerchantVpaModel.Igst, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateGstIncentive(payToMerchantVpaModel.GstIncentive, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateGstPct(payToMerchantVpaModel.GstPct, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateGstin(payToMerchantVpaModel.Gstin, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayeeConsentName(payToMerchantVpaModel.PayeeConsentName, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayeeConsentType(payToMerchantVpaModel.PayeeConsentType, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayeeConsentValue(payToMerchantVpaModel.PayeeConsentValue, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateInvoiceName(payToMerchantVpaModel.InvoiceName, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateInvoiceNo(payToMerchantVpaModel.InvoiceNo, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateInvoiceDate(payToMerchantVpaModel.InvoiceDate, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePtcMobile(payToMerchantVpaModel.PtcMobile, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateMerchantType(payToMerchantVpaModel.MerchantType);
            if (!response.IsValid)
            {
                return response;
            }

            // RefId is required, up to 35 characters, and is checked after MerchantType.
            response = ValidateRefId(payToMerchantVpaModel.RefId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateQrQuery(payToMerchantVpaModel.QrQuery, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateGst(payToMerchantVpaModel.Gst, false);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Transactions Pull
        /// <summary>
        /// Starts at DeviceId: there is no mobile check, so a model without a mobile number can
        /// pass. Then SeqNo, ChannelCode, Vpa, FromTimestamp and ToTimestamp, each mandatory.
        /// </summary>
        public static ValidationResponse TransactionsPull(TransactionsPullRequest transactionsPullModel)
        {
            ValidationResponse response = ValidateDeviceId(transactionsPullModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(transactionsPullModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(transactionsPullModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateVpa(transactionsPullModel.Vpa);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateFromTimestamp(transactionsPullModel.FromTimestamp);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateToTimestamp(transactionsPullModel.ToTimestamp);
            if (!response.IsValid)
            {
                return response;
            }


            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Merchant Store Account Details
        /// <summary>
        /// Merchant registration checks, in order: header, AccountProvider, Ifsc, account fields,
        /// Mcc, payee consent (optional), MerchantType, Mmid (optional), VirtualAddress, Name, Mid,
        /// Msid, Mtid, then brand, legal, franchise and OD flag (optional), OwnershipType
        /// (required), and the optional location and originator fields.
        /// </summary>
        public static ValidationResponse MerchantStoreAccountDetails(MerchantStoreAccountDetailsRequest MerchantStoreAccountDetailsModel)
        {
            ValidationResponse response = ValidateMobileNumber(MerchantStoreAccountDetailsModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(MerchantStoreAccountDetailsModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(MerchantStoreAccountDetailsModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(MerchantStoreAccountDetailsModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountProvider(MerchantStoreAccountDetailsModel.AccountProvider);
            if (!response.IsValid)
            {
                return response;
            }

            // Ifsc uses the mandatory default only in this request, so a blank value fails here
            // with IfscEmpty though other requests accept it.
            response = ValidateIfsc(MerchantStoreAccountDetailsModel.Ifsc);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountNumber(MerchantStoreAccountDetailsModel.AccountNumber);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountType(MerchantStoreAccountDetailsModel.AccountType);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDefaultDebit(MerchantStoreAccountDetailsModel.DefaultDebit);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDefaultCredit(MerchantStoreAccountDetailsModel.DefaultCredit);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateMcc(MerchantStoreAccountDetailsModel.Mcc);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayeeConsentName(MerchantStoreAccountDetailsModel.PayeeConsentName, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayeeConsentType(MerchantStoreAccountDetailsModel.PayeeConsentType, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayeeConsentValue(MerchantStoreAccountDetailsModel.PayeeConsentValue, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateMerchantType(MerchantStoreAccountDetailsModel.MerchantType);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateMmid(MerchantStoreAccountDetailsModel.Mmid, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateVirtualAddress(MerchantStoreAccountDetailsModel.VirtualAddress);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateName(MerchantStoreAccountDetailsModel.Name);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateMid(MerchantStoreAccountDetailsModel.Mid);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateMsid(MerchantStoreAccountDetailsModel.Msid);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateMtid(MerchantStoreAccountDetailsModel.Mtid);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateBrand(MerchantStoreAccountDetailsModel.Brand, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateLegal(MerchantStoreAccountDetailsModel.Legal, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateFranchise(MerchantStoreAccountDetailsModel.Franchise, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAllowPaymentFromOd(MerchantStoreAccountDetailsModel.AllowPaymentFromOd, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateOwnershipType(MerchantStoreAccountDetailsModel.OwnershipType);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateInstitutionType(MerchantStoreAccountDetailsModel.InstitutionType, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateRoute(MerchantStoreAccountDetailsModel.Route, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateNameValue(MerchantStoreAccountDetailsModel.NameValue, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePurposeCode(MerchantStoreAccountDetailsModel.PurposeCode, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateOriginatorName(MerchantStoreAccountDetailsModel.OriginatorName, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateOriginatorType(MerchantStoreAccountDetailsModel.OriginatorType, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateRefNo(MerchantStoreAccountDetailsModel.RefNo, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAddressLocation(MerchantStoreAccountDetailsModel.AddressLocation, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateCity(MerchantStoreAccountDetailsModel.City, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateMerchantCategoryIdentifier(MerchantStoreAccountDetailsModel.MerchantCategoryIdentifier, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateCountry(MerchantStoreAccountDetailsModel.Country, false);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Merchant Collect Request
        /// <summary>
        /// Collect checks with merchant fields. Required fields include AccountNumber, both
        /// addresses, ProfileId, Amount, Note, Mcc, PayeeConsentName, ExpireAfter, MerchantType and
        /// RefId. Tax, invoice, payer account and identity fields after them are optional, but
        /// still length-checked when present.
        /// </summary>
        public static ValidationResponse MerchantCollectRequest(MerchantCollectRequestRequest merchantCollectRequestModel)
        {
            ValidationResponse response = ValidateMobileNumber(merchantCollectRequestModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(merchantCollectRequestModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(merchantCollectRequestModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(merchantCollectRequestModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountProvider(merchantCollectRequestModel.AccountProvider);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateIfsc(merchantCollectRequestModel.Ifsc, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountNumber(merchantCollectRequestModel.AccountNumber);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayerVa(merchantCollectRequestModel.PayerVa);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayeeVa(merchantCollectRequestModel.PayeeVa);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(merchantCollectRequestModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAmount(merchantCollectRequestModel.Amount);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountType(merchantCollectRequestModel.AccountType, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateNote(merchantCollectRequestModel.Note);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateMinAmount(merchantCollectRequestModel.MinAmount, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateMcc(merchantCollectRequestModel.Mcc);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePinCode(merchantCollectRequestModel.PinCode, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateCgst(merchantCollectRequestModel.Cgst, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSgst(merchantCollectRequestModel.Sgst, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateCess(merchantCollectRequestModel.Cess, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateGstPct(merchantCollectRequestModel.GstPct, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateGstin(merchantCollectRequestModel.Gstin, false);
            if (!response.IsValid)
            {
                return response;
            }

            // PayeeConsentName is mandatory here, while the consent type and value after it are
            // optional.
            response = ValidatePayeeConsentName(merchantCollectRequestModel.PayeeConsentName);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayeeConsentType(merchantCollectRequestModel.PayeeConsentType, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayeeConsentValue(merchantCollectRequestModel.PayeeConsentValue, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateInvoiceName(merchantCollectRequestModel.InvoiceName, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateInvoiceNo(merchantCollectRequestModel.InvoiceNo, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateInvoiceDate(merchantCollectRequestModel.InvoiceDate, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePtcMobile(merchantCollectRequestModel.PtcMobile, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateExpireAfter(merchantCollectRequestModel.ExpireAfter);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateMerchantType(merchantCollectRequestModel.MerchantType);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateRefId(merchantCollectRequestModel.RefId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayerName(merchantCollectRequestModel.PayerName, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateValidatePayerAccount(merchantCollectRequestModel.ValidatePayerAccount, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayerAccount(merchantCollectRequestModel.PayerAccount, false);
            if (!response.IsValid)
            {
                return response;
            }
            response = ValidatePayerIfsc(merchantCollectRequestModel.PayerIfsc, false);
            if (!response.IsValid)
            {
                return response;
            }
            response = ValidateRegIdNo(merchantCollectRequestModel.RegIdNo, false);
            if (!response.IsValid)
            {
                return response;
            }
            response = ValidateTier(merchantCollectRequestModel.Tier, false);
            if (!response.IsValid)
            {
                return response;
            }
            response = ValidateGst(merchantCollectRequestModel.Gst, false);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Merchant Refund Request
        /// <summary>
        /// Header checks, then ProfileId, OriSeqNo (up to 255) and PayerVa, all required.
        /// </summary>
        public static ValidationResponse MerchantRefundRequest(MerchantRefundRequestRequest merchantRefundRequestModel)
        {
            ValidationResponse response = ValidateMobileNumber(merchantRefundRequestModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(merchantRefundRequestModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(merchantRefundRequestModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(merchantRefundRequestModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(merchantRefundRequestModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateOriSeqNo(merchantRefundRequestModel.OriSeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayerVa(merchantRefundRequestModel.PayerVa);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Manage Verified Addresses
        /// <summary>
        /// Header checks, then ProfileId, VirtualAddress, Operation (up to 10), MerchantName (up to
        /// 100) and Url (up to 100), all required.
        /// </summary>
        public static ValidationResponse ManageVerifiedAddresses(ManageVerifiedAddressesRequest manageVerifiedAddressesModel)
        {
            ValidationResponse response = ValidateMobileNumber(manageVerifiedAddressesModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(manageVerifiedAddressesModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(manageVerifiedAddressesModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(manageVerifiedAddressesModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(manageVerifiedAddressesModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateVirtualAddress(manageVerifiedAddressesModel.VirtualAddress);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateOperation(manageVerifiedAddressesModel.Operation);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateMerchantName(manageVerifiedAddressesModel.MerchantName);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateUrl(manageVerifiedAddressesModel.Url);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Get Auto Created Vpa
        /// <summary>
        /// Only the four mandatory header checks.
        /// </summary>
        public static ValidationResponse GetAutoCreatedVpa(GetAutoCreatedVpaRequest getAutoCreatedVpaModel)
        {
            ValidationResponse response = ValidateMobileNumber(getAutoCreatedVpaModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(getAutoCreatedVpaModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(getAutoCreatedVpaModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(getAutoCreatedVpaModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Device Binding
        /// <summary>
        /// Header checks, then a mandatory ChannelCustomerId of up to 100 characters.
        /// </summary>
        public static ValidationResponse DeviceBinding(DeviceBindingRequest deviceBindingModel)
        {
            ValidationResponse response = ValidateMobileNumber(deviceBindingModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(deviceBindingModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(deviceBindingModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(deviceBindingModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCustomerId(deviceBindingModel.ChannelCustomerId);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Reclaim Vpa
        /// <summary>
        /// Only the four mandatory header checks; any other field on the model is ignored.
        /// </summary>
        public static ValidationResponse ReclaimVpa(ReclaimVpaRequest reclaimVpaModel)
        {
            ValidationResponse response = ValidateMobileNumber(reclaimVpaModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(reclaimVpaModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(reclaimVpaModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(reclaimVpaModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Pull Sms Request
        /// <summary>
        /// Checks only Mobile, ChannelIdentifier and MessageText, all mandatory. There are no
        /// device, sequence or channel code checks.
        /// </summary>
        public static ValidationResponse PullSmsRequest(PullSmsRequestRequest pullSmsRequestModel)
        {
            ValidationResponse response = ValidateMobileNumber(pullSmsRequestModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelIdentifier(pullSmsRequestModel.ChannelIdentifier);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateMessageText(pullSmsRequestModel.MessageText);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Get Vpa Details
        /// <summary>
        /// Header checks plus a mandatory ProfileId.
        /// </summary>
        public static ValidationResponse GetVpaDetails(GetVpaDetailsRequest getVpaDetailsModel)
        {
            ValidationResponse response = ValidateMobileNumber(getVpaDetailsModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(getVpaDetailsModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(getVpaDetailsModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(getVpaDetailsModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(getVpaDetailsModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Get Transaction Details
        /// <summary>
        /// Header checks plus a mandatory ProfileId, the same sequence as GetVpaDetails.
        /// </summary>
        public static ValidationResponse GetTransactionDetails(GetTransactionDetailsRequest getTransactionDetailsModel)
        {
            ValidationResponse response = ValidateMobileNumber(getTransactionDetailsModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(getTransactionDetailsModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(getTransactionDetailsModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(getTransactionDetailsModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(getTransactionDetailsModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Get Transaction History
        /// <summary>
        /// Header checks, then ProfileId, StartTime and EndTime (exactly 8 each), an optional Limit
        /// and a mandatory Offset (at most 2 characters each).
        /// </summary>
        public static ValidationResponse GetTransactionHistory(GetTransactionHistoryRequest getTransactionHistoryModel)
        {
            ValidationResponse response = ValidateMobileNumber(getTransactionHistoryModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(getTransactionHistoryModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(getTransactionHistoryModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(getTransactionHistoryModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(getTransactionHistoryModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateStartTime(getTransactionHistoryModel.StartTime);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateEndTime(getTransactionHistoryModel.EndTime);
            if (!response.IsValid)
            {
                return response;
            }

            // Limit may be blank, but Offset on the next check may not. A request with Offset "0"
            // and no Limit passes.
            response = ValidateLimit(getTransactionHistoryModel.Limit, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateOffset(getTransactionHistoryModel.Offset);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Blocked Unblocked Vpa
        /// <summary>
        /// Header checks, then ProfileId, Vpa and BlockVpa, all mandatory.
        /// </summary>
        public static ValidationResponse BlockedUnblockedVpa(BlockedUnblockedVpaRequest blockedUnblockedVpaModel)
        {
            ValidationResponse response = ValidateMobileNumber(blockedUnblockedVpaModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(blockedUnblockedVpaModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(blockedUnblockedVpaModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(blockedUnblockedVpaModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(blockedUnblockedVpaModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateVpa(blockedUnblockedVpaModel.Vpa);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateBlockVpa(blockedUnblockedVpaModel.BlockVpa);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Blocked Vpa List
        /// <summary>
        /// Header checks plus a mandatory ProfileId.
        /// </summary>
        public static ValidationResponse BlockedVpaList(BlockedVpaListRequest blockedVpaListModel)
        {
            ValidationResponse response = ValidateMobileNumber(blockedVpaListModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(blockedVpaListModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(blockedVpaListModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(blockedVpaListModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(blockedVpaListModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Get Complaint Reason Codes
        /// <summary>
        /// Every check here passes false, so a model whose fields are all null or blank returns
        /// IsValid true. Values that are present must still meet each length rule; a 5-character
        /// Mobile fails.
        /// </summary>
        public static ValidationResponse GetComplaintReasonCodes(GetComplaintReasonCodesRequest getComplaintReasonCodesModel)
        {
            ValidationResponse response = ValidateMobileNumber(getComplaintReasonCodesModel.Mobile, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(getComplaintReasonCodesModel.DeviceId, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(getComplaintReasonCodesModel.SeqNo, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(getComplaintReasonCodesModel.ChannelCode, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(getComplaintReasonCodesModel.ProfileId, false);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Raise Transaction Complaint
        /// <summary>
        /// Mobile, DeviceId and ChannelCode are optional, but SeqNo, ProfileId and OriSeqNo are
        /// required. Remark is optional. A blank SeqNo therefore fails even when the optional
        /// fields before it are blank.
        /// </summary>
        public static ValidationResponse RaiseTransactionComplaint(RaiseTransactionComplaintRequest raiseTransactionComplaintModel)
        {
            ValidationResponse response = ValidateMobileNumber(raiseTransactionComplaintModel.Mobile, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(raiseTransactionComplaintModel.DeviceId, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(raiseTransactionComplaintModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(raiseTransactionComplaintModel.ChannelCode, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(raiseTransactionComplaintModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateOriSeqNo(raiseTransactionComplaintModel.OriSeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateRemark(raiseTransactionComplaintModel.Remark, false);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Get Complaint List
        /// <summary>
        /// Mobile, DeviceId and ChannelCode are optional, while SeqNo and ProfileId are required.
        /// </summary>
        public static ValidationResponse GetComplaintList(GetComplaintListRequest getComplaintListModel)
        {
            ValidationResponse response = ValidateMobileNumber(getComplaintListModel.Mobile, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(getComplaintListModel.DeviceId, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(getComplaintListModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(getComplaintListModel.ChannelCode, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(getComplaintListModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Check Transaction Complaint Dispute Status
        /// <summary>
        /// Mobile, SeqNo, ProfileId, OriSeqNo and Category are required. DeviceId, ChannelCode and
        /// History are optional.
        /// </summary>
        public static ValidationResponse CheckTransactionComplaintDisputeStatus(CheckTransactionComplaintDisputeStatusRequest checkTransactionComplaintDisputeStatusModel)
        {
            ValidationResponse response = ValidateMobileNumber(checkTransactionComplaintDisputeStatusModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(checkTransactionComplaintDisputeStatusModel.DeviceId, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(checkTransactionComplaintDisputeStatusModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(checkTransactionComplaintDisputeStatusModel.ChannelCode, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(checkTransactionComplaintDisputeStatusModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateOriSeqNo(checkTransactionComplaintDisputeStatusModel.OriSeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateCategory(checkTransactionComplaintDisputeStatusModel.Category);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateHistory(checkTransactionComplaintDisputeStatusModel.History, false);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Request Dispute
        /// <summary>
        /// Uses none of the common header checks. It runs OrgId (exactly 6), AdjRefId (up to 30),
        /// OriSeqNo, AdjFlag (up to 5), AdjReasonCode (up to 5) and AdjAmount (up to 10), all
        /// required, then an optional Remark.
        /// </summary>
        public static ValidationResponse RequestDispute(RequestDisputeRequest requestDisputeModel)
        {
            ValidationResponse response = ValidateOrgId(requestDisputeModel.OrgId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAdjRefId(requestDisputeModel.AdjRefId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateOriSeqNo(requestDisputeModel.OriSeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAdjFlag(requestDisputeModel.AdjFlag);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAdjReasonCode(requestDisputeModel.AdjReasonCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAdjAmount(requestDisputeModel.AdjAmount);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateRemark(requestDisputeModel.Remark, false);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Get Pending Mandates
        /// <summary>
        /// Header checks plus a mandatory ProfileId.
        /// </summary>
        public static ValidationResponse GetPendingMandates(GetPendingMandatesRequest getPendingMandatesModel)
        {
            ValidationResponse response = ValidateMobileNumber(getPendingMandatesModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(getPendingMandatesModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(getPendingMandatesModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(getPendingMandatesModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(getPendingMandatesModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Approve Reject Pending Mandates
        /// <summary>
        /// Shares most of ManageMandate's checks and order, but without AmountRule, Note,
        /// MandateName, the dates, ExpireAfter or names. It adds a mandatory Umn at the end.
        /// PreApproved, Ifsc, DebitRule, Mpin and BlockFund are optional.
        /// </summary>
        public static ValidationResponse ApproveRejectPendingMandates(ApproveRejectPendingMandatesRequest approveRejectPendingMandatesModel)
        {
            ValidationResponse response = ValidateMobileNumber(approveRejectPendingMandatesModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(approveRejectPendingMandatesModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(approveRejectPendingMandatesModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(approveRejectPendingMandatesModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePreApproved(approveRejectPendingMandatesModel.PreApproved, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(approveRejectPendingMandatesModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayeeVa(approveRejectPendingMandatesModel.PayeeVa);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayerVa(approveRejectPendingMandatesModel.PayerVa);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAction(approveRejectPendingMandatesModel.Action);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateMode(approveRejectPendingMandatesModel.Mode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateIfsc(approveRejectPendingMandatesModel.Ifsc, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountNumber(approveRejectPendingMandatesModel.AccountNumber);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountProvider(approveRejectPendingMandatesModel.AccountProvider);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAmount(approveRejectPendingMandatesModel.Amount);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateFrequency(approveRejectPendingMandatesModel.Frequency);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDebitRule(approveRejectPendingMandatesModel.DebitRule, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateMpin(approveRejectPendingMandatesModel.Mpin, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateRevokeable(approveRejectPendingMandatesModel.Revokeable);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateShareToPayee(approveRejectPendingMandatesModel.ShareToPayee);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateBlockFund(approveRejectPendingMandatesModel.BlockFund, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateUmn(approveRejectPendingMandatesModel.Umn);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Get All Mandates
        /// <summary>
        /// Header checks, then ProfileId and VirtualAddress (required) and an optional MandateMode
        /// of up to 10 characters.
        /// </summary>
        public static ValidationResponse GetAllMandates(GetAllMandatesRequest getAllMandatesModel)
        {
            ValidationResponse response = ValidateMobileNumber(getAllMandatesModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(getAllMandatesModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(getAllMandatesModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(getAllMandatesModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(getAllMandatesModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateVirtualAddress(getAllMandatesModel.VirtualAddress);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateMandateMode(getAllMandatesModel.MandateMode, false);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Mandate History
        /// <summary>
        /// Header checks, then ProfileId, VirtualAddress and Umn, all required.
        /// </summary>
        public static ValidationResponse MandateHistory(MandateHistoryRequest mandateHistoryModel)
        {
            ValidationResponse response = ValidateMobileNumber(mandateHistoryModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(mandateHistoryModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(mandateHistoryModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(mandateHistoryModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(mandateHistoryModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateVirtualAddress(mandateHistoryModel.VirtualAddress);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateUmn(mandateHistoryModel.Umn);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Initiate Mandate Collect
        /// <summary>
        /// Header checks, then ProfileId, PayerVa, Umn, PayeeVa, AccountNumber, Amount, Frequency,
        /// DebitRule and Note. Amount is optional here, while DebitRule is required. That is the
        /// reverse of ManageMandate, which requires Amount and passes false for DebitRule.
        /// </summary>
        public static ValidationResponse InitiateMandateCollect(InitiateMandateCollectRequest initiateMandateCollectModel)
        {
            ValidationResponse response = ValidateMobileNumber(initiateMandateCollectModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(initiateMandateCollectModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(initiateMandateCollectModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(initiateMandateCollectModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(initiateMandateCollectModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayerVa(initiateMandateCollectModel.PayerVa);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateUmn(initiateMandateCollectModel.Umn);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePayeeVa(initiateMandateCollectModel.PayeeVa);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateAccountNumber(initiateMandateCollectModel.AccountNumber);
            if (!response.IsValid)
            {
                return response;
            }

            // Amount is passed false, so a mandate collect with no amount passes, while a present
            // amount must still be at most 14 characters.
            response = ValidateAmount(initiateMandateCollectModel.Amount, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateFrequency(initiateMandateCollectModel.Frequency);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDebitRule(initiateMandateCollectModel.DebitRule);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateNote(initiateMandateCollectModel.Note);
            if (!response.IsValid)
            {
                return response;
            }


            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Get Upi Number Status
        /// <summary>
        /// Header checks, then ProfileId and VirtualAddress (required), and UpiNumber (up to 16),
        /// Type (up to 10) and UserConsent (at most 1), all optional.
        /// </summary>
        public static ValidationResponse GetUpiNumberStatus(GetUpiNumberStatusRequest getUpiNumberStatusModel)
        {
            ValidationResponse response = ValidateMobileNumber(getUpiNumberStatusModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(getUpiNumberStatusModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(getUpiNumberStatusModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(getUpiNumberStatusModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(getUpiNumberStatusModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateVirtualAddress(getUpiNumberStatusModel.VirtualAddress);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateUpiNumber(getUpiNumberStatusModel.UpiNumber, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateType(getUpiNumberStatusModel.Type, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateUserConsent(getUpiNumberStatusModel.UserConsent, false);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region Manange Upi Number
        /// <summary>
        /// Header checks, then ProfileId, VirtualAddress and UpiNumber (required), PreviousVpa and
        /// UserConsent (optional), and Operation and ReqStatus (required). UpiNumber is required
        /// here though GetUpiNumberStatus passes false for it.
        /// </summary>
        public static ValidationResponse ManangeUpiNumber(ManangeUpiNumberRequest manangeUpiNumberModel)
        {
            ValidationResponse response = ValidateMobileNumber(manangeUpiNumberModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(manangeUpiNumberModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(manangeUpiNumberModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(manangeUpiNumberModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(manangeUpiNumberModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateVirtualAddress(manangeUpiNumberModel.VirtualAddress);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateUpiNumber(manangeUpiNumberModel.UpiNumber);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidatePreviousVpa(manangeUpiNumberModel.PreviousVpa, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateUserConsent(manangeUpiNumberModel.UserConsent, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateOperation(manangeUpiNumberModel.Operation);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateReqStatus(manangeUpiNumberModel.ReqStatus);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #region List Upi Number
        /// <summary>
        /// The order differs from the other requests. Action is checked before ChannelCode, and
        /// SeqNo only after ProfileId and VirtualAddress. So a model with a blank SeqNo and a blank
        /// Action returns actionEmpty, not SeqNoEmpty. VirtualAddress and Status are optional.
        /// </summary>
        public static ValidationResponse ListUpiNumber(ListUpiNumberRequest listUpiNumberModel)
        {
            ValidationResponse response = ValidateMobileNumber(listUpiNumberModel.Mobile);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateDeviceId(listUpiNumberModel.DeviceId);
            if (!response.IsValid)
            {
                return response;
            }

            // Action sits where SeqNo normally comes; moving checks here changes which failure a
            // caller sees first.
            response = ValidateAction(listUpiNumberModel.Action);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateChannelCode(listUpiNumberModel.ChannelCode);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateProfileId(listUpiNumberModel.ProfileId);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateVirtualAddress(listUpiNumberModel.VirtualAddress, false);
            if (!response.IsValid)
            {
                return response;
            }

            response = ValidateSeqNo(listUpiNumberModel.SeqNo);
            if (!response.IsValid)
            {
                return response;
            }

            // Status is optional and checked last; when present it must be exactly one character.
            response = ValidateStatus(listUpiNumberModel.Status, false);
            if (!response.IsValid)
            {
                return response;
            }

            return new ValidationResponse { IsValid = true };
        }
        #endregion
        #endregion
    }
}
