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
        public async Task<ResponseModel<PayToMerchantVpaResponse>> PayToMerchantVpa(PayToMerchantVpaRequest request)
        {
            var response = new ResponseModel<PayToMerchantVpaResponse>();

            try
            {
                var validation = ValidatorHelper.PayToMerchantVpa(request);

                if (!validation.IsValid)
                {
                    _logger.LogError(validation.Message);
                    response.IsSuccess = false;
                    response.Message = validation.Message;

                    return response;
                }

                var client = _httpClientFactory.CreateClient("IciciUpiClient");
                var httpResponse = await client.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1PayMerchantRequest, request);

                var errorDetails = await httpResponse.Content.ReadAsStringAsync();
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError("PayToMerchantVpa Error: " + httpResponse.StatusCode + ": " + errorDetails);
                    response.IsSuccess = false;
                    response.Message = httpResponse.StatusCode + ": " + errorDetails;

                    return response;
                }

                var data = JsonConvert.DeserializeObject<PayToMerchantVpaResponse>(errorDetails);
                if (data == null || !data.Success || data.Response != 0)
                {
                    _logger.LogError("PayToMerchantVpa Error: " + data?.Response + ": " + data?.Message);
                    response.IsSuccess = false;
                    response.Message = data?.Response + ": " + data?.Message;

                    return response;
                }

                response.IsSuccess = true;
                response.Data = data;
                return response;
            }
            catch (Exception E)
            {
                _logger.LogError("PayToMerchantVpa Error:" + E.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + E.Message;
                return response;
            }
        }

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
                var httpResponse = await client.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1TransactionsPull, request);

                var errorDetails = await httpResponse.Content.ReadAsStringAsync();
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError("TransactionsPull Error: " + httpResponse.StatusCode + ": " + errorDetails);
                    response.IsSuccess = false;
                    response.Message = httpResponse.StatusCode + ": " + errorDetails;

                    return response;
                }

                var data = JsonConvert.DeserializeObject<TransactionsPullResponse>(errorDetails);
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
            catch (Exception E)
            {
                _logger.LogError("TransactionsPull Error:" + E.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + E.Message;
                return response;
            }
        }

        public async Task<ResponseModel<MerchantStoreAccountDetailsResponse>> MerchantStoreAccountDetails(MerchantStoreAccountDetailsRequest request)
        {
            var response = new ResponseModel<MerchantStoreAccountDetailsResponse>();

            try
            {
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

                var errorDetails = await httpResponse.Content.ReadAsStringAsync();
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError("MerchantStoreAccountDetails Error: " + httpResponse.StatusCode + ": " + errorDetails);
                    response.IsSuccess = false;
                    response.Message = httpResponse.StatusCode + ": " + errorDetails;

                    return response;
                }

                var data = JsonConvert.DeserializeObject<MerchantStoreAccountDetailsResponse>(errorDetails);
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
            catch (Exception E)
            {
                _logger.LogError("MerchantStoreAccountDetails Error:" + E.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + E.Message;
                return response;
            }
        }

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

                var errorDetails = await httpResponse.Content.ReadAsStringAsync();
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError("MerchantCollectRequest Error: " + httpResponse.StatusCode + ": " + errorDetails);
                    response.IsSuccess = false;
                    response.Message = httpResponse.StatusCode + ": " + errorDetails;

                    return response;
                }

                var data = JsonConvert.DeserializeObject<MerchantCollectRequestResponse>(errorDetails);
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
            catch (Exception E)
            {
                _logger.LogError("MerchantCollectRequest Error:" + E.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + E.Message;
                return response;
            }
        }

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

                var errorDetails = await httpResponse.Content.ReadAsStringAsync();
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError("MerchantRefundRequest Error: " + httpResponse.StatusCode + ": " + errorDetails);
                    response.IsSuccess = false;
                    response.Message = httpResponse.StatusCode + ": " + errorDetails;

                    return response;
                }

                var data = JsonConvert.DeserializeObject<MerchantRefundRequestResponse>(errorDetails);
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
            catch (Exception E)
            {
                _logger.LogError("MerchantRefundRequest Error:" + E.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + E.Message;
                return response;
            }
        }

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

                var errorDetails = await httpResponse.Content.ReadAsStringAsync();
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError("ManageVerifiedAddresses Error: " + httpResponse.StatusCode + ": " + errorDetails);
                    response.IsSuccess = false;
                    response.Message = httpResponse.StatusCode + ": " + errorDetails;

                    return response;
                }

                var data = JsonConvert.DeserializeObject<ManageVerifiedAddressesResponse>(errorDetails);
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
            catch (Exception E)
            {
                _logger.LogError("ManageVerifiedAddresses Error:" + E.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + E.Message;
                return response;
            }
        }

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
                var httpResponse = await client.PostAsJsonAsync(_baseUrl + IciciUpiConstants.EndPoints.V1GetAutoCreatedVPA, request);

                var errorDetails = await httpResponse.Content.ReadAsStringAsync();
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError("GetAutoCreatedVpa Error: " + httpResponse.StatusCode + ": " + errorDetails);
                    response.IsSuccess = false;
                    response.Message = httpResponse.StatusCode + ": " + errorDetails;

                    return response;
                }

                var data = JsonConvert.DeserializeObject<GetAutoCreatedVpaResponse>(errorDetails);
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
            catch (Exception E)
            {
                _logger.LogError("GetAutoCreatedVpa Error:" + E.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + E.Message;
                return response;
            }
        }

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

                var errorDetails = await httpResponse.Content.ReadAsStringAsync();
                if (!httpResponse.IsSuccessStatusCode)
                {
                    _logger.LogError("DeviceBinding Error: " + httpResponse.StatusCode + ": " + errorDetails);
                    response.IsSuccess = false;
                    response.Message = httpResponse.StatusCode + ": " + errorDetails;

                    return response;
                }

                var data = JsonConvert.DeserializeObject<DeviceBindingResponse>(errorDetails);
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
            catch (Exception E)
            {
                _logger.LogError("DeviceBinding Error:" + E.Message);
                response.IsSuccess = false;
                response.Message = "Exception: " + E.Message;
                return response;
            }
        }
    }
}
