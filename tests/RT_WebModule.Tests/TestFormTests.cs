using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using RT2_5.Models;
using RT_WebModule.Api2Cart_v1_1;
using Xunit;

namespace RT_WebModule.Tests
{
    /// <summary>
    /// The Api2Cart Test Form on the stand-in's seeded cart store-key-1, and on a cart with a wrong API key.
    /// </summary>
    [Collection("Api2CartServer")]
    public class TestFormTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic;

        private static Control Get(Form form, string name) => (Control)form.GetType().GetField(name, Any).GetValue(form);

        private static string Click(Form form, string button)
        {
            ((Button)Get(form, button)).PerformClick();
            return Get(form, "memoResult").Text;
        }

        [Fact]
        public void ButtonsShowTheCartsDataAndTheServicesError()
        {
            AppHarness.Start();
            var pm = GlobalPM.Instance.PersistenceManager;
            var carts = new A2Cv1_1_Creds[2];
            for (int i = 0; i < 2; i++)
            {
                carts[i] = A2Cv1_1_Creds.Create(pm, null, null);
                carts[i].WebStoreProviderId = AppHarness.ProviderId;
                carts[i].ApiKey = i == 0 ? Api2CartServerFixture.ApiKey : "wrong-key";
                carts[i].StoreKey = Api2CartServerFixture.StoreKey;
            }
            Assert.True(pm.SaveChanges().Ok);
            GlobalWM.Instance.LoadActiveWebStoreProvider();
            using (var form = new Api2CartV1_1TestForm())
            {
                form.Show();
                var lookup = Get(form, "lookupCartCreds");
                lookup.GetType().GetProperty("EditValue").SetValue(lookup, carts[0].Id);
                var watch = Stopwatch.StartNew();
                while (!Get(form, "btnCartInfo").Enabled)
                {
                    Assert.True(watch.Elapsed.TotalSeconds < 60, "timed out");
                    Application.DoEvents();
                }

                Assert.Contains("Retrieved CartInfo Count: 2", Click(form, "btnCartInfo"));
                Assert.Contains("Retrieved Warehouse Count: 2", Click(form, "btnGetWarehouses"));
                Assert.Contains("--Address City: Springfield", Get(form, "memoResult").Text);
                Assert.Contains("Retrieved Shipping Method Count: 2", Click(form, "btnGetShippingMethods"));
                Assert.Contains("Product WebId: 1001", Click(form, "btnGetProducts"));
                Assert.Contains("Customers Retrieved: 3", Click(form, "btnCustomerTest"));
                Assert.Contains("\"Paid\"", Click(form, "btnOrderStatusTest") + Get(form, "memoRequest").Text);

                lookup.GetType().GetProperty("EditValue").SetValue(lookup, carts[1].Id);
                Assert.Contains("Exception: order.list: 2 Incorrect API Key", Click(form, "btnGetOrders"));
                Assert.EndsWith("Exception: product.list: 2 Incorrect API Key", Click(form, "btnGetProducts"));
            }
        }
    }
}
