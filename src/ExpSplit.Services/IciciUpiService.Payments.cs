/*
 * Sends eight kinds of payment requests to a remote API and turns every outcome into a
 * ResponseModel, so errors come back as values rather than as thrown exceptions. Each public
 * method runs the same pipeline: a ValidatorHelper check, a JSON POST through the named
 * "IciciUpiClient" to _baseUrl plus an endpoint constant, an HTTP status check, Newtonsoft
 * deserialization of the body, and a check of the payload's own Success and Response fields. The
 * first stage that fails sets IsSuccess to false, fills Message and returns, and only a call that
 * passes every stage gets Data set. The methods share only the injected logger, client factory and
 * base URL, and need no call order.
 */
using ExpSplit.Infrastructure.Services;
using ExpSplit.Utilities;
using ExpSplit.Utilities.IciciUpiModel;
using ExpSplit.Utilities.IciciUpiModel.Requests;
using ExpSplit.Utilities.IciciUpiModel.Responses;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System.Net.Http.Json;
using IciciUpiModel = ExpSplit.Utilities.IciciUpiModel;

namespace ExpSplit.Services
{
    public partial class IciciUpiService : IIciciUpiService
    {
        /// <summary>
        /// Returns a model whose IsSuccess is true only when validation passes, the HTTP status is
        /// 2xx, the body deserializes, Success is true and Response equals numeric zero; every
        /// other path leaves Data unset and explains itself in Message.
        /// </summary>
        public async Task<IciciUpiModel.ResponseModel<PayRequestGlobalAddressResponse>> PayRequestGlobalAddress(PayRequestGlobalAddressRequest request)
        {
            // Created before the try block so the catch handler can still fill and return the same
            // object.
            IciciUpiModel.ResponseModel<PayRequestGlobalAddressResponse> response = new IciciUpiModel.ResponseModel<PayRequestGlobalAddressResponse>();

            try
            {
                // Validation runs before any client is created, so a rejected request costs no
                // network call.
                ValidationResponse validationResponse = ValidatorHelper.PayRequestGlobalAddress(request);

                if (!validationResponse.IsValid)
                {
                    // The validator's message is logged and also returned unchanged, so callers
                    // see the same text that appears in the log.
                    _logger.LogError(validationResponse.Message);

                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;

                    return response;
                }

                // The named client carries whatever handlers and defaults were registered under
                // "IciciUpiClient"; the factory hands out a new HttpClient each time, so nothing
                // is shared between calls at this level.
                var httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                // The URL is plain string concatenation, so any separating slash must already be
                // at the end of _baseUrl or the start of the endpoint constant. PostAsJsonAsync
                // serializes the request with System.Text.Json, while the reply is read with
                // Newtonsoft below, so serializer attributes on the request and response models
                // belong to different libraries.
                HttpResponseMessage httpResponseMessage = await httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1PayRequestGlobal, request);

                // The body is read before the status check so that an error reply's content can be
                // put into the log and the returned message.
                string responseContent = await httpResponseMessage.Content.ReadAsStringAsync();

                if (!httpResponseMessage.IsSuccessStatusCode)
                {
                    // The status code formats by its enum name, so a 400 reply with body {"x":1}
                    // is logged as "PayRequestGlobalAddress Error: BadRequest: {"x":1}".
                    _logger.LogError($"PayRequestGlobalAddress Error: {httpResponseMessage.StatusCode}: {responseContent}");

                    response.IsSuccess = false;
                    // The caller gets the same "StatusCode: body" text without the method-name
                    // prefix.
                    response.Message = $"{httpResponseMessage.StatusCode}: {responseContent}";

                    return response;
                }

                // A body holding the JSON literal null yields null here; malformed JSON throws and
                // ends up in the catch block.
                var iciciResponse = JsonConvert.DeserializeObject<PayRequestGlobalAddressResponse>(responseContent);

                // A 2xx reply is still a failure unless the payload says so itself: Success must
                // be exactly true, so false or a missing value fails, and Response must equal
                // numeric zero.
                if (iciciResponse == null || iciciResponse.Success != true || iciciResponse.Response != 0)
                {
                    _logger.LogError($"PayRequestGlobalAddress Error: {iciciResponse?.Response}: {iciciResponse?.Message}");

                    response.IsSuccess = false;
                    // When the payload is null both interpolations are empty, so Message becomes
                    // just ": ", which is the sign that deserialization produced nothing.
                    response.Message = $"{iciciResponse?.Response}: {iciciResponse?.Message}";

                    return response;
                }

                // Only this path sets Data; it holds the deserialized payload object itself.
                response.IsSuccess = true;
                response.Data = iciciResponse;
                return response;
            }
            catch (Exception ex)
            {
                // Any exception from sending, reading or deserializing, such as a connection
                // failure, a timeout cancellation or bad JSON, is caught here and turned into a
                // failed result, so the returned task does not fault for them.
                _logger.LogError("PayRequestGlobalAddress Error:" + ex.Message);

                response.IsSuccess = false;
                // The "Exception: " prefix separates thrown errors from validation, HTTP and
                // payload failures, which use other message formats.
                response.Message = "Exception: " + ex.Message;
                return response;
            }
        }

