/*
 * Calls a UPI payment API, one async method per endpoint, and turns each reply into a
 * ResponseModel instead of throwing. Every method runs the same steps: check the request with the
 * matching ValidatorHelper method, POST it as JSON to _baseUrl plus an endpoint constant through
 * one named HttpClient, treat a non-2xx status as failure, then deserialize the body and accept it
 * only if the reply's own fields report success. The methods share only the injected logger,
 * client factory and base URL and keep no state between calls, so they can be called in any order
 * or concurrently. Any failure comes back with IsSuccess false and a Message telling which step
 * failed.
 */
using ExpSplit.Infrastructure.Services;
using ExpSplit.Utilities.IciciUpiModel;
using ExpSplit.Utilities.IciciUpiModel.Requests;
using ExpSplit.Utilities.IciciUpiModel.Responses;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System.Net.Http.Json;
using static ExpSplit.Utilities.IciciUpiConstants;

namespace ExpSplit.Services
{
    public partial class IciciUpiService: IIciciUpiService
    {
        /// <summary>
        /// Sends the request and returns the deserialized reply only when the HTTP status is 2xx,
        /// Success is true and the numeric Response code equals 0. Every other outcome yields
        /// IsSuccess false with the reason in Message. Each path returns the response object, so
        /// callers get null only if the nullable return type is used elsewhere.
        /// </summary>
        public async Task<ResponseModel<ReclaimVpaResponse>?> ReclaimVpa(ReclaimVpaRequest request)
        {
            // Created before the try so that the validation, HTTP, reply and exception paths all
            // fill and return this same object. Data is set only on the success path and keeps its
            // default everywhere else.
            var response = new ResponseModel<ReclaimVpaResponse>();
            try
            {
                // An invalid request stops here, before any client is created or network call
                // made. The validator's message is logged and passed back unchanged as Message.
                var validationResponse = ValidatorHelper.ReclaimVpa(request);
                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);
                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;
                    return response;
                }

                // The name selects the handlers and settings registered for it with
                // IHttpClientFactory. Every method here uses the same literal, so renaming it in
                // one method and not the others would give them different client configurations.
                var client = _httpClientFactory.CreateClient("IciciUpiClient");
                // The URL is built by plain string concatenation, so any slash between base and
                // path must already be in _baseUrl or the endpoint constant. PostAsJsonAsync
                // writes the request with System.Text.Json, while the reply below is read with
                // Newtonsoft, so property-naming attributes on request and response models belong
                // to different libraries.
                var httpResponse = await client.PostAsJsonAsync(_baseUrl + EndPoints.V1ReclaimVPA, request);
                // The body is read before the status check so that an error reply's text can be
                // logged and returned together with the status code.
                var content = await httpResponse.Content.ReadAsStringAsync();

