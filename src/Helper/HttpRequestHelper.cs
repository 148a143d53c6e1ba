/*
 * Sends one HTTP request and deserializes the response body into T with Newtonsoft.Json. Every
 * exception, whether from the network or from parsing, is logged and becomes a null result, so
 * callers must treat null as failure.
 */
using Newtonsoft.Json;
using Serilog;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;

namespace NepalSambatToday.Helper
{
    public class HttpRequestHelper<T> where T : class
    {
        public static async Task<T> MakeHttpRequest(Uri url, HttpContent content, System.Net.Http.HttpMethod httpMethod)
        {
            try
            {
                string data = "";
                // Each call creates its own client and disposes it when the body has been read.
                using (var client = new HttpClient())
                {
                    var request = new HttpRequestMessage
                    {
                        Method = httpMethod,
                        RequestUri = url,
                        Content = content
                    };
                    var result = await client.SendAsync(request);
                    // The body is read and parsed whatever the status code.
                    data = await result.Content.ReadAsStringAsync();
                }
                return JsonConvert.DeserializeObject<T>(data);
            }
            catch (Exception ex)
            {
                Log.Error("Error: " + ex.Message);
                return null;
            }
        }
    }

}
