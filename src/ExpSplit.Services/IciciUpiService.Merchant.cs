/*
 * Wraps merchant and account operations of an external UPI payment API as async methods, each
 * taking a request model and returning a ResponseModel around the typed reply. Every method runs
 * the same pipeline. It checks the request with the matching ValidatorHelper method, then POSTs it
 * as JSON through a named HttpClient to the shared base address plus a per-operation endpoint. It
 * accepts the reply only when the HTTP status is a success and the parsed body reports Success
 * true and Response 0. Any failing stage, or any exception, is logged and returned as IsSuccess
 * false with a message, so callers branch on IsSuccess instead of catching. None of these methods
 * writes a field, and nothing here enforces an order between them.
 */
using ExpSplit.Infrastructure.Services;
using ExpSplit.Utilities;
using ExpSplit.Utilities.IciciUpiModel;
using ExpSplit.Utilities.IciciUpiModel.Requests;
using ExpSplit.Utilities.IciciUpiModel.Responses;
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
        /// Returns at the first failing stage, so Data is assigned only on the success path; on
        /// every failure only IsSuccess and Message are set.
        /// </summary>
        public async Task<ResponseModel<PayToMerchantVpaResponse>> PayToMerchantVpa(PayToMerchantVpaRequest request)
        {
            // Created before the try so the catch block can fill and return this same object.
            var response = new ResponseModel<PayToMerchantVpaResponse>();

            try
            {
                // Validation runs before any client is created, so a rejected request causes no
                // network call, and its Message reaches the caller unchanged.
                var validation = ValidatorHelper.PayToMerchantVpa(request);

                if (!validation.IsValid)
                {
                    _logger.LogError(validation.Message);
                    response.IsSuccess = false;
                    response.Message = validation.Message;

                    return response;
                }

                // CreateClient builds the client from whatever configuration is registered under
                // this name, so base handlers, headers and timeouts come from that registration
                // rather than from this method.
                var client = _httpClientFactory.CreateClient("IciciUpiClient");
                // The URL is plain string concatenation with no separator added, so exactly one of
                // the base address and the endpoint constant must supply the joining slash.
                // PostAsJsonAsync serializes with System.Text.Json web defaults (camelCase names),
                // while the reply is read with Newtonsoft, so renaming attributes must suit the
                // library on each side.
                var httpResponse = await client.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1PayMerchantRequest, request);

                // The body is read before the status check so that error replies can be logged and
                // returned with their text.
                var responseContent = await httpResponse.Content.ReadAsStringAsync();
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError("PayToMerchantVpa Error: " + httpResponse.StatusCode + ": " + responseContent);
                    response.IsSuccess = false;
                    // Example: a 400 reply whose body is {"message":"bad"} gives the message
                    // BadRequest: {"message":"bad"}, because the status enum prints its name.
                    response.Message = httpResponse.StatusCode + ": " + responseContent;

                    return response;
                }

                // Malformed JSON makes DeserializeObject throw, which lands in the catch block; an
                // empty body or a literal null body gives null instead.
                var data = JsonConvert.DeserializeObject<PayToMerchantVpaResponse>(responseContent);
                // A 2xx status is not enough: the body must also report Success true and a
                // Response code of exactly 0, so Success true with Response 3 still fails.
                if (data == null || !data.Success || data.Response != 0)
                {
                    _logger.LogError("PayToMerchantVpa Error: " + data?.Response + ": " + data?.Message);
                    response.IsSuccess = false;
                    // When data is null both conditional reads are null and concatenate as empty
                    // text, so the message is just ": "; otherwise Response 5 with Message
                    // Declined gives "5: Declined".
                    response.Message = data?.Response + ": " + data?.Message;

                    return response;
                }

                response.IsSuccess = true;
                response.Data = data;
                return response;
            }
            catch (Exception ex)
            {
                // Covers network failures, client timeouts, malformed JSON and anything the
                // validator throws; only ex.Message is logged, so the stack trace is not kept.
                _logger.LogError("PayToMerchantVpa Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
                return response;
            }
        }

        /// <summary>
        /// Same pipeline as PayToMerchantVpa, using the TransactionsPull validator and endpoint;
        /// the whole parsed reply, including its Success and Response fields, becomes Data.
        /// </summary>
        public async Task<ResponseModel<TransactionsPullResponse>> TransactionsPull(TransactionsPullRequest request)
        {
            var response = new ResponseModel<TransactionsPullResponse>();

            try
            {
                var validation = ValidatorHelper.TransactionsPull(request);

                if (!validation.IsValid)
                {
                    _logger.LogError(validation.Message);
                    response.IsSuccess = false;
                    response.Message = validation.Message;

                    return response;
                }

                var client = _httpClientFactory.CreateClient("IciciUpiClient");
                // Each call asks the factory for a new client; the factory pools the underlying
                // handlers, so this does not create a fresh connection pool per call.
                var httpResponse = await client.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1TransactionsPull, request);

                var responseContent = await httpResponse.Content.ReadAsStringAsync();
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError("TransactionsPull Error: " + httpResponse.StatusCode + ": " + responseContent);
                    response.IsSuccess = false;
                    response.Message = httpResponse.StatusCode + ": " + responseContent;

                    return response;
                }

                // Newtonsoft ignores JSON members with no matching property and leaves absent ones
                // at their defaults, so a reply that omits Success reads as false and fails the
                // check below.
                var data = JsonConvert.DeserializeObject<TransactionsPullResponse>(responseContent);
                if (data == null || !data.Success || data.Response != 0)
                {
                    _logger.LogError("TransactionsPull Error: " + data?.Response + ": " + data?.Message);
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
                // The log line carries the operation name but the returned message only an
                // "Exception: " prefix, so Message alone does not tell a caller which operation
                // failed.
                _logger.LogError("TransactionsPull Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
                return response;
            }
        }

        /// <summary>
        /// Same stages as the methods above; a non-success HTTP reply puts the raw response body
        /// into Message, so whatever text the API returns is passed to the caller.
        /// </summary>
        public async Task<ResponseModel<MerchantStoreAccountDetailsResponse>> MerchantStoreAccountDetails(MerchantStoreAccountDetailsRequest request)
        {
            var response = new ResponseModel<MerchantStoreAccountDetailsResponse>();

            try
            {
                // The checks applied live in ValidatorHelper.MerchantStoreAccountDetails; this
                // method only acts on IsValid and Message from its result.
                var validation = ValidatorHelper.MerchantStoreAccountDetails(request);

                if (!validation.IsValid)
                {
                    _logger.LogError(validation.Message);
                    response.IsSuccess = false;
                    response.Message = validation.Message;

                    return response;
                }

                var client = _httpClientFactory.CreateClient("IciciUpiClient");
                var httpResponse = await client.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1MerchantStoreAccountDetails, request);

                var responseContent = await httpResponse.Content.ReadAsStringAsync();
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError("MerchantStoreAccountDetails Error: " + httpResponse.StatusCode + ": " + responseContent);
                    response.IsSuccess = false;
                    response.Message = httpResponse.StatusCode + ": " + responseContent;

                    return response;
                }

                var data = JsonConvert.DeserializeObject<MerchantStoreAccountDetailsResponse>(responseContent);
                if (data == null || !data.Success || data.Response != 0)
                {
                    _logger.LogError("MerchantStoreAccountDetails Error: " + data?.Response + ": " + data?.Message);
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
                _logger.LogError("MerchantStoreAccountDetails Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
                return response;
            }
        }

        /// <summary>
        /// Same pipeline for the merchant collect operation; the request object is sent exactly as
        /// given, and nothing here adds identifiers, timestamps or other fields to it.
        /// </summary>
        public async Task<ResponseModel<MerchantCollectRequestResponse>> MerchantCollectRequest(MerchantCollectRequestRequest request)
        {
            var response = new ResponseModel<MerchantCollectRequestResponse>();

            try
            {
                var validation = ValidatorHelper.MerchantCollectRequest(request);

                if (!validation.IsValid)
                {
                    _logger.LogError(validation.Message);
                    response.IsSuccess = false;
                    response.Message = validation.Message;

                    return response;
                }

                var client = _httpClientFactory.CreateClient("IciciUpiClient");
                var httpResponse = await client.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1MerchantCollectRequest, request);

                var responseContent = await httpResponse.Content.ReadAsStringAsync();
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError("MerchantCollectRequest Error: " + httpResponse.StatusCode + ": " + responseContent);
                    response.IsSuccess = false;
                    response.Message = httpResponse.StatusCode + ": " + responseContent;

                    return response;
                }

                var data = JsonConvert.DeserializeObject<MerchantCollectRequestResponse>(responseContent);
                // The null test comes first so the || chain short-circuits before data.Success is
                // read on a null reference.
                if (data == null || !data.Success || data.Response != 0)
                {
                    _logger.LogError("MerchantCollectRequest Error: " + data?.Response + ": " + data?.Message);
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
                _logger.LogError("MerchantCollectRequest Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
                return response;
            }
        }

        /// <summary>
        /// Same pipeline for refunds; no retry is made on any failure, so any retry policy belongs
        /// to the caller or to the named client's configuration.
        /// </summary>
        public async Task<ResponseModel<MerchantRefundRequestResponse>> MerchantRefundRequest(MerchantRefundRequestRequest request)
        {
            var response = new ResponseModel<MerchantRefundRequestResponse>();

            try
            {
                var validation = ValidatorHelper.MerchantRefundRequest(request);

                if (!validation.IsValid)
                {
                    _logger.LogError(validation.Message);
                    response.IsSuccess = false;
                    response.Message = validation.Message;

                    return response;
                }

                var client = _httpClientFactory.CreateClient("IciciUpiClient");
                var httpResponse = await client.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1MerchantRefundRequest, request);

                var responseContent = await httpResponse.Content.ReadAsStringAsync();
                // IsSuccessStatusCode is true only for statuses 200 to 299, so redirects that the
                // handler does not follow are also reported as failures here.
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError("MerchantRefundRequest Error: " + httpResponse.StatusCode + ": " + responseContent);
                    response.IsSuccess = false;
                    response.Message = httpResponse.StatusCode + ": " + responseContent;

                    return response;
                }

                var data = JsonConvert.DeserializeObject<MerchantRefundRequestResponse>(responseContent);
                if (data == null || !data.Success || data.Response != 0)
                {
                    _logger.LogError("MerchantRefundRequest Error: " + data?.Response + ": " + data?.Message);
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
                _logger.LogError("MerchantRefundRequest Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
                return response;
            }
        }

        /// <summary>
        /// Same pipeline for the verified-addresses endpoint; whatever change is made to the
        /// addresses is decided by the request contents, not by this method.
        /// </summary>
        public async Task<ResponseModel<ManageVerifiedAddressesResponse>> ManageVerifiedAddresses(ManageVerifiedAddressesRequest request)
        {
            var response = new ResponseModel<ManageVerifiedAddressesResponse>();

            try
            {
                var validation = ValidatorHelper.ManageVerifiedAddresses(request);

                if (!validation.IsValid)
                {
                    _logger.LogError(validation.Message);
                    response.IsSuccess = false;
                    response.Message = validation.Message;

                    return response;
                }

                var client = _httpClientFactory.CreateClient("IciciUpiClient");
                var httpResponse = await client.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1ManageVerifiedAddresses, request);

                var responseContent = await httpResponse.Content.ReadAsStringAsync();
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError("ManageVerifiedAddresses Error: " + httpResponse.StatusCode + ": " + responseContent);
                    response.IsSuccess = false;
                    response.Message = httpResponse.StatusCode + ": " + responseContent;

                    return response;
                }

                // Deserializing into ManageVerifiedAddressesResponse means the reply must carry
                // the Success and Response members that the check below reads.
                var data = JsonConvert.DeserializeObject<ManageVerifiedAddressesResponse>(responseContent);
                if (data == null || !data.Success || data.Response != 0)
                {
                    _logger.LogError("ManageVerifiedAddresses Error: " + data?.Response + ": " + data?.Message);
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
                _logger.LogError("ManageVerifiedAddresses Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
                return response;
            }
        }

        /// <summary>
        /// Same pipeline for the auto-created VPA lookup; the looked-up result is only available
        /// through Data when every stage passes.
        /// </summary>
        public async Task<ResponseModel<GetAutoCreatedVpaResponse>> GetAutoCreatedVpa(GetAutoCreatedVpaRequest request)
        {
            var response = new ResponseModel<GetAutoCreatedVpaResponse>();

            try
            {
                var validation = ValidatorHelper.GetAutoCreatedVpa(request);

                if (!validation.IsValid)
                {
                    _logger.LogError(validation.Message);
                    response.IsSuccess = false;
                    response.Message = validation.Message;

                    return response;
                }

                var client = _httpClientFactory.CreateClient("IciciUpiClient");
                // The endpoint constant is appended to the same base address as every other call,
                // so changing the base address moves all eight operations together.
                var httpResponse = await client.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1GetAutoCreatedVPA, request);

                var responseContent = await httpResponse.Content.ReadAsStringAsync();
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError("GetAutoCreatedVpa Error: " + httpResponse.StatusCode + ": " + responseContent);
                    response.IsSuccess = false;
                    response.Message = httpResponse.StatusCode + ": " + responseContent;

                    return response;
                }

                var data = JsonConvert.DeserializeObject<GetAutoCreatedVpaResponse>(responseContent);
                if (data == null || !data.Success || data.Response != 0)
                {
                    _logger.LogError("GetAutoCreatedVpa Error: " + data?.Response + ": " + data?.Message);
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
                _logger.LogError("GetAutoCreatedVpa Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
                return response;
            }
        }

        /// <summary>
        /// Same pipeline for device binding. All eight methods in this file repeat the same stages
        /// line for line, so a change to the shared flow must be made in each copy alike.
        /// </summary>
        public async Task<ResponseModel<DeviceBindingResponse>> DeviceBinding(DeviceBindingRequest request)
        {
            var response = new ResponseModel<DeviceBindingResponse>();

            try
            {
                var validation = ValidatorHelper.DeviceBinding(request);

                if (!validation.IsValid)
                {
                    _logger.LogError(validation.Message);
                    response.IsSuccess = false;
                    response.Message = validation.Message;

                    return response;
                }

                var client = _httpClientFactory.CreateClient("IciciUpiClient");
                var httpResponse = await client.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1DeviceBinding, request);

                var responseContent = await httpResponse.Content.ReadAsStringAsync();
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError("DeviceBinding Error: " + httpResponse.StatusCode + ": " + responseContent);
                    response.IsSuccess = false;
                    response.Message = httpResponse.StatusCode + ": " + responseContent;

                    return response;
                }

                var data = JsonConvert.DeserializeObject<DeviceBindingResponse>(responseContent);
                // As in every other method, a Response of 0 is the only accepted code; any other
                // value, even with Success true, ends here with IsSuccess false.
                if (data == null || !data.Success || data.Response != 0)
                {
                    _logger.LogError("DeviceBinding Error: " + data?.Response + ": " + data?.Message);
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
                // The message keeps the same "Exception: " prefix as the other methods, so callers
                // can tell a thrown failure from a validation, HTTP or body-level one by that
                // prefix.
                _logger.LogError("DeviceBinding Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
                return response;
            }
        }
    }
}
