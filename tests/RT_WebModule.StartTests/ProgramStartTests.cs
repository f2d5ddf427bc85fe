using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace RT_WebModule.Tests
{
    /// <summary>
    /// The start through Program and MainForm, in a test process of its own: the program's end (Application.Exit) ends the
    /// message loops of the whole process.
    /// </summary>
    public class ProgramStartTests
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        private static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        [Fact]
        public void StartShowsTheMainWindowThenTheRefusalAndEnds()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            var config = Path.GetFileName(Path.GetDirectoryName(dir));
            var exe = Path.GetFullPath(Path.Combine(dir, "../../../../../stubs/LicenseServer/bin", config, "net48/LicenseServer.exe"));
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Properties.Settings.Default.RT_Web_Api_Uri = $"http://127.0.0.1:{port}/";
            string title = null, message = null;
            bool? tiles = null;
            using (var server = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" --port {port}") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                try
                {
                    server.StandardOutput.ReadLine();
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
