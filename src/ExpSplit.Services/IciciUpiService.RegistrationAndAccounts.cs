/*
 * Wraps a set of UPI endpoints as async methods, each of which turns one typed request into a
 * ResponseModel that always comes back and never throws to the caller. Every method runs the same
 * steps in order: a local check through ValidatorHelper, a JSON POST to _baseUrl plus a fixed
 * endpoint on the named "IciciUpiClient" client, a status-code check, Newtonsoft deserialization
 * and a check of the body's own result fields. The methods share only the injected _logger,
 * _httpClientFactory and _baseUrl, and need no call order among themselves. PayToContact alone
 * judges the body by a two-digit string code instead of a Success flag plus numeric code.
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
        /// Has four exits: a failed local check, a non-2xx status, a body that is null or reports
        /// failure, and any exception, all with IsSuccess false and a Message; only a body with
        /// Success true and Response 0 yields IsSuccess true with Data set.
        /// </summary>
        public async Task<ResponseModel<RegisterMobileNumberResponse>> RegisterMobileNumber(RegisterMobileNumberRequest request)
        {
            // Created outside the try so the catch block can still fill in and return the same
            // object.
            var response = new ResponseModel<RegisterMobileNumberResponse>();
            try
            {
                // Runs before any network work, so a request that fails the check never reaches
                // the remote service and the caller gets the validator's message unchanged.
                ValidationResponse validationResponse = ValidatorHelper.RegisterMobileNumber(request);
                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);
                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;
                    return response;
                }


                // The named client picks up whatever handlers and settings were registered under
                // "IciciUpiClient"; clients from IHttpClientFactory share pooled handlers, so no
                // dispose is needed per call.
                HttpClient httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                // The URL is built by plain concatenation, so no slash is added between the base
                // and the endpoint. PostAsJsonAsync writes the body with System.Text.Json and its
                // web defaults, which use camelCase names, while the reply below is read with
                // Newtonsoft.Json, so naming attributes on request and response models are read by
                // different libraries.
                var httpResponse = await httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1RegisterMobileNumber, request);


                // The body is read before the status check so that an error body can go into the
                // log and the returned Message.
                var responseContent = await httpResponse.Content.ReadAsStringAsync();

                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"RegisterMobileNumber Error: {httpResponse.StatusCode}: {responseContent}");
                    response.IsSuccess = false;
                    // HttpStatusCode prints as its enum name, so a 400 with body {"x":1} gives the
                    // Message "BadRequest: {"x":1}".
                    response.Message = $"{httpResponse.StatusCode}: {responseContent}";
                    return response;
                }

                // Malformed JSON makes DeserializeObject throw, which ends up in the catch block
                // as an "Exception: ..." message instead of reaching the checks below.
                var iciciResponse = JsonConvert.DeserializeObject<RegisterMobileNumberResponse>(responseContent);

                // A 2xx status alone is not success: the body must also report Success true and a
                // Response of exactly 0. For example, Success true with Response 5 and Message
                // "Declined" fails with the Message "5: Declined".
                if (iciciResponse is null || !iciciResponse.Success || iciciResponse.Response != 0)
                {
                    _logger.LogError($"RegisterMobileNumber Error: {iciciResponse?.Response}: {iciciResponse?.Message}");
                    response.IsSuccess = false;
                    // With a body of the JSON literal null, both parts are null and interpolate as
                    // empty, so the Message is just ": ".
                    response.Message = $"{iciciResponse?.Response}: {iciciResponse?.Message}";
                    return response;
                }

                response.IsSuccess = true;
                // Data is filled only here, so on every failure path it keeps its default value
                // and callers should check IsSuccess before reading it.
                response.Data = iciciResponse;

                return response;
            }
            catch (Exception ex)
            {
                // Covers network errors, timeouts, JSON errors and anything the validator throws;
                // only ex.Message is logged and returned, not the stack trace or inner exceptions.
                _logger.LogError("RegisterMobileNumber Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
            }

            // Reached only after the catch block, since every path inside the try returns on its
            // own.
            return response;
        }
        /// <summary>
        /// Same validate, post, status check, deserialize and result check flow as
        /// RegisterMobileNumber, with its own validator, endpoint, response type and log prefix.
        /// </summary>
        public async Task<ResponseModel<StoreAccountDetailsResponse>> StoreAccountDetails(StoreAccountDetailsRequest request)
        {
            var response = new ResponseModel<StoreAccountDetailsResponse>();
            try
            {
                ValidationResponse validationResponse = ValidatorHelper.StoreAccountDetails(request);
                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);
                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;
                    return response;
                }


                HttpClient httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                // A failed local check above means this POST is never sent.
                var httpResponse = await httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1StoreAccountDetails, request);


                var responseContent = await httpResponse.Content.ReadAsStringAsync();

                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"StoreAccountDetails Error: {httpResponse.StatusCode}: {responseContent}");
                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {responseContent}";
                    return response;
                }

                // Parsed only after a 2xx status, so error bodies that do not match
                // StoreAccountDetailsResponse never reach this call.
                var iciciResponse = JsonConvert.DeserializeObject<StoreAccountDetailsResponse>(responseContent);

                // Requires both Success true and Response 0; a body with Success true but any
                // other code is reported as a failure with "code: message".
                if (iciciResponse is null || !iciciResponse.Success || iciciResponse.Response != 0)
                {
                    _logger.LogError($"StoreAccountDetails Error: {iciciResponse?.Response}: {iciciResponse?.Message}");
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
                // The log prefix names this method so entries from the shared pattern can be told
                // apart.
                _logger.LogError("StoreAccountDetails Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
            }

            return response;
        }
        /// <summary>
        /// Follows the shared flow; success hands back the whole parsed
        /// ListVirtualAddressesResponse as Data without reshaping it.
        /// </summary>
        public async Task<ResponseModel<ListVirtualAddressesResponse>> ListVirtualAddresses(ListVirtualAddressesRequest request)
        {
            var response = new ResponseModel<ListVirtualAddressesResponse>();
            try
            {
                ValidationResponse validationResponse = ValidatorHelper.ListVirtualAddresses(request);
                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);
                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;
                    return response;
                }


                HttpClient httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                // Sent as a POST with a JSON body even though the call only reads data.
                var httpResponse = await httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1ListVirtualAddresses, request);


                var responseContent = await httpResponse.Content.ReadAsStringAsync();

                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"ListVirtualAddresses Error: {httpResponse.StatusCode}: {responseContent}");
                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {responseContent}";
                    return response;
                }

                var iciciResponse = JsonConvert.DeserializeObject<ListVirtualAddressesResponse>(responseContent);

                // A null body, Success false, or a nonzero Response each take this branch on their
                // own.
                if (iciciResponse is null || !iciciResponse.Success || iciciResponse.Response != 0)
                {
                    _logger.LogError($"ListVirtualAddresses Error: {iciciResponse?.Response}: {iciciResponse?.Message}");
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
                _logger.LogError("ListVirtualAddresses Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
            }

            return response;
        }
        /// <summary>
        /// Follows the shared flow for the verified-address entries endpoint; failures report
        /// through Message only.
        /// </summary>
        public async Task<ResponseModel<ListVerifiedAddressesEntriesResponse>> ListVerifiedAddressesEntries(ListVerifiedAddressesEntriesRequest request)
        {
            var response = new ResponseModel<ListVerifiedAddressesEntriesResponse>();
            try
            {
                ValidationResponse validationResponse = ValidatorHelper.ListVerifiedAddressesEntries(request);
                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);
                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;
                    return response;
                }


                HttpClient httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                // The endpoint constant is joined to _baseUrl the same way as in the other
                // methods, so both must agree on where the slash sits.
                var httpResponse = await httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1ListVerifiedAddressesEntries, request);


                var responseContent = await httpResponse.Content.ReadAsStringAsync();

                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"ListVerifiedAddressesEntries Error: {httpResponse.StatusCode}: {responseContent}");
                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {responseContent}";
                    return response;
                }

                var iciciResponse = JsonConvert.DeserializeObject<ListVerifiedAddressesEntriesResponse>(responseContent);

                // An empty list in a body with Success true and Response 0 still counts as
                // success; the list contents are not checked here.
                if (iciciResponse is null || !iciciResponse.Success || iciciResponse.Response != 0)
                {
                    _logger.LogError($"ListVerifiedAddressesEntries Error: {iciciResponse?.Response}: {iciciResponse?.Message}");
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
                _logger.LogError("ListVerifiedAddressesEntries Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
            }

            return response;
        }
        /// <summary>
        /// Follows the shared flow; the returned Data is the parsed response as is.
        /// </summary>
        public async Task<ResponseModel<ListCustomerAccountsResponse>> ListCustomerAccounts(ListCustomerAccountsRequest request)
        {
            var response = new ResponseModel<ListCustomerAccountsResponse>();
            try
            {
                ValidationResponse validationResponse = ValidatorHelper.ListCustomerAccounts(request);
                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);
                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;
                    return response;
                }


                HttpClient httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                var httpResponse = await httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1ListCustomerAccounts, request);


                // Read as text first because the same string serves both the error Message and the
                // deserializer.
                var responseContent = await httpResponse.Content.ReadAsStringAsync();

                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"ListCustomerAccounts Error: {httpResponse.StatusCode}: {responseContent}");
                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {responseContent}";
                    return response;
                }

                var iciciResponse = JsonConvert.DeserializeObject<ListCustomerAccountsResponse>(responseContent);

                // Same two-field rule as the other methods: Success must be true and Response must
                // equal 0.
                if (iciciResponse is null || !iciciResponse.Success || iciciResponse.Response != 0)
                {
                    _logger.LogError($"ListCustomerAccounts Error: {iciciResponse?.Response}: {iciciResponse?.Message}");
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
                _logger.LogError("ListCustomerAccounts Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
            }

            return response;
        }
        /// <summary>
        /// Follows the shared flow; a failure at any step leaves the caller with IsSuccess false
        /// and no Data.
        /// </summary>
        public async Task<ResponseModel<ChangePrimaryAccountResponse>> ChangePrimaryAccount(ChangePrimaryAccountRequest request)
        {
            var response = new ResponseModel<ChangePrimaryAccountResponse>();
            try
            {
                ValidationResponse validationResponse = ValidatorHelper.ChangePrimaryAccount(request);
                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);
                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;
                    return response;
                }


                HttpClient httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                // Only a request that passed ValidatorHelper.ChangePrimaryAccount is posted.
                var httpResponse = await httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1ChangePrimaryAccount, request);


                var responseContent = await httpResponse.Content.ReadAsStringAsync();

                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"ChangePrimaryAccount Error: {httpResponse.StatusCode}: {responseContent}");
                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {responseContent}";
                    return response;
                }

                var iciciResponse = JsonConvert.DeserializeObject<ChangePrimaryAccountResponse>(responseContent);

                // A 2xx reply whose body reports a nonzero Response is still turned into a failure
                // here.
                if (iciciResponse is null || !iciciResponse.Success || iciciResponse.Response != 0)
                {
                    _logger.LogError($"ChangePrimaryAccount Error: {iciciResponse?.Response}: {iciciResponse?.Message}");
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
                _logger.LogError("ChangePrimaryAccount Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
            }

            return response;
        }
        /// <summary>
        /// Differs from the other methods in its result check: there is no Success test, and
        /// Response is compared as a string.
        /// </summary>
        public async Task<ResponseModel<PayToContactResponse>> PayToContact(PayToContactRequest request)
        {
            var response = new ResponseModel<PayToContactResponse>();
            try
            {
                ValidationResponse validationResponse = ValidatorHelper.PayToContact(request);
                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);
                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;
                    return response;
                }


                HttpClient httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                var httpResponse = await httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1PayToContact, request);


                var responseContent = await httpResponse.Content.ReadAsStringAsync();

                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"PayToContact Error: {httpResponse.StatusCode}: {responseContent}");
                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {responseContent}";
                    return response;
                }

                // Deserialized into PayToContactResponse, whose Response is compared to a string
                // below, not to the number 0.
                var iciciResponse = JsonConvert.DeserializeObject<PayToContactResponse>(responseContent);
                // 0.ToString("00") gives "00", so only a Response of exactly "00" passes; "0",
                // "000" or a null Response all take the failure branch.
                if (iciciResponse is null || iciciResponse.Response != 0.ToString("00"))
                {
                    // Built with + instead of interpolation, but a null operand still concatenates
                    // as empty, so a null body gives ": " here too.
                    _logger.LogError("PayToContact Error: " + iciciResponse?.Response + ": " + iciciResponse?.Message);
                    response.IsSuccess = false;
                    response.Message = iciciResponse?.Response + ": " + iciciResponse?.Message;
                    return response;
                }

                // Success is decided by the Response code alone, with no Success flag involved.
                response.IsSuccess = true;
                response.Data = iciciResponse;

                return response;
            }
            catch (Exception ex)
            {
                _logger.LogError("PayToContact Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
            }

            return response;
        }
        /// <summary>
        /// The method name and the endpoint constant V1ValidateAddress differ; the flow is the
        /// shared one.
        /// </summary>
        public async Task<ResponseModel<ValidateVirtualAddressResponse>> ValidateVirtualAddress(ValidateVirtualAddressRequest request)
        {
            var response = new ResponseModel<ValidateVirtualAddressResponse>();
            try
            {
                ValidationResponse validationResponse = ValidatorHelper.ValidateVirtualAddress(request);
                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);
                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;
                    return response;
                }


                HttpClient httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                // The address check happens remotely; ValidatorHelper above checks only the
                // request fields locally.
                var httpResponse = await httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1ValidateAddress, request);


                var responseContent = await httpResponse.Content.ReadAsStringAsync();

                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"ValidateVirtualAddress Error: {httpResponse.StatusCode}: {responseContent}");
                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {responseContent}";
                    return response;
                }

                var iciciResponse = JsonConvert.DeserializeObject<ValidateVirtualAddressResponse>(responseContent);

                // The address counts as valid here only when Success is true and Response is 0;
                // any other code comes back as "code: message" with IsSuccess false.
                if (iciciResponse is null || !iciciResponse.Success || iciciResponse.Response != 0)
                {
                    _logger.LogError($"ValidateVirtualAddress Error: {iciciResponse?.Response}: {iciciResponse?.Message}");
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
                // A transport or parse error is reported the same way as a rejected address:
                // IsSuccess false with a Message, told apart only by the "Exception: " prefix.
                _logger.LogError("ValidateVirtualAddress Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
            }

            return response;
        }
    }
}
