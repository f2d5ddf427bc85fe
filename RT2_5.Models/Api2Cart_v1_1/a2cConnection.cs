using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace RT2_5.Models.Api2Cart_v1_1
{
    /// <summary>
    /// A cart's Api2Cart keys and the HTTP calls made with them: requests go to
    /// &lt;BaseUrl&gt;/&lt;method&gt;.json with api_key and store_key in the query.
    /// </summary>
    public class a2cConnection
    {
        private static readonly HttpClient Client = new HttpClient();
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Ignore,
            DateFormatString = "yyyy-MM-dd HH:mm:ss"
        };

        /// <summary>
        /// Address of the web service, from appSettings "Api2CartBaseUrl" (default Api2Cart's own).
        /// </summary>
        public static string BaseUrl { get; set; } = ConfigurationManager.AppSettings["Api2CartBaseUrl"] ?? "https://api.api2cart.com/v1.1";

        /// <summary>
        /// Keys of one cart.
        /// </summary>
        public a2cConnection(string apiKey, string storeKey)
        {
            ApiKey = apiKey;
            StoreKey = storeKey;
        }

        /// <summary>The account's API key.</summary>
        public string ApiKey { get; }

        /// <summary>The cart's store key.</summary>
        public string StoreKey { get; }

        /// <summary>
        /// Reads with GET; the query's set fields become query parameters.
        /// </summary>
        public a2cResponse Get(string method, object query = null) => Send(HttpMethod.Get, method, query, null);

        /// <summary>
        /// Calls method with the query's set fields as parameters and body, when given, as JSON.
        /// A transport failure or a return_code other than 0 is kept in FetchException.
        /// </summary>
        internal a2cResponse Send(HttpMethod verb, string method, object query, object body)
        {
            var response = new a2cResponse();
            try
            {
                var args = new Dictionary<string, string> { ["api_key"] = ApiKey, ["store_key"] = StoreKey, ["params"] = "force_all" };
                if (query != null)
                {
                    foreach (var pair in JsonConvert.DeserializeObject<Dictionary<string, string>>(JsonConvert.SerializeObject(query, Settings)))
                    {
                        args[pair.Key] = pair.Value;
                    }
                }

                var url = $"{BaseUrl.TrimEnd('/')}/{method}.json?" + string.Join("&", args.Where(w => !string.IsNullOrEmpty(w.Value))
                    .Select(s => s.Key + "=" + Uri.EscapeDataString(s.Value)));
                using (var request = new HttpRequestMessage(verb, url))
                {
                    if (body != null)
                    {
                        request.Content = new StringContent(JsonConvert.SerializeObject(body, Settings), Encoding.UTF8, "application/json");
                    }

                    // Run off the caller's synchronization context, so a UI thread waiting here cannot deadlock.
                    response.Parse(Task.Run(async () => await (await Client.SendAsync(request)).Content.ReadAsStringAsync()).Result);
                }

                if (response.return_code != 0)
                {
                    response.FetchException = new Exception($"{method}: {response.return_code} {response.return_message}");
                }
            }
            catch (Exception ex)
            {
                response.FetchException = ex.GetBaseException();
            }

            return response;
        }
    }
}
