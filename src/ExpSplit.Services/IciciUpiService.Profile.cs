/*
 * Wraps eight POST operations of a UPI profile API so that each returns a ResponseModel holding
 * either the parsed reply or a failure message, instead of throwing. Every method follows the same
 * path. It checks the request with ValidatorHelper, then POSTs it as JSON to the shared _baseUrl
 * joined with an endpoint constant. It reads the body as text and checks the HTTP status. Finally
 * it parses the body with Newtonsoft, and the parsed Success flag and Response code must both
 * signal success. The shared state is the "IciciUpiClient" named client from _httpClientFactory,
 * plus _logger and _baseUrl. None of these methods calls another, so the file imposes no call
 * order.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using ExpSplit.Infrastructure.Services;
using ExpSplit.Utilities;
using ExpSplit.Utilities.IciciUpiModel;
using ExpSplit.Utilities.IciciUpiModel.Requests;
using ExpSplit.Utilities.IciciUpiModel.Responses;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System.Net.Http.Json;

namespace ExpSplit.Services
{
    /// <summary>
    /// Represents a service for interacting with the ICICI UPI API.
    /// </summary>
    public partial class IciciUpiService : IIciciUpiService
    {
        /// <summary>
        /// Get the profile details of the user.
        /// </summary>
        /// <returns></returns>
        public async Task<ResponseModel<GetProfileDetailsResponse>> GetProfileDetails(GetProfileDetailsRequest request)
        {
            // Created before the try so that every exit path, including the catch block, fills in
            // and returns this one object. Data is assigned only on the success path, so callers
            // must check IsSuccess before reading Data.
            ResponseModel<GetProfileDetailsResponse> response = new ResponseModel<GetProfileDetailsResponse>();

            // The try covers validation, the network call and parsing. A timeout, a refused
            // connection or malformed JSON therefore ends as a failed ResponseModel rather than an
            // exception reaching the caller.
            try
            {
                // Validation runs before any client is created, so a rejected request never causes
                // network traffic.
                ValidationResponse validationResponse = ValidatorHelper.GetProfileDetails(request);
                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);

                    response.IsSuccess = false;
                    // The validator's own text is passed back unchanged, with no status prefix,
                    // unlike the remote failures below.
                    response.Message = validationResponse.Message;

                    return response;
                }

                // A named client is taken from the factory on each call rather than kept in a
                // field. Its base settings and handlers come from whatever is registered under
                // "IciciUpiClient".
                HttpClient httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                // The URL is plain string concatenation of _baseUrl and the endpoint constant, so
                // one of the two must supply the separating slash. PostAsJsonAsync serializes the
                // body with System.Text.Json, while the reply is parsed with Newtonsoft below, so
                // naming rules on request and response types follow different serializers.
                HttpResponseMessage httpResponse = await httpClient.PostAsJsonAsync($"{_baseUrl}{IciciUpiConstants.EndPoints.V1GetProfileDetails}", request);
                // The body is read before the status check so that error replies can be quoted
                // both in the log and in the returned message.
                var content = await httpResponse.Content.ReadAsStringAsync();

                // IsSuccessStatusCode is true only for 200 through 299. A 400, for example,
                // produces a message of "BadRequest: " followed by the raw body.
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"GetProfileDetails Error: {httpResponse.StatusCode}: {content}");

                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {content}";
                    return response;
                }

                // JsonConvert returns null for a body that is the JSON literal null, which is why
                // the next check tests for null before touching its members.
                GetProfileDetailsResponse? details = JsonConvert.DeserializeObject<GetProfileDetailsResponse>(content);
                // A 2xx reply still fails unless Success is true and Response equals 0. For
                // example, Success true with Response 5 fails, and so does Success false with
                // Response 0.
                if (details == null || !details.Success || details.Response != 0)
                {
                    _logger.LogError($"GetProfileDetails Error: {details?.Response}: {details?.Message}");

                    response.IsSuccess = false;
                    // When details is null, both interpolated parts are empty and the message is
                    // just ": ". With Response 5 and Message "x", it reads "5: x".
                    response.Message = $"{details?.Response}: {details?.Message}";
                    return response;
                }

                response.IsSuccess = true;
                // The whole parsed reply becomes Data, including its Success, Response and Message
                // fields, not just a payload extracted from it.
                response.Data = details;
            }
            catch (Exception ex)
            {
                _logger.LogError("GetProfileDetails Error:" + ex.Message);

                response.IsSuccess = false;
                // Only ex.Message is kept, with an "Exception: " prefix that lets callers tell
                // thrown errors apart from validation and remote failures.
                response.Message = "Exception: " + ex.Message;
            }

            return response;
        }

        /// <summary>
        /// Get the profile ID of the user.
        /// </summary>
        /// <returns></returns>
        public async Task<ResponseModel<GetProfileIdBasedOnMobileNumberResponse>> GetProfileIdBasedOnMobileNumber(GetProfileIdBasedOnMobileNumberRequest request)
        {
            // Same result-object pattern as GetProfileDetails. Data stays at its default on every
            // failure path.
            ResponseModel<GetProfileIdBasedOnMobileNumberResponse> response = new ResponseModel<GetProfileIdBasedOnMobileNumberResponse>();

            try
            {
                ValidationResponse validationResponse = ValidatorHelper.GetProfileIdBasedOnMobileNumber(request);
                if (!validationResponse.IsValid)
                {
                    // Rejected requests are logged at error level too, so validation failures and
                    // remote failures share one log channel and differ only by their text.
                    _logger.LogError(validationResponse.Message);

                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;

                    return response;
                }

                HttpClient httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                // Only the endpoint constant V1GetProfileID and the request and response types
                // distinguish this call from the others in the file.
                HttpResponseMessage httpResponse = await httpClient.PostAsJsonAsync($"{_baseUrl}{IciciUpiConstants.EndPoints.V1GetProfileID}", request);
                var content = await httpResponse.Content.ReadAsStringAsync();

                if (!httpResponse.IsSuccessStatusCode)
                {
                    // The log line prefixes the method name so entries from the eight operations
                    // can be told apart. The returned message omits that prefix.
                    _logger.LogError($"GetProfileIdBasedOnMobileNumber Error: {httpResponse.StatusCode}: {content}");

                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {content}";
                    return response;
                }

                GetProfileIdBasedOnMobileNumberResponse? details = JsonConvert.DeserializeObject<GetProfileIdBasedOnMobileNumberResponse>(content);
                // Success and Response are tested independently. Either one alone marks the reply
                // as failed, even when the HTTP status was 2xx.
                if (details == null || !details.Success || details.Response != 0)
                {
                    _logger.LogError($"GetProfileIdBasedOnMobileNumber Error: {details?.Response}: {details?.Message}");

                    response.IsSuccess = false;
                    response.Message = $"{details?.Response}: {details?.Message}";
                    return response;
                }

                response.IsSuccess = true;
                response.Data = details;
            }
            catch (Exception ex)
            {
                // Because the catch is for Exception, errors thrown by the validator or by the
                // serializer land here as well as network errors.
                _logger.LogError("GetProfileIdBasedOnMobileNumber Error:" + ex.Message);

                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
            }

            return response;
        }

        /// <summary>
        /// Update the user mobile number.
        /// </summary>
        /// <returns></returns>
        public async Task<ResponseModel<UpdateUserMobileResponse>> UpdateUserMobile(UpdateUserMobileRequest request)
        {
            ResponseModel<UpdateUserMobileResponse> response = new ResponseModel<UpdateUserMobileResponse>();

            try
            {
                // The mobile-number update is only sent after the validator accepts the request; a
                // rejection returns before a client is even requested.
                ValidationResponse validationResponse = ValidatorHelper.UpdateUserMobile(request);
                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);

                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;

                    return response;
                }

                HttpClient httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                // This method makes a single attempt. Any retry would have to come from handlers
                // on the named client, so a caller repeating the call sends the update again.
                HttpResponseMessage httpResponse = await httpClient.PostAsJsonAsync($"{_baseUrl}{IciciUpiConstants.EndPoints.V1UpdateMobile}", request);
                var content = await httpResponse.Content.ReadAsStringAsync();

                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"UpdateUserMobile Error: {httpResponse.StatusCode}: {content}");

                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {content}";
                    return response;
                }

                // The update's outcome is read only from the parsed flags. An empty 2xx body that
                // parses to null is reported as failure with the message ": ".
                UpdateUserMobileResponse? details = JsonConvert.DeserializeObject<UpdateUserMobileResponse>(content);
                if (details == null || !details.Success || details.Response != 0)
                {
                    _logger.LogError($"UpdateUserMobile Error: {details?.Response}: {details?.Message}");

                    response.IsSuccess = false;
                    response.Message = $"{details?.Response}: {details?.Message}";
                    return response;
                }

                response.IsSuccess = true;
                response.Data = details;
            }
            catch (Exception ex)
            {
                _logger.LogError("UpdateUserMobile Error:" + ex.Message);

                response.IsSuccess = false;
                // The exception text after the prefix is returned as is, so network and parse
                // error wording reaches whoever reads Message.
                response.Message = "Exception: " + ex.Message;
            }

            return response;
        }

        /// <summary>
        /// Update the user device details.
        /// </summary>
        /// <returns></returns>
        public async Task<ResponseModel<UpdateUserDeviceResponse>> UpdateUserDevice(UpdateUserDeviceRequest request)
        {
            ResponseModel<UpdateUserDeviceResponse> response = new ResponseModel<UpdateUserDeviceResponse>();

            try
            {
                // Device details pass through the same validate-then-post sequence; validation
                // must succeed for the device update to be sent.
                ValidationResponse validationResponse = ValidatorHelper.UpdateUserDevice(request);
                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);

                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;

                    return response;
                }

                HttpClient httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                // The request object is posted as given, so every property it serializes is sent
                // to the V1UpdateDevice endpoint.
                HttpResponseMessage httpResponse = await httpClient.PostAsJsonAsync($"{_baseUrl}{IciciUpiConstants.EndPoints.V1UpdateDevice}", request);
                var content = await httpResponse.Content.ReadAsStringAsync();

                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"UpdateUserDevice Error: {httpResponse.StatusCode}: {content}");

                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {content}";
                    return response;
                }

                UpdateUserDeviceResponse? details = JsonConvert.DeserializeObject<UpdateUserDeviceResponse>(content);
                // A device update counts as done only when Success is true and Response is 0. A
                // non-zero Response is passed back in Message as its number followed by the
                // server's text.
                if (details == null || !details.Success || details.Response != 0)
                {
                    _logger.LogError($"UpdateUserDevice Error: {details?.Response}: {details?.Message}");

                    response.IsSuccess = false;
                    response.Message = $"{details?.Response}: {details?.Message}";
                    return response;
                }

                response.IsSuccess = true;
                // Success returns the full parsed reply so callers can inspect any extra fields
                // the device response type carries.
                response.Data = details;
            }
            catch (Exception ex)
            {
                _logger.LogError("UpdateUserDevice Error:" + ex.Message);

                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
            }

            return response;
        }

        /// <summary>
        /// Deregister the user profile.
        /// </summary>
        /// <returns></returns>
        public async Task<ResponseModel<DeregisterProfileResponse>> DeregisterProfile(DeregisterProfileRequest request)
        {
            ResponseModel<DeregisterProfileResponse> response = new ResponseModel<DeregisterProfileResponse>();

            try
            {
                // Deregistration is gated by its own validator, and invalid input never reaches
                // the remote endpoint.
                ValidationResponse validationResponse = ValidatorHelper.DeregisterProfile(request);
                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);

                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;

                    return response;
                }

                HttpClient httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                // Each call is a separate POST with no local record that the profile was
                // deregistered, so repeat calls reach the server again.
                HttpResponseMessage httpResponse = await httpClient.PostAsJsonAsync($"{_baseUrl}{IciciUpiConstants.EndPoints.V1DeregisterProfile}", request);
                var content = await httpResponse.Content.ReadAsStringAsync();

                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"DeregisterProfile Error: {httpResponse.StatusCode}: {content}");

                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {content}";
                    return response;
                }

                DeregisterProfileResponse? details = JsonConvert.DeserializeObject<DeregisterProfileResponse>(content);
                // Deregistration is treated as successful only when both flags agree. Any other
                // reply, including a null parse, yields IsSuccess false.
                if (details == null || !details.Success || details.Response != 0)
                {
                    _logger.LogError($"DeregisterProfile Error: {details?.Response}: {details?.Message}");

                    response.IsSuccess = false;
                    response.Message = $"{details?.Response}: {details?.Message}";
                    return response;
                }

                response.IsSuccess = true;
                response.Data = details;
            }
            catch (Exception ex)
            {
                _logger.LogError("DeregisterProfile Error:" + ex.Message);

                response.IsSuccess = false;
                // A failure thrown mid-call leaves Data unset, so a caller cannot tell from the
                // result whether the server acted before the error.
                response.Message = "Exception: " + ex.Message;
            }

            return response;
        }

        /// <summary>
        /// Virtual address availability.
        /// </summary>
        /// <returns></returns>
        public async Task<ResponseModel<VirtualAddressAvailabilityResponse>> VirtualAddressAvailability(VirtualAddressAvailabilityRequest request)
        {
            ResponseModel<VirtualAddressAvailabilityResponse> response = new ResponseModel<VirtualAddressAvailabilityResponse>();

            try
            {
                ValidationResponse validationResponse = ValidatorHelper.VirtualAddressAvailability(request);
                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);

                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;

                    return response;
                }

                HttpClient httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                // The address check is an ordinary POST to V1VirtualAddressAvailability, handled
                // with the same status and flag checks as the other operations.
                HttpResponseMessage httpResponse = await httpClient.PostAsJsonAsync($"{_baseUrl}{IciciUpiConstants.EndPoints.V1VirtualAddressAvailability}", request);
                var content = await httpResponse.Content.ReadAsStringAsync();

                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"VirtualAddressAvailability Error: {httpResponse.StatusCode}: {content}");

                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {content}";
                    return response;
                }

                VirtualAddressAvailabilityResponse? details = JsonConvert.DeserializeObject<VirtualAddressAvailabilityResponse>(content);
                // Only whether the call itself succeeded is judged here. Any availability answer
                // in the reply must be read from Data by the caller.
                if (details == null || !details.Success || details.Response != 0)
                {
                    _logger.LogError($"VirtualAddressAvailability Error: {details?.Response}: {details?.Message}");

                    response.IsSuccess = false;
                    response.Message = $"{details?.Response}: {details?.Message}";
                    return response;
                }

                response.IsSuccess = true;
                // On success the parsed availability reply is returned whole, without further
                // interpretation.
                response.Data = details;
            }
            catch (Exception ex)
            {
                _logger.LogError("VirtualAddressAvailability Error:" + ex.Message);

                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
            }

            return response;
        }

        /// <summary>
        /// Generates OTP.
        /// </summary>
        /// <returns></returns>
        public async Task<ResponseModel<GenerateOtpResponse>> GenerateOtp(GenerateOtpRequest request)
        {
            ResponseModel<GenerateOtpResponse> response = new ResponseModel<GenerateOtpResponse>();

            try
            {
                // The OTP request is validated first, and an invalid one returns before any client
                // is requested.
                ValidationResponse validationResponse = ValidatorHelper.GenerateOtp(request);
                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);

                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;

                    return response;
                }

                HttpClient httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                // Each call issues a fresh POST, so calling twice sends two OTP requests; nothing
                // here throttles or deduplicates them.
                HttpResponseMessage httpResponse = await httpClient.PostAsJsonAsync($"{_baseUrl}{IciciUpiConstants.EndPoints.V1GenerateOTP}", request);
                var content = await httpResponse.Content.ReadAsStringAsync();

                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"GenerateOtp Error: {httpResponse.StatusCode}: {content}");

                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {content}";
                    return response;
                }

                GenerateOtpResponse? details = JsonConvert.DeserializeObject<GenerateOtpResponse>(content);
                // Generation counts as successful only when Success is true and Response is 0. Any
                // other combination leaves Data unset.
                if (details == null || !details.Success || details.Response != 0)
                {
                    _logger.LogError($"GenerateOtp Error: {details?.Response}: {details?.Message}");

                    response.IsSuccess = false;
                    response.Message = $"{details?.Response}: {details?.Message}";
                    return response;
                }

                response.IsSuccess = true;
                response.Data = details;
            }
            catch (Exception ex)
            {
                _logger.LogError("GenerateOtp Error:" + ex.Message);

                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
            }

            return response;
        }

        /// <summary>
        /// Get the list of accounts.
        /// </summary>
        /// <returns></returns>
        public async Task<ResponseModel<ListAccountsResponse>> ListAccounts(ListAccountsRequest request)
        {
            ResponseModel<ListAccountsResponse> response = new ResponseModel<ListAccountsResponse>();

            try
            {
                // Account listing uses the same validation gate as the other operations.
                ValidationResponse validationResponse = ValidatorHelper.ListAccounts(request);
                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);

                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;

                    return response;
                }

                HttpClient httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                // The account list request goes to V1ListAccounts, and the reply body is kept as
                // text until the status check has passed.
                HttpResponseMessage httpResponse = await httpClient.PostAsJsonAsync($"{_baseUrl}{IciciUpiConstants.EndPoints.V1ListAccounts}", request);
                var content = await httpResponse.Content.ReadAsStringAsync();

                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"ListAccounts Error: {httpResponse.StatusCode}: {content}");

                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {content}";
                    return response;
                }

                ListAccountsResponse? details = JsonConvert.DeserializeObject<ListAccountsResponse>(content);
                // An empty or failed listing is distinguished only by the flags. A reply with
                // Success true and Response 0 is returned even if it lists no accounts.
                if (details == null || !details.Success || details.Response != 0)
                {
                    _logger.LogError($"ListAccounts Error: {details?.Response}: {details?.Message}");

                    response.IsSuccess = false;
                    response.Message = $"{details?.Response}: {details?.Message}";
                    return response;
                }

                response.IsSuccess = true;
                response.Data = details;
            }
            catch (Exception ex)
            {
                _logger.LogError("ListAccounts Error:" + ex.Message);

                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
            }

            // Every path, whether validation failure, HTTP error, flag failure, exception or
            // success, returns the single response object created at the top.
            return response;
        }
    }
}