        /// <summary>
        /// Follows the same validate, POST, status, deserialize and payload-check sequence as
        /// PayRequestGlobalAddress, with its own validator and endpoint, and counts success as
        /// Success true with Response equal to numeric zero.
        /// </summary>
        public async Task<IciciUpiModel.ResponseModel<CommonPayRequestResponse>> CommonPayRequest(CommonPayRequestRequest request)
        {
            IciciUpiModel.ResponseModel<CommonPayRequestResponse> response = new IciciUpiModel.ResponseModel<CommonPayRequestResponse>();

            try
            {
                ValidationResponse validationResponse = ValidatorHelper.CommonPayRequest(request);

                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);

                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;

                    return response;
                }

                var httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                // Posts to the V1CommonPayRequest endpoint; only this constant and the validator
                // distinguish the call from the other numeric-response methods.
                HttpResponseMessage httpResponseMessage = await httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1CommonPayRequest, request);

                string responseContent = await httpResponseMessage.Content.ReadAsStringAsync();

                if (!httpResponseMessage.IsSuccessStatusCode)
                {
                    _logger.LogError($"CommonPayRequest Error: {httpResponseMessage.StatusCode}: {responseContent}");

                    response.IsSuccess = false;
                    response.Message = $"{httpResponseMessage.StatusCode}: {responseContent}";

                    return response;
                }

                var iciciResponse = JsonConvert.DeserializeObject<CommonPayRequestResponse>(responseContent);

                // Same three failure conditions as the other numeric-response methods: no payload,
                // Success not true, or Response not zero.
                if (iciciResponse == null || iciciResponse.Success != true || iciciResponse.Response != 0)
                {
                    _logger.LogError($"CommonPayRequest Error: {iciciResponse?.Response}: {iciciResponse?.Message}");

                    response.IsSuccess = false;
                    response.Message = $"{iciciResponse?.Response}: {iciciResponse?.Message}";

                    return response;
                }

                response.IsSuccess = true;
                response.Data = iciciResponse;
                return response;
            }
            catch (Exception ex)
            {
                _logger.LogError("CommonPayRequest Error:" + ex.Message);

                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
                return response;
            }
        }

        /// <summary>
        /// Uses the same pipeline, but the payload's Response is checked as text, so success needs
        /// the exact string "00".
        /// </summary>
        public async Task<IciciUpiModel.ResponseModel<GetPendingRequestResponse>> GetPendingRequest(GetPendingRequestRequest request)
        {
            IciciUpiModel.ResponseModel<GetPendingRequestResponse> response = new IciciUpiModel.ResponseModel<GetPendingRequestResponse>();

            try
            {
                ValidationResponse validationResponse = ValidatorHelper.GetPendingRequest(request);

                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);

                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;

                    return response;
                }

                var httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                HttpResponseMessage httpResponseMessage = await httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1GetPendingRequest, request);

                string responseContent = await httpResponseMessage.Content.ReadAsStringAsync();

                if (!httpResponseMessage.IsSuccessStatusCode)
                {
                    _logger.LogError($"GetPendingRequest Error: {httpResponseMessage.StatusCode}: {responseContent}");

                    response.IsSuccess = false;
                    response.Message = $"{httpResponseMessage.StatusCode}: {responseContent}";

                    return response;
                }

                var iciciResponse = JsonConvert.DeserializeObject<GetPendingRequestResponse>(responseContent);

                // 0.ToString("00") produces "00", and the comparison is an exact string match, so
                // a reply of "0", "000" or " 00" fails even though each could read as zero.
                if (iciciResponse == null || iciciResponse.Success != true || iciciResponse.Response != 0.ToString("00"))
                {
                    _logger.LogError("GetPendingRequest Error: " + iciciResponse?.Response + ": " + iciciResponse?.Message);

                    response.IsSuccess = false;
                    // String concatenation treats null like an empty string, so a null payload
                    // gives ": ", the same result as the interpolated form in the other methods.
                    response.Message = iciciResponse?.Response + ": " + iciciResponse?.Message;

                    return response;
                }

                response.IsSuccess = true;
                response.Data = iciciResponse;
                return response;
            }
            catch (Exception ex)
            {
                _logger.LogError("GetPendingRequest Error:" + ex.Message);

                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
                return response;
            }
        }

        /// <summary>
        /// Runs the shared pipeline against the V1CollectAuth endpoint; whether the call approves
        /// or rejects comes from the request object, since this method passes it through unchanged
        /// after validation.
        /// </summary>
        public async Task<IciciUpiModel.ResponseModel<ApproveRejectPendingCollectRequestResponse>> ApproveRejectPendingCollectRequest(ApproveRejectPendingCollectRequestRequest request)
        {
            IciciUpiModel.ResponseModel<ApproveRejectPendingCollectRequestResponse> response = new IciciUpiModel.ResponseModel<ApproveRejectPendingCollectRequestResponse>();

            try
            {
                ValidationResponse validationResponse = ValidatorHelper.ApproveRejectPendingCollectRequest(request);

                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);

                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;

                    return response;
                }

                var httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                // The whole request, including whatever approve or reject choice it holds, is sent
                // as the JSON body; this method adds no fields of its own.
                HttpResponseMessage httpResponseMessage = await httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1CollectAuth, request);

                string responseContent = await httpResponseMessage.Content.ReadAsStringAsync();

                if (!httpResponseMessage.IsSuccessStatusCode)
                {
                    _logger.LogError($"ApproveRejectPendingCollectRequest Error: {httpResponseMessage.StatusCode}: {responseContent}");

                    response.IsSuccess = false;
                    response.Message = $"{httpResponseMessage.StatusCode}: {responseContent}";

                    return response;
                }

                var iciciResponse = JsonConvert.DeserializeObject<ApproveRejectPendingCollectRequestResponse>(responseContent);

                // A 2xx reply whose payload has a non-zero Response is reported as a failure with
                // the payload's own code and message.
                if (iciciResponse == null || iciciResponse.Success != true || iciciResponse.Response != 0)
                {
                    _logger.LogError($"ApproveRejectPendingCollectRequest Error: {iciciResponse?.Response}: {iciciResponse?.Message}");

                    response.IsSuccess = false;
                    response.Message = $"{iciciResponse?.Response}: {iciciResponse?.Message}";

                    return response;
                }

                response.IsSuccess = true;
                response.Data = iciciResponse;
                return response;
            }
            catch (Exception ex)
            {
                _logger.LogError("ApproveRejectPendingCollectRequest Error:" + ex.Message);

                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
                return response;
            }
        }

        /// <summary>
        /// Uses the shared pipeline; like GetPendingRequest it treats Response as text and needs
        /// exactly "00" to succeed.
        /// </summary>
        public async Task<IciciUpiModel.ResponseModel<TransactionStatusResponse>> TransactionStatus(TransactionStatusRequest request)
        {
            IciciUpiModel.ResponseModel<TransactionStatusResponse> response = new IciciUpiModel.ResponseModel<TransactionStatusResponse>();

            try
            {
                ValidationResponse validationResponse = ValidatorHelper.TransactionStatus(request);

                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);

                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;

                    return response;
                }

                var httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                HttpResponseMessage httpResponseMessage = await httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1TransactionStatus, request);

                string responseContent = await httpResponseMessage.Content.ReadAsStringAsync();

                if (!httpResponseMessage.IsSuccessStatusCode)
                {
                    _logger.LogError($"TransactionStatus Error: {httpResponseMessage.StatusCode}: {responseContent}");

                    response.IsSuccess = false;
                    response.Message = $"{httpResponseMessage.StatusCode}: {responseContent}";

                    return response;
                }

                var iciciResponse = JsonConvert.DeserializeObject<TransactionStatusResponse>(responseContent);

                // A string Response such as "01" or "0" fails here, and the payload's code and
                // message are returned so the caller can act on that code.
                if (iciciResponse == null || iciciResponse.Success != true || iciciResponse.Response != 0.ToString("00"))
                {
                    _logger.LogError("TransactionStatus Error: " + iciciResponse?.Response + ": " + iciciResponse?.Message);

                    response.IsSuccess = false;
                    response.Message = iciciResponse?.Response + ": " + iciciResponse?.Message;

                    return response;
                }

                response.IsSuccess = true;
                response.Data = iciciResponse;
                return response;
            }
            catch (Exception ex)
            {
                _logger.LogError("TransactionStatus Error:" + ex.Message);

                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
                return response;
            }
        }

        /// <summary>
        /// Uses the shared pipeline against the V1BalanceEnquiry endpoint and counts success as
        /// Success true with Response equal to numeric zero.
        /// </summary>
        public async Task<IciciUpiModel.ResponseModel<BalanceInquiryResponse>> BalanceInquiry(BalanceInquiryRequest request)
        {
            IciciUpiModel.ResponseModel<BalanceInquiryResponse> response = new IciciUpiModel.ResponseModel<BalanceInquiryResponse>();

            try
            {
                ValidationResponse validationResponse = ValidatorHelper.BalanceInquiry(request);

                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);

                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;

                    return response;
                }

                var httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                // The endpoint constant's name is spelled Enquiry while the method says Inquiry;
                // they still refer to the same call here.
                HttpResponseMessage httpResponseMessage = await httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1BalanceEnquiry, request);

                string responseContent = await httpResponseMessage.Content.ReadAsStringAsync();

                if (!httpResponseMessage.IsSuccessStatusCode)
                {
                    _logger.LogError($"BalanceInquiry Error: {httpResponseMessage.StatusCode}: {responseContent}");

                    response.IsSuccess = false;
                    response.Message = $"{httpResponseMessage.StatusCode}: {responseContent}";

                    return response;
                }

                var iciciResponse = JsonConvert.DeserializeObject<BalanceInquiryResponse>(responseContent);

                // A payload whose Success is true but whose Response is non-zero is still a
                // failure, so Data stays unset.
                if (iciciResponse == null || iciciResponse.Success != true || iciciResponse.Response != 0)
                {
                    _logger.LogError($"BalanceInquiry Error: {iciciResponse?.Response}: {iciciResponse?.Message}");

                    response.IsSuccess = false;
                    response.Message = $"{iciciResponse?.Response}: {iciciResponse?.Message}";

                    return response;
                }

                response.IsSuccess = true;
                response.Data = iciciResponse;
                return response;
            }
            catch (Exception ex)
            {
                _logger.LogError("BalanceInquiry Error:" + ex.Message);

                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
                return response;
            }
        }

        /// <summary>
        /// Uses the shared pipeline against the V1MiniStatement endpoint; on success the whole
        /// deserialized payload is returned in Data without any reshaping.
        /// </summary>
        public async Task<IciciUpiModel.ResponseModel<MiniStatementResponse>> MiniStatement(MiniStatementRequest request)
        {
            IciciUpiModel.ResponseModel<MiniStatementResponse> response = new IciciUpiModel.ResponseModel<MiniStatementResponse>();

            try
            {
                ValidationResponse validationResponse = ValidatorHelper.MiniStatement(request);

                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);

                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;

                    return response;
                }

                var httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                // The request goes out exactly as validated; nothing is added or changed between
                // validation and the POST.
                HttpResponseMessage httpResponseMessage = await httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1MiniStatement, request);

                string responseContent = await httpResponseMessage.Content.ReadAsStringAsync();

                if (!httpResponseMessage.IsSuccessStatusCode)
                {
                    _logger.LogError($"MiniStatement Error: {httpResponseMessage.StatusCode}: {responseContent}");

                    response.IsSuccess = false;
                    response.Message = $"{httpResponseMessage.StatusCode}: {responseContent}";

                    return response;
                }

                var iciciResponse = JsonConvert.DeserializeObject<MiniStatementResponse>(responseContent);

                if (iciciResponse == null || iciciResponse.Success != true || iciciResponse.Response != 0)
                {
                    _logger.LogError($"MiniStatement Error: {iciciResponse?.Response}: {iciciResponse?.Message}");

                    response.IsSuccess = false;
                    response.Message = $"{iciciResponse?.Response}: {iciciResponse?.Message}";

                    return response;
                }

                response.IsSuccess = true;
                response.Data = iciciResponse;
                return response;
            }
            catch (Exception ex)
            {
                _logger.LogError("MiniStatement Error:" + ex.Message);

                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
                return response;
            }
        }

        /// <summary>
        /// Uses the shared pipeline against the V1ChangeMPIN endpoint; the validated request is
        /// sent as the JSON body, and success needs Success true and Response equal to numeric
        /// zero.
        /// </summary>
        public async Task<IciciUpiModel.ResponseModel<ChangeMpinResponse>> ChangeMpin(ChangeMpinRequest request)
        {
            IciciUpiModel.ResponseModel<ChangeMpinResponse> response = new IciciUpiModel.ResponseModel<ChangeMpinResponse>();

            try
            {
                ValidationResponse validationResponse = ValidatorHelper.ChangeMpin(request);

                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);

                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;

                    return response;
                }

                var httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                // The full request object is serialized into the POST body, so every property it
                // exposes goes to the remote API.
                HttpResponseMessage httpResponseMessage = await httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1ChangeMPIN, request);

                string responseContent = await httpResponseMessage.Content.ReadAsStringAsync();

                if (!httpResponseMessage.IsSuccessStatusCode)
                {
                    _logger.LogError($"ChangeMpin Error: {httpResponseMessage.StatusCode}: {responseContent}");

                    response.IsSuccess = false;
                    response.Message = $"{httpResponseMessage.StatusCode}: {responseContent}";

                    return response;
                }

                var iciciResponse = JsonConvert.DeserializeObject<ChangeMpinResponse>(responseContent);

                // Any payload failure here returns the remote code and message together as
                // "Response: Message".
                if (iciciResponse == null || iciciResponse.Success != true || iciciResponse.Response != 0)
                {
                    _logger.LogError($"ChangeMpin Error: {iciciResponse?.Response}: {iciciResponse?.Message}");

                    response.IsSuccess = false;
                    response.Message = $"{iciciResponse?.Response}: {iciciResponse?.Message}";

                    return response;
                }

                response.IsSuccess = true;
                response.Data = iciciResponse;
                return response;
            }
            catch (Exception ex)
            {
                _logger.LogError("ChangeMpin Error:" + ex.Message);

                response.IsSuccess = false;
                // Exceptions get only ex.Message, so the caller does not receive the exception
                // type or stack trace.
                response.Message = "Exception: " + ex.Message;
                return response;
            }
        }
    }
}
