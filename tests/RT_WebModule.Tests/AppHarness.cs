using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices.RT_Web_Api_Models;
using IdeaBlade.Persistence;
using Npgsql;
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

        /// <summary>Runs SQL on the test database with values @p0, @p1, ...; its first value back.</summary>
        public static object Sql(string sql, params object[] values)
        {
            using (var connection = Open())
            {
                var command = new NpgsqlCommand(sql, connection);
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
                }
                return command.ExecuteScalar();
            }
        }

        /// <summary>A connection to the test database that holds the table locked until it is disposed.</summary>
        public static NpgsqlConnection Lock(string table)
        {
            var connection = Open();
            new NpgsqlCommand($"BEGIN; LOCK TABLE {table} IN ACCESS EXCLUSIVE MODE", connection).ExecuteNonQuery();
            return connection;
        }

        /// <summary>True while another session's query waits for a lock.</summary>
        public static bool Blocked(NpgsqlConnection connection) =>
            (long)new NpgsqlCommand("SELECT count(*) FROM pg_locks WHERE NOT granted", connection).ExecuteScalar() > 0;

        /// <summary>Makes the test database refuse writes on new connections, or take them again.</summary>
        public static void ReadOnly(bool on)
        {
            using (var connection = Open())
            {
                new NpgsqlCommand("SET default_transaction_read_only = off", connection).ExecuteNonQuery();
                new NpgsqlCommand($"DO $$BEGIN EXECUTE format('ALTER DATABASE %I {(on ? "SET" : "RESET")} default_transaction_read_only{(on ? " = on" : "")}', current_database()); END$$", connection).ExecuteNonQuery();
            }
            NpgsqlConnection.ClearAllPools();
        }

        /// <summary>Left-clicks a row of a grid view in the given column, or else in its first column without an editor.</summary>
        public static void ClickRow(GridView view, int row, string fieldName = null)
        {
            var grid = Get<DataGridView>(view, "grid");
            int col = grid.Columns.Cast<DataGridViewColumn>().First(c => fieldName == null
                ? ((DevExpress.XtraGrid.Columns.GridColumn)c.Tag).ColumnEdit == null : ((DevExpress.XtraGrid.Columns.GridColumn)c.Tag).FieldName == fieldName).Index;
            grid.CurrentCell = grid[col, row];
            var args = new DataGridViewCellMouseEventArgs(col, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            grid.GetType().GetMethod("OnCellMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { args });
            grid.GetType().GetMethod("OnCellMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { args });
            Application.DoEvents();
        }

        /// <summary>Pumps the UI thread's messages until done holds, failing after a minute.</summary>
        public static void Wait(Func<bool> done)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.Elapsed.TotalSeconds < 60, "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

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

        private static NpgsqlConnection Open()
        {
            var connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["default"].ConnectionString);
            connection.Open();
            return connection;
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
