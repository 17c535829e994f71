/*
 * Fetches service info synchronously from the server named by BasicParam.Url, wrapped in a generic
 * success/result envelope.
 */
using System.Net.Http;
using System.Net.Http.Json;

namespace Vallevik.Services
{
    public class Response<T>
    {
        public bool Success { get; set; }
        public T Result { get; set; }
    }

    public static class SystemConfigService
    {
        public static Response<ServiceInfo> GetServiceInfo(BasicParam param)
        {
            // Url is joined by plain concatenation, so it needs a trailing slash; .Result blocks,
            // and error status codes throw.
            return new HttpClient().GetFromJsonAsync<Response<ServiceInfo>>(param.Url + "serviceinfo").Result;
        }
    }
}
