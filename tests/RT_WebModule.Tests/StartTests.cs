using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using RT_WebModule.Prompts;
using RT2_5.Models;
using Xunit;
using static RT_WebModule.Tests.AppHarness;

namespace RT_WebModule.Tests
{
    /// <summary>The load behind the licence check, and API Stats.</summary>
    public class StartTests
    {
        private static bool TilesEnabled(MainForm form) =>
            Get<TileItem>(form, "tileViewIntegrations").Enabled && Get<TileItem>(form, "tileApiCallCount").Enabled;

        [Fact]
        public void LoadBehindTheLicenceEnablesTheWindowStartsTimersAndArchivesLogs()
        {
            var logs = Path.Combine(Path.GetTempPath(), "rtlogs" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(logs);
            Properties.Settings.Default.LogFilePath = logs;
            foreach (var name in new[] { "Debuglog.bak1.xml", "Debuglog.bak2.xml", "Debuglog.xml" })
            {
                File.WriteAllText(Path.Combine(logs, name), "x");
                File.SetLastWriteTime(Path.Combine(logs, name), DateTime.Now.AddDays(name == "Debuglog.bak2.xml" ? -29 : -31));
            }
            using (var form = AppHarness.Start())
            {
                Assert.Equal("RT Web Module - Test Co " + AppHarness.CompanyCode, form.Text);
                Assert.True(TilesEnabled(form));
                Assert.Equal(AppHarness.GroupName, GlobalPM.Instance.InvGroup.DisplayName);
                Assert.Equal("WS1", GlobalPM.Instance.Workstation.WorkstationName);
                Assert.Equal(AppHarness.ProviderId, GlobalWM.Instance.ProviderId);
                Assert.Contains(GlobalPM.Instance.PersistenceManager.GetEntities<SecurityGroupPermission>(QueryStrategy.CacheOnly), p => p.AppPermission.Display == "WEBORDER_EDIT_CONFIG");
                Assert.False(Get<System.Windows.Forms.Timer>(form, "timerQtyUpdate").Enabled || Get<System.Windows.Forms.Timer>(form, "timerOrders").Enabled);
            }
            Assert.Equal(new[] { "Debuglog.bak2.xml", "Debuglog.xml" }, Directory.GetFiles(logs).Select(Path.GetFileName).OrderBy(n => n));
            var provider = GlobalWM.Instance.WebStoreProvider.Entity;
            provider.PushStoreQuantities = provider.PullWebOrders = true;
            provider.SyncQtyIntervalMinutes = 7;
            provider.SyncOrderIntervalMinutes = 3;
            try
            {
                using (var form = AppHarness.Start())
                {
                    var qty = Get<System.Windows.Forms.Timer>(form, "timerQtyUpdate");
                    var orders = Get<System.Windows.Forms.Timer>(form, "timerOrders");
                    Assert.True(qty.Enabled && orders.Enabled);
                    Assert.Equal(new[] { 420000, 180000 }, new[] { qty.Interval, orders.Interval });
                }
            }
            finally
            {
                provider.PushStoreQuantities = provider.PullWebOrders = false;
            }
        }

        [Fact]
        public void LookupsFindTheCompanyAndGroupAndStopWhenOneIsMissing()
        {
            AppHarness.Start().Dispose();
            long groupId = GlobalPM.Instance.InvGroup.InvGroupId;
            var pm = new PersistenceManager(true, string.Empty);
            if (pm.GetEntities<CompanyInfo>(QueryStrategy.Normal).All(c => c.CompanyCode != -1))
            {
                pm.AddEntity(new CompanyInfo { CompanyCode = -1, CompanyName = "Not a company" });
                Assert.True(pm.SaveChanges().Ok);
            }
            using (var form = AppHarness.Start(invGroupId: groupId))
            {
                Assert.True(TilesEnabled(form));
                Assert.Equal(groupId, GlobalPM.Instance.InvGroup.InvGroupId);
            }
            LoadOnItsOwnThread(() => AppHarness.Start(companyCode: 0));
            Assert.True(GlobalPM.Instance.CompanyCode > 0);

            // A missing workstation or group, or a failed load, is shown and ends the program with the window disabled.
            Assert.Equal(("No Workstation was found matching the licence information", false), LoadOnItsOwnThread(() => AppHarness.Start("No such workstation")));
            Assert.Equal(("No InvGroupId was found", false), LoadOnItsOwnThread(() => AppHarness.Start(invGroupId: -5)));
            var failed = LoadOnItsOwnThread(() =>
            {
                var form = new MainForm();
                form.LoadBehindLicence(null, null, string.Empty, Stopwatch.StartNew());
                return form;
            });
            Assert.False(failed.Tiles);
            Assert.Contains("Object reference", failed.Message);
        }

        /// <summary>
        /// Runs a load on a thread of its own, whose message loops the program's end (Application.Exit) ends; its message
        /// box is closed and kept, with whether the tiles were enabled.
        /// </summary>
        private static (string Message, bool Tiles) LoadOnItsOwnThread(Func<MainForm> load)
        {
            string message = null;
            bool tiles = false;
            var thread = new System.Threading.Thread(() =>
            {
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                        message = box == null ? message : Get<string>(box, "msgbox_text");
                        box?.Close();
                    };
                    timer.Start();
                    using (var form = load())
                    {
                        tiles = TilesEnabled(form);
                    }
                }
            });
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000), "the load did not end");
            return (message, tiles);
        }

        [Fact]
        public void ApiStatsListsTheFiguresAndRefreshes()
        {
            AppHarness.Start().Dispose();
            GlobalPM.Instance.WebEntitiesCreated = 41;
            using (var form = new ApiStatsForm(null))
            {
                form.Show();
                Func<string[]> rows = () => Get<BindingSource>(form, "bsStats").Cast<GeneralLookupViewModel>().Select(r => r.Display).ToArray();
                Assert.Equal("API Stats - Test Co " + AppHarness.CompanyCode, form.Text);
                Assert.Equal(9, rows().Length);
                Assert.Contains("Total Entities Created From API Calls: 41", rows());
                GlobalPM.Instance.WebEntitiesCreated = 42;
                Get<Button>(form, "btnRefresh").PerformClick();
                Assert.Contains("Total Entities Created From API Calls: 42", rows());
            }
        }
    }
}
