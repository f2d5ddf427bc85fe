using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using EntityServices.RT_Web_Api_Models;
using IdeaBlade.Persistence;
using RT2_5.Models;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RT_WebModule.Tests
{
    /// <summary>
    /// Runs the program's load behind the licence check, on what that check hands on: a company, its inventory group,
    /// workstation, rtadmin user with every permission and "Api2Cart v1.1" provider made in rt_test.
    /// </summary>
    public static class AppHarness
    {
        public const string Password = "pw";

        public static long CompanyCode { get; private set; }

        public static string GroupName => "Store " + CompanyCode;

        /// <summary>The company's provider, made selected with no timers.</summary>
        public static long ProviderId { get; private set; }

        /// <summary>A new MainForm, loaded behind the licence check on the made company.</summary>
        public static MainForm Start(string workstationName = "WS1", long invGroupId = 0, long? companyCode = null)
        {
            if (CompanyCode == 0)
            {
                MakeCompany();
            }
            var form = new MainForm();
            var licence = new RT_License
            {
                IsLAN = true,
                ConnectionString = ConfigurationManager.ConnectionStrings["default"].ConnectionString,
                CompanyCode = companyCode ?? CompanyCode,
                InvGroupId = invGroupId,
                InventoryGroupName = GroupName,
                WorkstationName = workstationName
            };
            form.LoadBehindLicence(licence, new CompanyResponse(), string.Empty, Stopwatch.StartNew());
            return form;
        }

        /// <summary>The value of a form's or control's field, private ones too.</summary>
        public static T Get<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>A port on 127.0.0.1 that nothing listens on.</summary>
        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Starts the stand-in stubs/<paramref name="name"/> on the port, with more arguments, once it listens.</summary>
        public static Process StartStandIn(string name, int port, string arguments = "")
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            var config = Path.GetFileName(Path.GetDirectoryName(dir));
            var exe = Path.GetFullPath(Path.Combine(dir, "../../../../../stubs", name, "bin", config, "net48", name + ".exe"));
            var server = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" --port {port} {arguments}") { UseShellExecute = false, RedirectStandardOutput = true });
            // The stand-in writes one line once it listens.
            server.StandardOutput.ReadLine();
            return server;
        }

        private static void MakeCompany()
        {
            var pm = new PersistenceManager(true, string.Empty);
            CompanyCode = DateTime.Now.Ticks % 1000000000 + 1000;
            pm.AddEntity(new CompanyInfo { CompanyCode = CompanyCode, CompanyName = "Test Co " + CompanyCode, CostDecimalPlaces = 2 });
            var group = new InvGroup { CompanyCode = CompanyCode, DisplayName = GroupName };
            pm.AddEntity(group);
            pm.AddEntity(new Workstation { CompanyCode = CompanyCode, InvGroupId = group.InvGroupId, WorkstationName = "WS1", LoggingLevel = "ERROR" });
            var security = new SecurityGroup { CompanyCode = CompanyCode, Name = "admins" };
            pm.AddEntity(security);
            foreach (var name in new[] { "WEBORDER_EDIT_CONFIG", "WEBORDER_MANAGE_WEB_PRODUCTS" })
            {
                var permission = new AppPermission { Display = name };
                pm.AddEntity(permission);
                pm.AddEntity(new SecurityGroupPermission { SecurityGroupId = security.SecurityGroupId, AppPermissionId = permission.AppPermissionId });
            }
            pm.AddEntity(new Employee { CompanyCode = CompanyCode, SecurityGroupId = security.SecurityGroupId, UserName = "rtadmin", Password = Password, IsActive = true });
            var provider = WebStoreProvider.Create(pm, CompanyCode, null, "ERROR");
            provider.Name = "Api2Cart v1.1";
            provider.Selected = true;
            ProviderId = provider.Id;
            Assert.True(pm.SaveChanges().Ok);
        }
    }
}
