using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;
using static RT_WebModule.Tests.AppHarness;

namespace RT_WebModule.Tests
{
    /// <summary>
    /// The start through Program and MainForm. The program's end (Application.Exit) ends the message loops of the whole
    /// process: tests/run.sh runs each test class in a process of its own.
    /// </summary>
    public class ProgramStartTests
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        [Fact]
        public void StartShowsTheMainWindowThenTheRefusalAndEnds()
        {
            int port = AppHarness.FreePort();
            Properties.Settings.Default.RT_Web_Api_Uri = $"http://127.0.0.1:{port}/";
            string title = null, message = null;
            bool? tiles = null;
            using (var server = AppHarness.StartStandIn("LicenseServer", port))
            {
                try
                {
                    var thread = new Thread(() =>
                    {
                        var timer = new System.Windows.Forms.Timer { Interval = 100 };
                        timer.Tick += (s, e) =>
                        {
                            var forms = Application.OpenForms.Cast<Form>().ToList();
                            var main = forms.OfType<MainForm>().FirstOrDefault();
                            var box = forms.FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                            if (main != null && box != null)
                            {
                                timer.Stop();
                                title = main.Text;
                                tiles = Get<TileItem>(main, "tileViewIntegrations").Enabled || Get<TileItem>(main, "tileApiCallCount").Enabled
                                    || main.Controls.OfType<TileControl>().Single().Groups[0].Items.Count != 5;
                                message = Get<string>(box, "msgbox_text");
                                box.Close();
                            }
                        };
                        timer.Start();
                        typeof(MainForm).Assembly.GetType("RT_WebModule.Program").GetMethod("Main", Any).Invoke(null, null);
                    });
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                    Assert.True(thread.Join(60000), "the program did not end");
                }
                finally
                {
                    server.Kill();
                }
            }
            Assert.Equal("RT Web Module", title);
            Assert.False(tiles);
            Assert.Contains("refused", message);
        }
    }
}
