/*
 * Wraps a set of remote payment API operations, each a public async method that takes a typed
 * request and returns a ResponseModel holding either the deserialized reply in Data or an error
 * text in Message. Every method runs the same pipeline: check the request with the matching
 * ValidatorHelper method, POST it as JSON to the configured base URL plus a fixed endpoint path,
 * and read the body as a string. It then rejects non-success HTTP statuses, and also replies whose
 * own success flag or response code signals failure. The only shared state is the base URL, logger
 * and client factory, all set once in the constructor, so calls need no particular order and hold
 * no per-call data on the instance.
 */
using ExpSplit.Infrastructure.Services;
using ExpSplit.Utilities;
using ExpSplit.Utilities.IciciUpiModel;
using ExpSplit.Utilities.IciciUpiModel.Requests;
using ExpSplit.Utilities.IciciUpiModel.Responses;
using Google.Apis.Auth.OAuth2;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Http;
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
        private readonly ILogger<IciciUpiService> _logger;
        private readonly IConfiguration _configuration;
        private readonly IHttpClientFactory _httpClientFactory;
        /// <summary>
        /// Prefix for every request URL. Endpoint paths are appended by plain string concatenation,
        /// so separators must line up: a base without a trailing slash joined to a path starting
        /// with one gives a single slash, while a slash on both sides doubles it and a slash on
        /// neither side leaves it out.
        /// </summary>
        private readonly string _baseUrl;
        public IciciUpiService(ILogger<IciciUpiService> logger,
            IConfiguration configuration, IHttpClientFactory httpClientFactory)
        {
            _logger = logger;
            _configuration = configuration;
            _httpClientFactory = httpClientFactory;
            // Read once here, so a configuration change after construction is not seen by this
            // instance. If the key is absent the value is null, and C# concatenation treats null
            // as empty, leaving only the endpoint path as the URL.
            _baseUrl = configuration["Icici:Upi2:BaseUrl"];
        }
        /// <summary>
        /// Success requires four things in turn: the request passes validation, the HTTP status is
        /// 2xx, the body deserializes to a non-null object, and that object's Success flag is true
        /// with Response equal to 0. Any other outcome returns IsSuccess false with an explanatory
        /// Message.
        /// </summary>
        public async Task<ResponseModel<ListKeysResponse>> ListKeys(ListKeysRequest request)
        {
            var response = new ResponseModel<ListKeysResponse>();
            try
            {
                // A validation failure returns before any network call, with Message carrying the
                // validator's text and Data left unset.
                var validationResponse = ValidatorHelper.ListKeys(request);
                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);
                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;
                    return response;
                }
                // A named client is taken from the factory on each call. The factory owns and
                // reuses the underlying handlers, so nothing is disposed here.
                var httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                // PostAsJsonAsync serializes the request with System.Text.Json, while the reply is
                // parsed with Newtonsoft further down. Property naming on request and response
                // models is therefore governed by different serializers.
                var httpResponse = await httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1ListKey, request);
                // The body is read before the status check so that error replies can be included
                // in the log and in the returned Message.
                var stringResponse = await httpResponse.Content.ReadAsStringAsync();
                // Non-2xx statuses end here with Message set to "status: body". HttpStatusCode
                // prints its enum name, so a 400 reply whose body is {"error":"x"} gives
                // "BadRequest: {"error":"x"}".
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"ListKeys Error: {httpResponse.StatusCode}: {stringResponse}");
                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {stringResponse}";
                    return response;
                }

                // A body that is not valid JSON for this type throws and lands in the catch below.
                // A body holding the JSON literal null yields a null result, which the next check
                // handles.
                var result = JsonConvert.DeserializeObject<ListKeysResponse>(stringResponse);
                // HTTP success alone is not enough; the reply's own flag and code must also agree.
                // For example, status 200 with Success true and Response 5 still fails, and
                // Message becomes "5: " followed by the reply's Message.
                if (result == null || !result.Success || result.Response != 0)
                {
                    // When result is null, both null-conditional reads give null, which
                    // interpolation prints as empty, so Message is just ": ".
                    _logger.LogError($"ListKeys Error: {result?.Response}: {result?.Message}");
                    response.IsSuccess = false;
                    response.Message = $"{result?.Response}: {result?.Message}";
                    return response;
                }

                // Only this path fills Data, so callers should test IsSuccess before reading it.
                response.IsSuccess = true;
                response.Data = result;
                return response;
            }
            catch (Exception ex)
            {
                // Any exception thrown inside the try is turned into a failed response rather than
                // rethrown. This covers network errors, timeouts and JSON parse errors. Only the
                // exception's message text is logged and returned, the latter prefixed with
                // "Exception: ".
                _logger.LogError("ListKeys Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message; ;
                return response;
            }
        }

        /// <summary>
        /// Follows the same pipeline as ListKeys, gated by ValidatorHelper.ListPsp and posting to
        /// the V1ListPsp path. Its reply type is checked with the same Success flag and
        /// Response-equals-0 test.
        /// </summary>
        public async Task<ResponseModel<ListPspResponse>> ListPsp(ListPspRequest request)
        {
            var response = new ResponseModel<ListPspResponse>();
            try
            {
                var validationResponse = ValidatorHelper.ListPsp(request);
                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);
                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;
                    return response;
                }
                var httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                var httpResponse = await httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1ListPsp, request);
                var stringResponse = await httpResponse.Content.ReadAsStringAsync();
                // The status name and raw body form the Message, matching the format used by the
                // other methods.
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"ListPsp Error: {httpResponse.StatusCode}: {stringResponse}");
                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {stringResponse}";
                    return response;
                }

                var result = JsonConvert.DeserializeObject<ListPspResponse>(stringResponse);
                // A null result, a false Success flag or a nonzero Response all collapse into the
                // same failure path, distinguished only by the text in Message.
                if (result == null || !result.Success || result.Response != 0)
                {
                    _logger.LogError($"ListPsp Error: {result?.Response}: {result?.Message}");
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
                _logger.LogError("ListPsp Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message; ;
                return response;
            }
        }

        /// <summary>
        /// Same pipeline again, using ValidatorHelper.ListAccountProvider and the
        /// V1ListAccountProvider path. A reply counts as success only with Success true and
        /// Response 0.
        /// </summary>
        public async Task<ResponseModel<ListAccountProviderResponse>> ListAccountProvider(ListAccountProviderRequest request)
        {
            var response = new ResponseModel<ListAccountProviderResponse>();
            try
            {
                var validationResponse = ValidatorHelper.ListAccountProvider(request);
                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);
                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;
                    return response;
                }
                var httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                var httpResponse = await httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1ListAccountProvider, request);
                var stringResponse = await httpResponse.Content.ReadAsStringAsync();
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"ListAccountProvider Error: {httpResponse.StatusCode}: {stringResponse}");
                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {stringResponse}";
                    return response;
                }

                // Deserialization errors here propagate to the catch and come back as "Exception:
                // ..." rather than as a status-coded message.
                var result = JsonConvert.DeserializeObject<ListAccountProviderResponse>(stringResponse);
                if (result == null || !result.Success || result.Response != 0)
                {
                    _logger.LogError($"ListAccountProvider Error: {result?.Response}: {result?.Message}");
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
                _logger.LogError("ListAccountProvider Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message; ;
                return response;
            }
        }

        /// <summary>
        /// Sends the request to the V1PayRequest path after ValidatorHelper.PayToVirtualAccount
        /// accepts it. It reports success only when the reply has Success true and Response 0.
        /// </summary>
        public async Task<ResponseModel<PayToVirtualAccountResponse>> PayToVirtualAccount(PayToVirtualAccountRequest request)
        {
            var response = new ResponseModel<PayToVirtualAccountResponse>();
            try
            {
                var validationResponse = ValidatorHelper.PayToVirtualAccount(request);
                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);
                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;
                    return response;
                }
                var httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                // The request can reach the remote side before an exception is raised, for
                // instance a timeout while waiting for the reply. A failed ResponseModel from this
                // method therefore does not show that no payment was started.
                var httpResponse = await httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1PayRequest, request);
                var stringResponse = await httpResponse.Content.ReadAsStringAsync();
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"PayToVirtualAccount Error: {httpResponse.StatusCode}: {stringResponse}");
                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {stringResponse}";
                    return response;
                }

                var result = JsonConvert.DeserializeObject<PayToVirtualAccountResponse>(stringResponse);
                // A 2xx status with a nonzero Response is still returned as a failure, so callers
                // cannot treat HTTP success alone as a completed payment.
                if (result == null || !result.Success || result.Response != 0)
                {
                    _logger.LogError($"PayToVirtualAccount Error: {result?.Response}: {result?.Message}");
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
                _logger.LogError("PayToVirtualAccount Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message; ;
                return response;
            }
        }

        /// <summary>
        /// Validates with ValidatorHelper.CollectRequest and posts to the V1CollectRequest path.
        /// The reply passes only with Success true and Response 0.
        /// </summary>
        public async Task<ResponseModel<CollectRequestResponse>> CollectRequest(CollectRequestRequest request)
        {
            var response = new ResponseModel<CollectRequestResponse>();
            try
            {
                var validationResponse = ValidatorHelper.CollectRequest(request);
                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);
                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;
                    return response;
                }
                var httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                var httpResponse = await httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1CollectRequest, request);
                var stringResponse = await httpResponse.Content.ReadAsStringAsync();
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"CollectRequest Error: {httpResponse.StatusCode}: {stringResponse}");
                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {stringResponse}";
                    return response;
                }

                var result = JsonConvert.DeserializeObject<CollectRequestResponse>(stringResponse);
                // The Response code and reply Message are joined with ": " into the failure text;
                // a code of 3 and an empty reply message give "3: ".
                if (result == null || !result.Success || result.Response != 0)
                {
                    _logger.LogError($"CollectRequest Error: {result?.Response}: {result?.Message}");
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
                _logger.LogError("CollectRequest Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message; ;
                return response;
            }
        }


        /// <summary>
        /// Follows the shared pipeline with ValidatorHelper.ManageMandate and the V1ManageMandate
        /// path. Its reply code, however, is compared as text, not as a number.
        /// </summary>
        public async Task<ResponseModel<ManageMandateResponse>> ManageMandate(ManageMandateRequest request)
        {
            var response = new ResponseModel<ManageMandateResponse>();
            try
            {
                var validationResponse = ValidatorHelper.ManageMandate(request);
                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);
                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;
                    return response;
                }
                var httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                var httpResponse = await httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1ManageMandate, request);
                var stringResponse = await httpResponse.Content.ReadAsStringAsync();
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"ManageMandate Error: {httpResponse.StatusCode}: {stringResponse}");
                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {stringResponse}";
                    return response;
                }

                var result = JsonConvert.DeserializeObject<ManageMandateResponse>(stringResponse);
                // The expression 0.ToString("00") evaluates to "00", so Response here is a string
                // and only the exact text "00" passes. A reply code of "0" or "000" is treated as
                // a failure.
                if (result == null || !result.Success || result.Response != 0.ToString("00"))
                {
                    // Plain concatenation is used instead of interpolation. With a null result
                    // both operands are null, which concatenate as empty, so the Message is again
                    // ": ".
                    _logger.LogError($"ManageMandate Error: " + result?.Response + ": " + result?.Message);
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
                _logger.LogError("ManageMandate Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message; ;
                return response;
            }
        }

        /// <summary>
        /// Validates with ValidatorHelper.GetToken and posts to the V1GetToken path. The reply must
        /// carry Success true and Response 0 before it is returned in Data.
        /// </summary>
        public async Task<ResponseModel<GetTokenResponse>> GetToken(GetTokenRequest request)
        {
            var response = new ResponseModel<GetTokenResponse>();
            try
            {
                var validationResponse = ValidatorHelper.GetToken(request);
                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);
                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;
                    return response;
                }
                var httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                var httpResponse = await httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1GetToken, request);
                var stringResponse = await httpResponse.Content.ReadAsStringAsync();
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"GetToken Error: {httpResponse.StatusCode}: {stringResponse}");
                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {stringResponse}";
                    return response;
                }

                var result = JsonConvert.DeserializeObject<GetTokenResponse>(stringResponse);
                // On success the whole deserialized reply is returned as Data, and any token
                // values stay inside that object for the caller to extract.
                if (result == null || !result.Success || result.Response != 0)
                {
                    _logger.LogError($"GetToken Error: {result?.Response}: {result?.Message}");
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
                _logger.LogError("GetToken Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message; ;
                return response;
            }
        }

        /// <summary>
        /// Validates with ValidatorHelper.ListPspKeys and posts to the V1ListPspKeys path. Like
        /// ManageMandate, its reply code is compared as a string.
        /// </summary>
        public async Task<ResponseModel<ListPspKeysResponse>> ListPspKeys(ListPspKeysRequest request)
        {
            var response = new ResponseModel<ListPspKeysResponse>();
            try
            {
                var validationResponse = ValidatorHelper.ListPspKeys(request);
                if (!validationResponse.IsValid)
                {
                    _logger.LogError(validationResponse.Message);
                    response.IsSuccess = false;
                    response.Message = validationResponse.Message;
                    return response;
                }
                var httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                var httpResponse = await httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1ListPspKeys, request);
                var stringResponse = await httpResponse.Content.ReadAsStringAsync();
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError($"ListPspKeys Error: {httpResponse.StatusCode}: {stringResponse}");
                    response.IsSuccess = false;
                    response.Message = $"{httpResponse.StatusCode}: {stringResponse}";
                    return response;
                }

                var result = JsonConvert.DeserializeObject<ListPspKeysResponse>(stringResponse);
                // The expression 0.ToString("0") evaluates to "0", so only the exact text "0"
                // passes. A reply of "00" fails here, which is the opposite of the ManageMandate
                // check.
                if (result == null || !result.Success || result.Response != 0.ToString("0"))
                {
                    _logger.LogError($"ListPspKeys Error: " + result?.Response + ": " + result?.Message);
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
                // The catch mirrors every other method, so callers of any operation see one result
                // shape whether a failure came from validation, HTTP, the reply code or an
                // exception.
                _logger.LogError("ListPspKeys Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message; ;
                return response;
            }
        }
    }
}
