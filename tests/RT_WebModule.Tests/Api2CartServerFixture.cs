using System;
using System.Diagnostics;
using System.IO;
using RT2_5.Models.Api2Cart_v1_1;
using Xunit;

namespace RT_WebModule.Tests
{
    /// <summary>
    /// Runs the Api2Cart stand-in on a free port, seeded with Data/api2cart-seed.json, and points
    /// a2cConnection.BaseUrl at it. Share it through [Collection("Api2CartServer")].
    /// </summary>
    public sealed class Api2CartServerFixture : IDisposable
    {
        public const string ApiKey = "test-api-key";
        public const string StoreKey = "store-key-1";
        private readonly Process _server;

        public Api2CartServerFixture()
        {
            int port = AppHarness.FreePort();
            _server = AppHarness.StartStandIn("Api2CartServer", port, $"--seed \"{Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "api2cart-seed.json")}\"");
            BaseUrl = $"http://127.0.0.1:{port}/v1.1";
            a2cConnection.BaseUrl = BaseUrl;
        }

        /// <summary>The stand-in's base URL.</summary>
        public string BaseUrl { get; }

        /// <summary>A connection to the seeded cart.</summary>
        public a2cConnection Connection(string apiKey = ApiKey, string storeKey = StoreKey) => new a2cConnection(apiKey, storeKey);

        public void Dispose()
        {
            if (!_server.HasExited)
            {
                _server.Kill();
            }

            _server.Dispose();
        }
    }

    [CollectionDefinition("Api2CartServer")]
    public class Api2CartServerCollection : ICollectionFixture<Api2CartServerFixture>
    {
    }
}
