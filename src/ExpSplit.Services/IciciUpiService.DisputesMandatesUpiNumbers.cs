/*
 * Wraps a set of UPI dispute, mandate and UPI-number operations of an external HTTP API in one
 * uniform pattern that reports outcomes through a ResponseModel instead of throwing. Each method
 * first runs its matching ValidatorHelper check, then takes the named "IciciUpiClient" from the
 * shared _httpClientFactory, posts the request as JSON to the shared _baseUrl joined with an
 * endpoint constant, reads the reply body as text and decodes it with Newtonsoft.Json. A call
 * succeeds only when the HTTP status is 2xx and the decoded body passes that method's own result
 * checks. Every other path sets IsSuccess to false, fills Message and logs through the shared
 * _logger. The methods keep no state between calls and need no particular call order.
 */
using ExpSplit.Infrastructure.Services;
using ExpSplit.Utilities;
using ExpSplit.Utilities.IciciUpiModel;
using ExpSplit.Utilities.IciciUpiModel.Requests;
using ExpSplit.Utilities.IciciUpiModel.Responses;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace ExpSplit.Services
{
    public partial class IciciUpiService : IIciciUpiService
    {
        /// <summary>
        /// Fetches the complaint list. There are four failure exits: the request fails validation,
        /// the HTTP status is not 2xx, the body decodes to null or reports a failing result, or an
        /// exception is thrown. Only when all checks pass does it return IsSuccess true with the
        /// decoded body in Data. Data is never assigned on a failure path, so callers should test
        /// IsSuccess before reading it.
        /// </summary>
        public async Task<ResponseModel<GetComplaintListResponse>> GetComplaintList(GetComplaintListRequest request)
        {
            // The result object is created before the try block, so the catch block can fill in
            // and return the same instance.
            var response = new ResponseModel<GetComplaintListResponse>();
            try
            {
                // Validation runs before any network work, so a rejected request makes no HTTP
                // call. The validator's message becomes the result Message unchanged, with no
                // prefix.
                ValidationResponse validation = ValidatorHelper.GetComplaintList(request);
                if (!validation.IsValid)
                {
                    _logger.LogError(validation.Message);
                    response.IsSuccess = false;
                    response.Message = validation.Message;
                    return response;
                }
                // The named client picks up whatever handlers, headers or timeouts were registered
                // under "IciciUpiClient". The factory manages the underlying handler lifetime, so
                // creating a client on each call is the normal usage.
                var httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                // The URL is plain string concatenation with no separator added, so _baseUrl and
                // the endpoint constant must already join into a full URL. PostAsJsonAsync
                // serializes the request with System.Text.Json web defaults (camelCase names),
                // while the reply is decoded with Newtonsoft.Json. Naming attributes on request
                // models and on response models therefore belong to different libraries.
                var httpResponse = await httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1GetComplaintList, request);
                // The body is read before the status check so that an error reply's text can go
                // into both the log and the Message.
                var responseContent = await httpResponse.Content.ReadAsStringAsync();
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"GetComplaintList Error: {httpResponse.StatusCode}: {responseContent}");
                    response.IsSuccess = false;
                    // The status enum name is paired with the raw body. For example, a 400 reply
                    // whose body is bad input gives the Message "BadRequest: bad input".
                    response.Message = $"{httpResponse.StatusCode}: {responseContent}";
                    return response;

                }
                // If the JSON is malformed, DeserializeObject throws and control goes to the catch
                // block below. A literal null body yields null data, which the next check handles.
                var data = JsonConvert.DeserializeObject<GetComplaintListResponse>(responseContent);
                // The result code is compared as a string with 0.ToString("00"), which is "00". A
                // reply carrying "0" therefore counts as a failure even if Success is true. Both
                // Success and the code must agree for the call to pass.
                if (data is null || !data.Success || data.Response != 0.ToString("00"))
                {
                    _logger.LogError("GetComplaintList Error: " + data?.Response + ": " + data?.Message);
                    response.IsSuccess = false;
                    // The null-conditional operator keeps this line from throwing when data is
                    // null. Concatenation turns those nulls into empty text, so in that case the
                    // Message is just ": ".
                    response.Message = data?.Response + ": " + data?.Message;
                    return response;
                }
                // IsSuccess becomes true only here, after validation, HTTP status and body checks
                // have all passed.
                response.IsSuccess = true;
                response.Data = data;
                return response;
            }
            catch (Exception ex)
            {
                // Catches anything raised inside the try block, including network failures,
                // timeouts and JSON parse errors, so the method reports failure through the model
                // rather than throwing. Only ex.Message is logged, not the stack trace. The
                // "Exception: " prefix distinguishes this case from status-code and result-code
                // messages.
                _logger.LogError("GetComplaintList Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
                return response;
            }
        }

        /// <summary>
        /// Follows the same validate, post and decode steps as GetComplaintList. The one difference
        /// is the result check: no Success flag is consulted here, so the reply's code alone
        /// decides the outcome.
        /// </summary>
        public async Task<ResponseModel<CheckTransactionComplaintDisputeStatusResponse>> CheckTransactionComplaintDisputeStatus(CheckTransactionComplaintDisputeStatusRequest request)
        {
            var response = new ResponseModel<CheckTransactionComplaintDisputeStatusResponse>();
            try
            {
                ValidationResponse validation = ValidatorHelper.CheckTransactionComplaintDisputeStatus(request);
                if (!validation.IsValid)
                {
                    _logger.LogError(validation.Message);
                    response.IsSuccess = false;
                    response.Message = validation.Message;
                    return response;
                }
                var httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                var httpResponse = await httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1CheckTransactionDisputeStatus, request);
                var responseContent = await httpResponse.Content.ReadAsStringAsync();
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"CheckTransactionComplaintDisputeStatus Error: {httpResponse.StatusCode}: {responseContent}");
                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {responseContent}";
                    return response;

                }
                var data = JsonConvert.DeserializeObject<CheckTransactionComplaintDisputeStatusResponse>(responseContent);
                // A non-null body passes whenever Response equals "00", whatever else it reports.
                // For example, Response "02" with Message "Pending" gives IsSuccess false and the
                // Message "02: Pending".
                if (data is null || data.Response != 0.ToString("00"))
                {
                    _logger.LogError("CheckTransactionComplaintDisputeStatus Error: " + data?.Response + ": " + data?.Message);
                    response.IsSuccess = false;
                    response.Message = data?.Response + ": " + data?.Message;
                    return response;
                }
                response.IsSuccess = true;
                response.Data = data;
                return response;

            }
            catch (Exception ex)
            {
                _logger.LogError("CheckTransactionComplaintDisputeStatus Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
                return response;
            }
        }

        /// <summary>
        /// Raises a dispute for a transaction using the same sequence. The Message prefix tells
        /// which stage failed: the validator's own text, an HTTP status name, a result code, or
        /// "Exception: ".
        /// </summary>
        public async Task<ResponseModel<RequestDisputeResponse>> RequestDispute(RequestDisputeRequest request)
        {
            var response = new ResponseModel<RequestDisputeResponse>();
            try
            {
                ValidationResponse validation = ValidatorHelper.RequestDispute(request);
                if (!validation.IsValid)
                {
                    _logger.LogError(validation.Message);
                    response.IsSuccess = false;
                    response.Message = validation.Message;
                    return response;
                }
                var httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                var httpResponse = await httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1RequestDispute, request);
                var responseContent = await httpResponse.Content.ReadAsStringAsync();
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"RequestDispute Error: {httpResponse.StatusCode}: {responseContent}");
                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {responseContent}";
                    return response;

                }
                var data = JsonConvert.DeserializeObject<RequestDisputeResponse>(responseContent);
                // As in CheckTransactionComplaintDisputeStatus, only a null body and a result code
                // other than "00" are treated as failures. No Success flag is tested.
                if (data is null || data.Response != 0.ToString("00"))
                {
                    _logger.LogError("RequestDispute Error: " + data?.Response + ": " + data?.Message);
                    response.IsSuccess = false;
                    response.Message = data?.Response + ": " + data?.Message;
                    return response;
                }
                response.IsSuccess = true;
                response.Data = data;
                return response;
            }
            catch (Exception ex)
            {
                _logger.LogError("RequestDispute Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
                return response;
            }
        }


        /// <summary>
        /// Fetches pending mandates. Its result check needs both Success true and a "00" code, the
        /// same as GetComplaintList.
        /// </summary>
        public async Task<ResponseModel<GetPendingMandatesResponse>> GetPendingMandates(GetPendingMandatesRequest request)
        {
            var response = new ResponseModel<GetPendingMandatesResponse>();
            try
            {
                ValidationResponse validation = ValidatorHelper.GetPendingMandates(request);
                if (!validation.IsValid)
                {
                    _logger.LogError(validation.Message);
                    response.IsSuccess = false;
                    response.Message = validation.Message;
                    return response;
                }
                var httpClient = _httpClientFactory.CreateClient("IciciUpiClient");
                // The request is posted exactly as received after validation; nothing is added to
                // or changed in it before sending.
                var httpResponse = await httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1GetPendingMandates, request);
                var responseContent = await httpResponse.Content.ReadAsStringAsync();
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"GetPendingMandates Error: {httpResponse.StatusCode}: {responseContent}");
                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {responseContent}";
                    return response;

                }
                var data = JsonConvert.DeserializeObject<GetPendingMandatesResponse>(responseContent);
                // For example, a body with Success true but Response "01" and Message "No data"
                // yields IsSuccess false with the Message "01: No data". A body with Response "00"
                // but Success false also fails.
                if (data is null || !data.Success || data.Response != 0.ToString("00"))
                {
                    _logger.LogError("GetPendingMandates Error: " + data?.Response + ": " + data?.Message);
                    response.IsSuccess = false;
                    response.Message = data?.Response + ": " + data?.Message;
                    return response;
                }
                response.IsSuccess = true;
                response.Data = data;
                return response;
            }
            catch (Exception ex)
            {
                _logger.LogError("GetPendingMandates Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
                return response;
            }
        }



        /// <summary>
        /// Handles approval or rejection of pending mandates by posting to the
        /// V1Rejectpendingmandates endpoint. Unlike most methods here, it reads its result code as
        /// a number.
        /// </summary>
        public async Task<ResponseModel<ApproveRejectPendingMandatesResponse>> ApproveRejectPendingMandates(ApproveRejectPendingMandatesRequest request)
        {
            var response = new ResponseModel<ApproveRejectPendingMandatesResponse>();
            try
            {
                ValidationResponse validation = ValidatorHelper.ApproveRejectPendingMandates(request);
                if (!validation.IsValid)
                {
                    _logger.LogError(validation.Message);
                    response.IsSuccess = false;
                    response.Message = validation.Message;
                    return response;
                }
                var httpClient = _httpClientFactory.CreateClient("IciciUpiClient");
                var httpResponse = await httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1Rejectpendingmandates, request);
                var responseContent = await httpResponse.Content.ReadAsStringAsync();
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"ApproveRejectPendingMandates Error: {httpResponse.StatusCode}: {responseContent}");
                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {responseContent}";
                    return response;

                }
                var data = JsonConvert.DeserializeObject<ApproveRejectPendingMandatesResponse>(responseContent);
                // Response is compared with the integer 0 rather than the string "00", so this
                // reply model carries a numeric code, and only a code equal to 0 together with
                // Success true counts as success.
                if (data is null || !data.Success || data.Response != 0)
                {
                    _logger.LogError($"ApproveRejectPendingMandates Error: {data?.Response}: {data?.Message}");
                    response.IsSuccess = false;
                    // Interpolation also renders nulls as empty text, so a null body gives ": ",
                    // the same as the concatenated messages elsewhere. A numeric code 5 with
                    // Message "Declined" gives "5: Declined".
                    response.Message = $"{data?.Response}: {data?.Message}";
                    return response;
                }
                response.IsSuccess = true;
                response.Data = data;
                return response;
            }
            catch (Exception ex)
            {
                _logger.LogError("ApproveRejectPendingMandates Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
                return response;
            }
        }


        /// <summary>
        /// Lists all mandates. A null body, Success false, or any code other than "00" each produce
        /// a failed result with the code and message joined by ": ".
        /// </summary>
        public async Task<ResponseModel<GetAllMandatesResponse>> GetAllMandates(GetAllMandatesRequest request)
        {
            var response = new ResponseModel<GetAllMandatesResponse>();
            try
            {
                ValidationResponse validation = ValidatorHelper.GetAllMandates(request);
                if (!validation.IsValid)
                {
                    _logger.LogError(validation.Message);
                    response.IsSuccess = false;
                    response.Message = validation.Message;
                    return response;
                }
                var httpClient = _httpClientFactory.CreateClient("IciciUpiClient");
                // This call shares the base URL and client name with every other method, so
                // changing either affects all of them at once.
                var httpResponse = await httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1GetAllMandates, request);
                var responseContent = await httpResponse.Content.ReadAsStringAsync();
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"GetAllMandates Error: {httpResponse.StatusCode}: {responseContent}");
                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {responseContent}";
                    return response;

                }
                var data = JsonConvert.DeserializeObject<GetAllMandatesResponse>(responseContent);
                if (data is null || !data.Success || data.Response != 0.ToString("00"))
                {
                    _logger.LogError("GetAllMandates Error: " + data?.Response + ": " + data?.Message);
                    response.IsSuccess = false;
                    response.Message = data?.Response + ": " + data?.Message;
                    return response;
                }
                response.IsSuccess = true;
                response.Data = data;
                return response;
            }
            catch (Exception ex)
            {
                _logger.LogError("GetAllMandates Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
                return response;
            }
        }


        /// <summary>
        /// Retrieves the history of a mandate. It uses the same four failure exits and the same
        /// Success-plus-"00" rule as GetAllMandates.
        /// </summary>
        public async Task<ResponseModel<MandateHistoryResponse>> MandateHistory(MandateHistoryRequest request)
        {
            var response = new ResponseModel<MandateHistoryResponse>();
            try
            {
                ValidationResponse validation = ValidatorHelper.MandateHistory(request);
                if (!validation.IsValid)
                {
                    _logger.LogError(validation.Message);
                    response.IsSuccess = false;
                    response.Message = validation.Message;
                    return response;
                }
                var httpClient = _httpClientFactory.CreateClient("IciciUpiClient");
                var httpResponse = await httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1MandateHistory, request);
                var responseContent = await httpResponse.Content.ReadAsStringAsync();
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"MandateHistory Error: {httpResponse.StatusCode}: {responseContent}");
                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {responseContent}";
                    return response;

                }
                var data = JsonConvert.DeserializeObject<MandateHistoryResponse>(responseContent);
                // Because the string comparison is exact and case-sensitive, any padding or
                // different formatting of the code in the reply is treated as failure.
                if (data is null || !data.Success || data.Response != 0.ToString("00"))
                {
                    _logger.LogError("MandateHistory Error: " + data?.Response + ": " + data?.Message);
                    response.IsSuccess = false;
                    response.Message = data?.Response + ": " + data?.Message;
                    return response;
                }
                response.IsSuccess = true;
                response.Data = data;
                return response;
            }
            catch (Exception ex)
            {
                _logger.LogError("MandateHistory Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
                return response;
            }
        }


        /// <summary>
        /// Starts a mandate collect. Like ApproveRejectPendingMandates, it requires Success true
        /// and a numeric code of 0 rather than the string "00".
        /// </summary>
        public async Task<ResponseModel<InitiateMandateCollectResponse>> InitiateMandateCollect(InitiateMandateCollectRequest request)
        {
            var response = new ResponseModel<InitiateMandateCollectResponse>();
            try
            {
                ValidationResponse validation = ValidatorHelper.InitiateMandateCollect(request);
                if (!validation.IsValid)
                {
                    _logger.LogError(validation.Message);
                    response.IsSuccess = false;
                    response.Message = validation.Message;
                    return response;
                }
                var httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                var httpResponse = await httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1InitiatemandateCollect, request);
                var responseContent = await httpResponse.Content.ReadAsStringAsync();
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"InitiateMandateCollect Error: {httpResponse.StatusCode}: {responseContent}");
                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {responseContent}";
                    return response;

                }
                var data = JsonConvert.DeserializeObject<InitiateMandateCollectResponse>(responseContent);
                // With a numeric code, the "00" formatting issue does not arise: any JSON value
                // that decodes to the number 0, alongside Success true, passes.
                if (data is null || !data.Success || data.Response != 0)
                {
                    _logger.LogError($"InitiateMandateCollect Error: {data?.Response}: {data?.Message}");
                    response.IsSuccess = false;
                    response.Message = $"{data?.Response}: {data?.Message}";
                    return response;
                }
                response.IsSuccess = true;
                response.Data = data;
                return response;
            }
            catch (Exception ex)
            {
                _logger.LogError("InitiateMandateCollect Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
                return response;
            }
        }







        /// <summary>
        /// Queries the status of a UPI number. It uses the string "00" comparison and also requires
        /// Success true.
        /// </summary>
        public async Task<ResponseModel<GetUpiNumberStatusResponse>> GetUpiNumberStatus(GetUpiNumberStatusRequest request)
        {
            var response = new ResponseModel<GetUpiNumberStatusResponse>();
            try
            {
                ValidationResponse validation = ValidatorHelper.GetUpiNumberStatus(request);
                if (!validation.IsValid)
                {
                    _logger.LogError(validation.Message);
                    response.IsSuccess = false;
                    response.Message = validation.Message;
                    return response;
                }
                var httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                // The endpoint constant V1GetUpiNumberStatus is appended directly to _baseUrl, as
                // in every other method.
                var httpResponse = await httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1GetUpiNumberStatus, request);
                var responseContent = await httpResponse.Content.ReadAsStringAsync();
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"GetUpiNumberStatus Error: {httpResponse.StatusCode}: {responseContent}");
                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {responseContent}";
                    return response;

                }
                var data = JsonConvert.DeserializeObject<GetUpiNumberStatusResponse>(responseContent);
                if (data is null || !data.Success || data.Response != 0.ToString("00"))
                {
                    _logger.LogError("GetUpiNumberStatus Error: " + data?.Response + ": " + data?.Message);
                    response.IsSuccess = false;
                    response.Message = data?.Response + ": " + data?.Message;
                    return response;
                }
                response.IsSuccess = true;
                response.Data = data;
                return response;
            }
            catch (Exception ex)
            {
                _logger.LogError("GetUpiNumberStatus Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
                return response;
            }
        }

        /// <summary>
        /// Sends a request to the V1ManageUpiNumber endpoint under the method name
        /// ManangeUpiNumber. The validator and the request and response types use that same
        /// spelling, so renaming one requires renaming them all together.
        /// </summary>
        public async Task<ResponseModel<ManangeUpiNumberResponse>> ManangeUpiNumber(ManangeUpiNumberRequest request)
        {
            var response = new ResponseModel<ManangeUpiNumberResponse>();
            try
            {
                ValidationResponse validation = ValidatorHelper.ManangeUpiNumber(request);
                if (!validation.IsValid)
                {
                    _logger.LogError(validation.Message);
                    response.IsSuccess = false;
                    response.Message = validation.Message;
                    return response;
                }
                var httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                var httpResponse = await httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1ManageUpiNumber, request);
                var responseContent = await httpResponse.Content.ReadAsStringAsync();
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"ManangeUpiNumber Error: {httpResponse.StatusCode}: {responseContent}");
                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {responseContent}";
                    return response;

                }
                var data = JsonConvert.DeserializeObject<ManangeUpiNumberResponse>(responseContent);
                // Failure here logs and returns the code and message from the reply, letting the
                // caller see the API's own reason.
                if (data is null || !data.Success || data.Response != 0.ToString("00"))
                {
                    _logger.LogError("ManangeUpiNumber Error: " + data?.Response + ": " + data?.Message);
                    response.IsSuccess = false;
                    response.Message = data?.Response + ": " + data?.Message;
                    return response;
                }
                response.IsSuccess = true;
                response.Data = data;
                return response;
            }
            catch (Exception ex)
            {
                _logger.LogError("ManangeUpiNumber Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
                return response;
            }
        }

        /// <summary>
        /// Lists UPI numbers with the same checks as GetUpiNumberStatus: the body must be non-null,
        /// Success must be true, and the code must equal "00".
        /// </summary>
        public async Task<ResponseModel<ListUpiNumberResponse>> ListUpiNumber(ListUpiNumberRequest request)
        {
            var response = new ResponseModel<ListUpiNumberResponse>();
            try
            {
                ValidationResponse validation = ValidatorHelper.ListUpiNumber(request);
                if (!validation.IsValid)
                {
                    _logger.LogError(validation.Message);
                    response.IsSuccess = false;
                    response.Message = validation.Message;
                    return response;
                }
                var httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                var httpResponse = await httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1ListUpiNumber, request);
                var responseContent = await httpResponse.Content.ReadAsStringAsync();
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"ListUpiNumber Error: {httpResponse.StatusCode}: {responseContent}");
                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {responseContent}";
                    return response;

                }
                var data = JsonConvert.DeserializeObject<ListUpiNumberResponse>(responseContent);
                // A valid reply with an empty list still passes if Success and the code agree.
                // Only these two fields and null are checked, never the list contents.
                if (data is null || !data.Success || data.Response != 0.ToString("00"))
                {
                    _logger.LogError("ListUpiNumber Error: " + data?.Response + ": " + data?.Message);
                    response.IsSuccess = false;
                    response.Message = data?.Response + ": " + data?.Message;
                    return response;
                }
                response.IsSuccess = true;
                response.Data = data;
                return response;
            }
            catch (Exception ex)
            {
                // The log line repeats the method name as a prefix, as each catch block here does,
                // so log entries can be traced to the failing operation.
                _logger.LogError("ListUpiNumber Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
                return response;
            }
        }

    }
}
