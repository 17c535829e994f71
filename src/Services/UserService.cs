/*
 * Posts a password as JSON to the server's login endpoint and blocks until the reply envelope is
 * parsed.
 */
using System.Net.Http;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

namespace Vallevik.Services
{
    public static class UserService
    {
        public static Response<object> Login(BasicParam param, string password)
        {
            var body = new StringContent(JsonSerializer.Serialize(new { Password = password }), Encoding.UTF8, "application/json");
            // PostAsync does not throw on error statuses, so any reply body is parsed as the
            // envelope, and a non-JSON body throws.
            return new HttpClient().PostAsync(param.Url + "login", body).Result.Content.ReadFromJsonAsync<Response<object>>().Result;
        }
    }
}
