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
        public async Task<ResponseModel<RegisterMobileNumberResponse>> RegisterMobileNumber(RegisterMobileNumberRequest request)
        {
            var response = new ResponseModel<RegisterMobileNumberResponse>();
            try
            {
                ValidationResponse valid = ValidatorHelper.RegisterMobileNumber(request);
                if (!valid.IsValid)
                {
                    _logger.LogError(valid.Message);
                    response.IsSuccess = false;
                    response.Message = valid.Message;
                    return response;
                }


                HttpClient _httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                var result = await _httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1RegisterMobileNumber, request);


                var resultContent = await result.Content.ReadAsStringAsync();

                if (!result.IsSuccessStatusCode)
                {
                    _logger.LogError($"RegisterMobileNumber Error: {result.StatusCode}: {resultContent}");
                    response.IsSuccess = false;
                    response.Message = $"{result.StatusCode}: {resultContent}";
                    return response;
                }

                var success = JsonConvert.DeserializeObject<RegisterMobileNumberResponse>(resultContent);

                if (success is null || !success.Success || success.Response != 0)
                {
                    _logger.LogError($"RegisterMobileNumber Error: {success?.Response}: {success?.Message}");
                    response.IsSuccess = false;
                    response.Message = $"{success?.Response}: {success?.Message}";
                    return response;
                }

                response.IsSuccess = true;
                response.Data = success;

                return response;
            }
            catch (Exception ex)
            {
                _logger.LogError("RegisterMobileNumber Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
            }

            return response;
        }
        public async Task<ResponseModel<StoreAccountDetailsResponse>> StoreAccountDetails(StoreAccountDetailsRequest request)
        {
            var response = new ResponseModel<StoreAccountDetailsResponse>();
            try
            {
                ValidationResponse valid = ValidatorHelper.StoreAccountDetails(request);
                if (!valid.IsValid)
                {
                    _logger.LogError(valid.Message);
                    response.IsSuccess = false;
                    response.Message = valid.Message;
                    return response;
                }


                HttpClient _httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                var result = await _httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1StoreAccountDetails, request);


                var resultContent = await result.Content.ReadAsStringAsync();

                if (!result.IsSuccessStatusCode)
                {
                    _logger.LogError($"StoreAccountDetails Error: {result.StatusCode}: {resultContent}");
                    response.IsSuccess = false;
                    response.Message = $"{result.StatusCode}: {resultContent}";
                    return response;
                }

                var success = JsonConvert.DeserializeObject<StoreAccountDetailsResponse>(resultContent);

                if (success is null || !success.Success || success.Response != 0)
                {
                    _logger.LogError($"StoreAccountDetails Error: {success?.Response}: {success?.Message}");
                    response.IsSuccess = false;
                    response.Message = $"{success?.Response}: {success?.Message}";
                    return response;
                }

                response.IsSuccess = true;
                response.Data = success;

                return response;
            }
            catch (Exception ex)
            {
                _logger.LogError("StoreAccountDetails Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
            }

            return response;
        }
        public async Task<ResponseModel<ListVirtualAddressesResponse>> ListVirtualAddresses(ListVirtualAddressesRequest request)
        {
            var response = new ResponseModel<ListVirtualAddressesResponse>();
            try
            {
                ValidationResponse valid = ValidatorHelper.ListVirtualAddresses(request);
                if (!valid.IsValid)
                {
                    _logger.LogError(valid.Message);
                    response.IsSuccess = false;
                    response.Message = valid.Message;
                    return response;
                }


                HttpClient _httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                var result = await _httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1ListVirtualAddresses, request);


                var resultContent = await result.Content.ReadAsStringAsync();

                if (!result.IsSuccessStatusCode)
                {
                    _logger.LogError($"ListVirtualAddresses Error: {result.StatusCode}: {resultContent}");
                    response.IsSuccess = false;
                    response.Message = $"{result.StatusCode}: {resultContent}";
                    return response;
                }

                var success = JsonConvert.DeserializeObject<ListVirtualAddressesResponse>(resultContent);

                if (success is null || !success.Success || success.Response != 0)
                {
                    _logger.LogError($"ListVirtualAddresses Error: {success?.Response}: {success?.Message}");
                    response.IsSuccess = false;
                    response.Message = $"{success?.Response}: {success?.Message}";
                    return response;
                }

                response.IsSuccess = true;
                response.Data = success;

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
        public async Task<ResponseModel<ListVerifiedAddressesEntriesResponse>> ListVerifiedAddressesEntries(ListVerifiedAddressesEntriesRequest request)
        {
            var response = new ResponseModel<ListVerifiedAddressesEntriesResponse>();
            try
            {
                ValidationResponse valid = ValidatorHelper.ListVerifiedAddressesEntries(request);
                if (!valid.IsValid)
                {
                    _logger.LogError(valid.Message);
                    response.IsSuccess = false;
                    response.Message = valid.Message;
                    return response;
                }


                HttpClient _httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                var result = await _httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1ListVerifiedAddressesEntries, request);


                var resultContent = await result.Content.ReadAsStringAsync();

                if (!result.IsSuccessStatusCode)
                {
                    _logger.LogError($"ListVerifiedAddressesEntries Error: {result.StatusCode}: {resultContent}");
                    response.IsSuccess = false;
                    response.Message = $"{result.StatusCode}: {resultContent}";
                    return response;
                }

                var success = JsonConvert.DeserializeObject<ListVerifiedAddressesEntriesResponse>(resultContent);

                if (success is null || !success.Success || success.Response != 0)
                {
                    _logger.LogError($"ListVerifiedAddressesEntries Error: {success?.Response}: {success?.Message}");
                    response.IsSuccess = false;
                    response.Message = $"{success?.Response}: {success?.Message}";
                    return response;
                }

                response.IsSuccess = true;
                response.Data = success;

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
        public async Task<ResponseModel<ListCustomerAccountsResponse>> ListCustomerAccounts(ListCustomerAccountsRequest request)
        {
            var response = new ResponseModel<ListCustomerAccountsResponse>();
            try
            {
                ValidationResponse valid = ValidatorHelper.ListCustomerAccounts(request);
                if (!valid.IsValid)
                {
                    _logger.LogError(valid.Message);
                    response.IsSuccess = false;
                    response.Message = valid.Message;
                    return response;
                }


                HttpClient _httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                var result = await _httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1ListCustomerAccounts, request);


                var resultContent = await result.Content.ReadAsStringAsync();

                if (!result.IsSuccessStatusCode)
                {
                    _logger.LogError($"ListCustomerAccounts Error: {result.StatusCode}: {resultContent}");
                    response.IsSuccess = false;
                    response.Message = $"{result.StatusCode}: {resultContent}";
                    return response;
                }

                var success = JsonConvert.DeserializeObject<ListCustomerAccountsResponse>(resultContent);

                if (success is null || !success.Success || success.Response != 0)
                {
                    _logger.LogError($"ListCustomerAccounts Error: {success?.Response}: {success?.Message}");
                    response.IsSuccess = false;
                    response.Message = $"{success?.Response}: {success?.Message}";
                    return response;
                }

                response.IsSuccess = true;
                response.Data = success;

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
        public async Task<ResponseModel<ChangePrimaryAccountResponse>> ChangePrimaryAccount(ChangePrimaryAccountRequest request)
        {
            var response = new ResponseModel<ChangePrimaryAccountResponse>();
            try
            {
                ValidationResponse valid = ValidatorHelper.ChangePrimaryAccount(request);
                if (!valid.IsValid)
                {
                    _logger.LogError(valid.Message);
                    response.IsSuccess = false;
                    response.Message = valid.Message;
                    return response;
                }


                HttpClient _httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                var result = await _httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1ChangePrimaryAccount, request);


                var resultContent = await result.Content.ReadAsStringAsync();

                if (!result.IsSuccessStatusCode)
                {
                    _logger.LogError($"ChangePrimaryAccount Error: {result.StatusCode}: {resultContent}");
                    response.IsSuccess = false;
                    response.Message = $"{result.StatusCode}: {resultContent}";
                    return response;
                }

                var success = JsonConvert.DeserializeObject<ChangePrimaryAccountResponse>(resultContent);

                if (success is null || !success.Success || success.Response != 0)
                {
                    _logger.LogError($"ChangePrimaryAccount Error: {success?.Response}: {success?.Message}");
                    response.IsSuccess = false;
                    response.Message = $"{success?.Response}: {success?.Message}";
                    return response;
                }

                response.IsSuccess = true;
                response.Data = success;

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
        public async Task<ResponseModel<PayToContactResponse>> PayToContact(PayToContactRequest request)
        {
            var response = new ResponseModel<PayToContactResponse>();
            try
            {
                ValidationResponse valid = ValidatorHelper.PayToContact(request);
                if (!valid.IsValid)
                {
                    _logger.LogError(valid.Message);
                    response.IsSuccess = false;
                    response.Message = valid.Message;
                    return response;
                }


                HttpClient _httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                var result = await _httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1PayToContact, request);


                var resultContent = await result.Content.ReadAsStringAsync();

                if (!result.IsSuccessStatusCode)
                {
                    _logger.LogError($"PayToContact Error: {result.StatusCode}: {resultContent}");
                    response.IsSuccess = false;
                    response.Message = $"{result.StatusCode}: {resultContent}";
                    return response;
                }

                var success = JsonConvert.DeserializeObject<PayToContactResponse>(resultContent);
                if (success is null || success.Response != 0.ToString("00"))
                {
                    _logger.LogError("PayToContact Error: " + success?.Response + ": " + success?.Message);
                    response.IsSuccess = false;
                    response.Message = success?.Response + ": " + success?.Message;
                    return response;
                }

                response.IsSuccess = true;
                response.Data = success;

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
        public async Task<ResponseModel<ValidateVirtualAddressResponse>> ValidateVirtualAddress(ValidateVirtualAddressRequest request)
        {
            var response = new ResponseModel<ValidateVirtualAddressResponse>();
            try
            {
                ValidationResponse valid = ValidatorHelper.ValidateVirtualAddress(request);
                if (!valid.IsValid)
                {
                    _logger.LogError(valid.Message);
                    response.IsSuccess = false;
                    response.Message = valid.Message;
                    return response;
                }


                HttpClient _httpClient = _httpClientFactory.CreateClient("IciciUpiClient");

                var result = await _httpClient.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1ValidateAddress, request);


                var resultContent = await result.Content.ReadAsStringAsync();

                if (!result.IsSuccessStatusCode)
                {
                    _logger.LogError($"ValidateVirtualAddress Error: {result.StatusCode}: {resultContent}");
                    response.IsSuccess = false;
                    response.Message = $"{result.StatusCode}: {resultContent}";
                    return response;
                }

                var success = JsonConvert.DeserializeObject<ValidateVirtualAddressResponse>(resultContent);

                if (success is null || !success.Success || success.Response != 0)
                {
                    _logger.LogError($"ValidateVirtualAddress Error: {success?.Response}: {success?.Message}");
                    response.IsSuccess = false;
                    response.Message = $"{success?.Response}: {success?.Message}";
                    return response;
                }

                response.IsSuccess = true;
                response.Data = success;

                return response;
            }
            catch (Exception ex)
            {
                _logger.LogError("ValidateVirtualAddress Error:" + ex.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + ex.Message;
            }

            return response;
        }
    }
}
