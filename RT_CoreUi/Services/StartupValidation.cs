using EntityServices.Interfaces;
using EntityServices.RT_Web_Api_Models;
using IdeaBlade.Persistence;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace RT_CoreUi.Services
{
    /// <summary>
    /// Startup and licence validation through the licence server.
    /// </summary>
    public static class StartupValidation
    {
        /// <summary>
        /// Asks the licence server at <paramref name="uri"/> for this workstation's licence and returns its answer.
        /// A refusal, an answer without a licence or an unreachable server gives Continue false with a message to show.
        /// </summary>
        /// <remarks>The key, workstation, program and flags are sent; licenseDir, encryptionKey and queryStrategy are not used here.</remarks>
        public static async Task<StartupResult> RunStartupProcess(string uri, string licenseDir, string key, string encryptionKey,
            bool isHeadOffice, bool isPointOfSale, ILoggingService logger, ExCoreInfo exCoreInfo, QueryStrategy queryStrategy)
        {
            StartupResult result;
            string log = $"Asking the licence server {uri}";
            try
            {
                string request = JsonConvert.SerializeObject(new
                {
                    Key = key,
                    WorkstationName = Environment.MachineName,
                    exCoreInfo?.ProgramName,
                    exCoreInfo?.ProductVersion,
                    IsHeadOffice = isHeadOffice,
                    IsPointOfSale = isPointOfSale
                });
                using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) })
                using (var response = await client.PostAsync(uri, new StringContent(request, Encoding.UTF8, "application/json")))
                {
                    string body = await response.Content.ReadAsStringAsync();
                    log += $"{Environment.NewLine}Answer: HTTP {(int)response.StatusCode}";
                    try
                    {
                        result = JsonConvert.DeserializeObject<StartupResult>(body) ?? new StartupResult();
                    }
                    catch (JsonException)
                    {
                        result = new StartupResult { MessageToShow = body };
                    }
                    if (!response.IsSuccessStatusCode || !result.Continue || result.License == null)
                    {
                        result.Continue = false;
                        result.ShowMessage = true;
                        if (string.IsNullOrWhiteSpace(result.MessageToShow))
                        {
                            result.MessageToShow = $"The licence server refused the licence (HTTP {(int)response.StatusCode}).";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false, nameof(RunStartupProcess), "StartupValidation.cs", 64);
                result = new StartupResult { ShowMessage = true, MessageToShow = $"The licence server at {uri} could not be reached: {ex.Message}" };
            }
            result.Log = log + Environment.NewLine + result.MessageToShow;
            logger.LogTrace(nameof(StartupValidation), result.Log, exCoreInfo?.LoggingLevel);
            return result;
        }
    }
}