                // The status enum prints by name, so a 500 reply with body "oops" gives Message
                // "InternalServerError: oops".
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"ReclaimVpa Error: {httpResponse.StatusCode}: {content}");
                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {content}";
                    return response;
                }

                // Malformed JSON throws here and is reported through the catch block. A body that
                // is the JSON literal null gives a null result, which the next check rejects.
                var result = JsonConvert.DeserializeObject<ReclaimVpaResponse>(content);
                // Here Response is compared with the number 0, unlike the methods that compare
                // against the string "00". The check Success != true rejects false and, where the
                // property is nullable, a missing value too.
                if (result == null || result.Success != true || result.Response != 0)
                {
                    _logger.LogError($"ReclaimVpa Error: {result?.Response}: {result?.Message}");
                    response.IsSuccess = false;
                    response.Message = $"{result?.Response}: {result?.Message}";
                    return response;
                }

                response.IsSuccess = true;
                response.Data = result;
                return response;
            }
            catch (Exception ex)
            {
                // Network errors, timeouts and JSON parse errors all end here. Only the exception
                // message is logged, not the stack trace or inner exception.
                _logger.LogError($"ReclaimVpa Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = $"Exception: {ex.Message}";
                return response;
            }
        }

        /// <summary>
        /// Follows the same steps as ReclaimVpa, but acceptance rests on the Response string alone.
        /// No Success flag is checked for this endpoint.
        /// </summary>
        public async Task<ResponseModel<PullSmsRequestResponse>?> PullSmsRequest(PullSmsRequestRequest request)
        {
            var response = new ResponseModel<PullSmsRequestResponse>();
            try
            {
                var validationResponse = ValidatorHelper.PullSmsRequest(request);
                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);
                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;
                    return response;
                }

                var client = _httpClientFactory.CreateClient("IciciUpiClient");
                var httpResponse = await client.PostAsJsonAsync(_baseUrl + EndPoints.V1PullSMSRequest, request);

                var content = await httpResponse.Content.ReadAsStringAsync();

                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"PullSmsRequest Error: {httpResponse.StatusCode}: {content}");
                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {content}";
                    return response;
                }

                var result = JsonConvert.DeserializeObject<PullSmsRequestResponse>(content);
                // 0.ToString("00") pads to two digits and yields "00", so this is an exact string
                // match. A Response of "00" passes, while "0", "000" or " 00" fails.
                if (result == null || result.Response != 0.ToString("00"))
                {
                    _logger.LogError("PullSmsRequest Error: " + result?.Response);
                    response.IsSuccess = false;
                    // Unlike the other methods, only the code goes into Message, with no reply
                    // message. When the body deserialized to null, Message is an empty string.
                    response.Message = result?.Response ?? "";
                    return response;
                }

                response.IsSuccess = true;
                response.Data = result;
                return response;
            }
            catch (Exception ex)
            {
                _logger.LogError("PullSmsRequest Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = $"Exception: {ex.Message}";
                return response;
            }
        }

        /// <summary>
        /// Acceptance needs Success true and a numeric Response of 0, the same rule as ReclaimVpa
        /// and BlockedUnblockedVpa.
        /// </summary>
        public async Task<ResponseModel<GetVpaDetailsResponse>?> GetVpaDetails(GetVpaDetailsRequest request)
        {
            var response = new ResponseModel<GetVpaDetailsResponse>();
            try
            {
                var validationResponse = ValidatorHelper.GetVpaDetails(request);
                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);
                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;
                    return response;
                }

                var client = _httpClientFactory.CreateClient("IciciUpiClient");

                var httpResponse = await client.PostAsJsonAsync(_baseUrl + EndPoints.V1GetVPADetails, request);

                var content = await httpResponse.Content.ReadAsStringAsync();

                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"GetVpaDetails Error: {httpResponse.StatusCode}: {content}");
                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {content}";
                    return response;
                }

                var result = JsonConvert.DeserializeObject<GetVpaDetailsResponse>(content);
                // Both the log line and Message read "<Response>: <Message>". With a null result,
                // the interpolation leaves just ": " as the whole Message.
                if (result == null || result.Success != true || result.Response != 0)
                {
                    _logger.LogError($"GetVpaDetails Error: {result?.Response}: {result?.Message}");
                    response.IsSuccess = false;
                    response.Message = $"{result?.Response}: {result?.Message}";
                    return response;
                }

                response.IsSuccess = true;
                response.Data = result;
                return response;
            }
            catch (Exception ex)
            {
                _logger.LogError("GetVpaDetails Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = $"Exception: {ex.Message}";
                return response;
            }
        }

        /// <summary>
        /// Here Response is a string code, so acceptance needs Success true and Response exactly
        /// "00". Both conditions must hold.
        /// </summary>
        public async Task<ResponseModel<GetTransactionDetailsResponse>?> GetTransactionDetails(GetTransactionDetailsRequest request)
        {
            var response = new ResponseModel<GetTransactionDetailsResponse>();
            try
            {
                var validationResponse = ValidatorHelper.GetTransactionDetails(request);
                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);
                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;
                    return response;
                }

                var client = _httpClientFactory.CreateClient("IciciUpiClient");
                var httpResponse = await client.PostAsJsonAsync(_baseUrl + EndPoints.V1GetTransactionDetails, request);

                var content = await httpResponse.Content.ReadAsStringAsync();

                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"GetTransactionDetails Error: {httpResponse.StatusCode}: {content}");
                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {content}";
                    return response;
                }

                var result = JsonConvert.DeserializeObject<GetTransactionDetailsResponse>(content);
                // If either condition fails, the reply's code and message are sent back together.
                // For Response "01" with Message "x", the caller sees "01: x".
                if (result == null || result.Success != true || result.Response != 0.ToString("00"))
                {
                    _logger.LogError("GetTransactionDetails Error: " + result?.Response + ": " + result?.Message);
                    response.IsSuccess = false;
                    // String concatenation treats null as empty, so a null result gives ": " here,
                    // the same text the interpolated form produces in the numeric-code methods.
                    response.Message = result?.Response + ": " + result?.Message;
                    return response;
                }

                response.IsSuccess = true;
                response.Data = result;
                return response;
            }
            catch (Exception ex)
            {
                _logger.LogError("GetTransactionDetails Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = $"Exception: {ex.Message}";
                return response;
            }
        }

        /// <summary>
        /// Uses the same acceptance rule as GetTransactionDetails: Success true and Response "00".
        /// The request goes to the history endpoint instead.
        /// </summary>
        public async Task<ResponseModel<GetTransactionHistoryResponse>?> GetTransactionHistory(GetTransactionHistoryRequest request)
        {
            var response = new ResponseModel<GetTransactionHistoryResponse>();
            try
            {
                var validationResponse = ValidatorHelper.GetTransactionHistory(request);
                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);
                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;
                    return response;
                }

                var client = _httpClientFactory.CreateClient("IciciUpiClient");
                var httpResponse = await client.PostAsJsonAsync(_baseUrl + EndPoints.V1GetTransactionHistory, request);

                var content = await httpResponse.Content.ReadAsStringAsync();

                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"GetTransactionHistory Error: {httpResponse.StatusCode}: {content}");
                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {content}";
                    return response;
                }

                var result = JsonConvert.DeserializeObject<GetTransactionHistoryResponse>(content);
                if (result == null || result.Success != true || result.Response != 0.ToString("00"))
                {
                    _logger.LogError("GetTransactionHistory Error: " + result?.Response + ": " + result?.Message);
                    response.IsSuccess = false;
                    response.Message = result?.Response + ": " + result?.Message;
                    return response;
                }

                response.IsSuccess = true;
                // Data holds the whole deserialized reply, so callers also see the Success and
                // Response values that were checked above.
                response.Data = result;
                return response;
            }
            catch (Exception ex)
            {
                _logger.LogError("GetTransactionHistory Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = $"Exception: {ex.Message}";
                return response;
            }
        }

        /// <summary>
        /// Accepts the reply on Success true together with a numeric Response of 0. A reply with
        /// Success true but any other code is still reported as a failure.
        /// </summary>
        public async Task<ResponseModel<BlockedUnblockedVpaResponse>?> BlockedUnblockedVpa(BlockedUnblockedVpaRequest request)
        {
            var response = new ResponseModel<BlockedUnblockedVpaResponse>();
            try
            {
                var validationResponse = ValidatorHelper.BlockedUnblockedVpa(request);
                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);
                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;
                    return response;
                }

                var client = _httpClientFactory.CreateClient("IciciUpiClient");

                var httpResponse = await client.PostAsJsonAsync(_baseUrl + EndPoints.V1BlockUnblockVPA, request);

                var content = await httpResponse.Content.ReadAsStringAsync();

                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"BlockedUnblockedVpa Error: {httpResponse.StatusCode}: {content}");
                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {content}";
                    return response;
                }

                var result = JsonConvert.DeserializeObject<BlockedUnblockedVpaResponse>(content);
                // Because Response is compared with an integer here, the reply model must carry a
                // numeric code. That differs from the string "00" rule used by the transaction and
                // complaint methods.
                if (result == null || result.Success != true || result.Response != 0)
                {
                    _logger.LogError($"BlockedUnblockedVpa Error: {result?.Response}: {result?.Message}");
                    response.IsSuccess = false;
                    response.Message = $"{result?.Response}: {result?.Message}";
                    return response;
                }

                response.IsSuccess = true;
                response.Data = result;
                return response;
            }
            catch (Exception ex)
            {
                _logger.LogError("BlockedUnblockedVpa Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = $"Exception: {ex.Message}";
                return response;
            }
        }

        /// <summary>
        /// Like PullSmsRequest, this ignores any Success flag and accepts on Response "00" alone.
        /// Unlike it, both the code and the message are reported on failure.
        /// </summary>
        public async Task<ResponseModel<BlockedVpaListResponse>?> BlockedVpaList(BlockedVpaListRequest request)
        {
            var response = new ResponseModel<BlockedVpaListResponse>();
            try
            {
                var validationResponse = ValidatorHelper.BlockedVpaList(request);
                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);
                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;
                    return response;
                }

                var client = _httpClientFactory.CreateClient("IciciUpiClient");
                var httpResponse = await client.PostAsJsonAsync(_baseUrl + EndPoints.V1BlockedVpaList, request);

                var content = await httpResponse.Content.ReadAsStringAsync();

                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"BlockedVpaList Error: {httpResponse.StatusCode}: {content}");
                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {content}";
                    return response;
                }

                var result = JsonConvert.DeserializeObject<BlockedVpaListResponse>(content);
                // A reply whose Success field is false but whose Response is "00" is still
                // returned as a success from this method.
                if (result == null || result.Response != 0.ToString("00"))
                {
                    _logger.LogError("BlockedVpaList Error: " + result?.Response + ": " + result?.Message);
                    response.IsSuccess = false;
                    response.Message = result?.Response + ": " + result?.Message;
                    return response;
                }

                response.IsSuccess = true;
                response.Data = result;
                return response;
            }
            catch (Exception ex)
            {
                _logger.LogError("BlockedVpaList Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = $"Exception: {ex.Message}";
                return response;
            }
        }

        /// <summary>
        /// Accepted on Response "00" alone, with no Success check, the same rule as BlockedVpaList.
        /// </summary>
        public async Task<ResponseModel<GetComplaintReasonCodesResponse>?> GetComplaintReasonCodes(GetComplaintReasonCodesRequest request)
        {
            var response = new ResponseModel<GetComplaintReasonCodesResponse>();
            try
            {
                var validationResponse = ValidatorHelper.GetComplaintReasonCodes(request);
                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);
                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;
                    return response;
                }

                var client = _httpClientFactory.CreateClient("IciciUpiClient");

                var httpResponse = await client.PostAsJsonAsync(_baseUrl + EndPoints.V1GetComplaintReasonCode, request);

                var content = await httpResponse.Content.ReadAsStringAsync();

                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"GetComplaintReasonCodes Error: {httpResponse.StatusCode}: {content}");
                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {content}";
                    return response;
                }

                var result = JsonConvert.DeserializeObject<GetComplaintReasonCodesResponse>(content);
                // The validation, HTTP and exception branches around this check are the same as in
                // the other methods. Only the endpoint constant and this acceptance rule tell them
                // apart.
                if (result == null || result.Response != 0.ToString("00"))
                {
                    _logger.LogError("GetComplaintReasonCodes Error: " + result?.Response + ": " + result?.Message);
                    response.IsSuccess = false;
                    response.Message = result?.Response + ": " + result?.Message;
                    return response;
                }

                response.IsSuccess = true;
                response.Data = result;
                return response;
            }
            catch (Exception ex)
            {
                _logger.LogError("GetComplaintReasonCodes Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = $"Exception: {ex.Message}";
                return response;
            }
        }

        /// <summary>
        /// Acceptance needs Success true and Response "00". The method makes one attempt and never
        /// retries, so an exception after the request is sent, such as a timeout, returns IsSuccess
        /// false even though the request may already have reached the server.
        /// </summary>
        public async Task<ResponseModel<RaiseTransactionComplaintResponse>?> RaiseTransactionComplaint(RaiseTransactionComplaintRequest request)
        {
            var response = new ResponseModel<RaiseTransactionComplaintResponse>();
            try
            {
                var validationResponse = ValidatorHelper.RaiseTransactionComplaint(request);
                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);
                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;
                    return response;
                }

                var client = _httpClientFactory.CreateClient("IciciUpiClient");
                var httpResponse = await client.PostAsJsonAsync(_baseUrl + EndPoints.V1RaiseTransactionComplaint, request);

                var content = await httpResponse.Content.ReadAsStringAsync();

                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"RaiseTransactionComplaint Error: {httpResponse.StatusCode}: {content}");
                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {content}";
                    return response;
                }

                var result = JsonConvert.DeserializeObject<RaiseTransactionComplaintResponse>(content);
                // Both checks apply. A reply with Response "00" but Success false or missing is
                // treated as a failure, and its code and message are returned.
                if (result == null || result.Success != true || result.Response != 0.ToString("00"))
                {
                    _logger.LogError("RaiseTransactionComplaint Error: " + result?.Response + ": " + result?.Message);
                    response.IsSuccess = false;
                    response.Message = result?.Response + ": " + result?.Message;
                    return response;
                }

                response.IsSuccess = true;
                response.Data = result;
                return response;
            }
            catch (Exception ex)
            {
                // Exception text is prefixed with "Exception: " in Message, which lets callers
                // tell it apart from validation, HTTP-status and reply failures, since those carry
                // no prefix.
                _logger.LogError("RaiseTransactionComplaint Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = $"Exception: {ex.Message}";
                return response;
            }
        }
    }
}
