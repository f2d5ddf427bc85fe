/*
 * Tests the Manage Web Orders form against orders saved in the database. It covers the orders
 * listed for the chosen cart with their transactions, the date and status filters, reprinting one
 * transaction's receipt, and a cart chosen while a load is held by a table lock. The constructor
 * saves two carts and five orders, opens the form, and waits for the first cart's load. Tests wait
 * for the background worker bgwPullOrders through Reload, and Dispose closes the form and marks
 * both carts invalid.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices.Api2Cart_v1_1.Models;
using RT2_5.Models;
using RT_WebModule.Api2Cart_v1_1;
using Xunit;
using static RT_WebModule.Tests.AppHarness;

namespace RT_WebModule.Tests
{
    /// <summary>
    /// Manage Web Orders on a cart with orders made in rt_test: A (In Progress, 5 days ago, two transactions), B (Complete,
    /// 10 days ago), C (Cancelled, 3 days ago), D (In Progress, 60 days ago); and another cart with order E.
    /// </summary>
    public class OrderListTests : IDisposable
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private readonly A2Cv1_1_Creds _cart;
        private readonly A2Cv1_1_Creds _otherCart;
        private readonly Api2CartV1_1OrderList _form;

        public OrderListTests()
        {
            AppHarness.Start();
            var pm = GlobalPM.Instance.PersistenceManager;
            _cart = A2Cv1_1_Creds.Create(pm, null, null);
            _cart.WebStoreProviderId = AppHarness.ProviderId;
            _cart.IsValid = true;
            _otherCart = A2Cv1_1_Creds.Create(pm, null, null);
            _otherCart.WebStoreProviderId = AppHarness.ProviderId;
            _otherCart.IsValid = true;
            Order("A", 5, "In Progress", 2);
            Order("B", 10, "Complete", 1);
            Order("C", 3, "Cancelled", 1);
            Order("D", 60, "In Progress", 1);
            Order("E", 1, "In Progress", 1, _otherCart);
            // All orders are saved together, then the provider is reloaded so the form's cart list
            // includes both new carts.
            Assert.True(pm.SaveChanges().Ok);
            GlobalWM.Instance.LoadActiveWebStoreProvider();
            _form = new Api2CartV1_1OrderList(null);
            _form.Show();
            Reload(() => SetCart(_cart));
        }

        public void Dispose()
        {
            _form.Dispose();
            _cart.IsValid = _otherCart.IsValid = false;
            GlobalPM.Instance.SaveChanges();
        }

        /// <summary>
        /// Transaction i of order X is numbered X+i (A0, A1) and has one detail with sku 'SKU-X'+i.
        /// The listing and receipt checks rely on these texts.
        /// </summary>
        private void Order(string id, int daysAgo, string status, int transactions, A2Cv1_1_Creds cart = null)
        {
            var pm = GlobalPM.Instance.PersistenceManager;
            var order = new Api2Cart_Order { WebStoreProviderId = AppHarness.ProviderId, Api2CartCredId = (cart ?? _cart).Id, WebId = id, Status = status, WebCreateDate = DateTime.Today.AddDays(-daysAgo) };
            pm.AddEntity(order);
            for (int i = 0; i < transactions; i++)
            {
                var transaction = new Transaction { A2COrderId = order.Id, TransactionNumber = id + i };
                pm.AddEntity(transaction);
                pm.AddEntity(new TransactionDetail { TransactionId = transaction.Id, Sku = "SKU-" + id + i, Quantity = 1 });
            }
        }

        /// <summary>Runs the action (which starts the order load) and waits for the load to end.</summary>
        private void Reload(Action start)
        {
            // First waits out any load already running, so that an earlier load's completion does
            // not set done.
            var worker = Get<BackgroundWorker>(_form, "bgwPullOrders");
            var watch = Stopwatch.StartNew();
            while (worker.IsBusy)
            {
                // One stopwatch covers both loops, so the whole Reload fails after 30 seconds
                // instead of hanging.
                Assert.True(watch.Elapsed.TotalSeconds < 30, "timed out");
                Application.DoEvents();
            }
            bool done = false;
            // done is set by RunWorkerCompleted. The second loop also ends when the worker is
            // idle.
            RunWorkerCompletedEventHandler handler = (s, e) => done = true;
            worker.RunWorkerCompleted += handler;
            start();
            while (!done && worker.IsBusy)
            {
                Assert.True(watch.Elapsed.TotalSeconds < 30, "timed out");
                Application.DoEvents();
            }
            worker.RunWorkerCompleted -= handler;
        }

        private void SetCart(A2Cv1_1_Creds cart)
        {
            var lookup = Get<Control>(_form, "lookupCartCreds");
            // EditValue is set through the control's own type. Setting it is what starts a load,
            // which is why it is passed to Reload.
            lookup.GetType().GetProperty("EditValue").SetValue(lookup, cart.Id);
        }

        /// <summary>
        /// Sorted by WebId so that expected strings such as 'AB' do not depend on grid order.
        /// </summary>
        private a2cOrderViewModel[] Orders() => ((IList)Get<BindingSource>(_form, "bsWebOrders").List).Cast<a2cOrderViewModel>().OrderBy(o => o.WebId).ToArray();

        private string Refresh(int startDaysAgo, int endDaysAgo, bool cancelled)
        {
            _form.SetDates(DateTime.Today.AddDays(-startDaysAgo), DateTime.Today.AddDays(-endDaysAgo));
            // Index 2 of the status list is the entry that lets cancelled order C show.
            Get<CheckedListBox>(Get<object>(_form, "glWebStatuses"), "_list").SetItemChecked(2, cancelled);
            Reload(() => _form.GetType().GetMethod("btnRefresh_Click", Any).Invoke(_form, new object[] { null, EventArgs.Empty }));
            return string.Concat(Orders().Select(o => o.WebId));
        }

        [Fact]
        public void ListsTheCartsOrdersWithTheirTransactionsAndReprintsOne()
        {
            var orders = Orders();
            // The default view lists A and B. The form's default filters leave out C and D, and E
            // is on the other cart.
            Assert.Equal("AB", string.Concat(orders.Select(o => o.WebId)));
            Assert.Equal(new[] { "A0", "A1" }, orders[0].Transactions.Select(t => t.TransactionNumber));
            Assert.All(orders[0].Transactions, t => Assert.Equal("SKU-" + t.TransactionNumber, t.TransactionDetails.Single().SkuDisplay));

            var view = Get<GridView>(_form, "gvWebOrders");
            var grid = Get<DataGridView>(view, "grid");
            int row = Get<BindingSource>(_form, "bsWebOrders").IndexOf(orders[0]);
            var watch = Stopwatch.StartNew();
            // Waits for order A's row to appear before making it current.
            while (grid.RowCount <= row)
            {
                Assert.True(watch.Elapsed.TotalSeconds < 10, "no order rows");
                Application.DoEvents();
            }
            grid.CurrentCell = grid[0, row];
            // A simulated left mouse-down on A's row, then the third details tab (index 2), is how
            // the test reaches A's transactions grid.
            grid.GetType().GetMethod("OnCellMouseDown", Any).Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(0, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) });
            Application.DoEvents();
            Get<TabControl>(view, "details").SelectedIndex = 2;
            var details = Get<DataGridView>(Get<GridView>(_form, "gvTransactions"), "grid");
            watch.Restart();
            while (details.RowCount < 2 || details.ColumnCount == 0)
            {
                Assert.True(watch.Elapsed.TotalSeconds < 10, "no transaction rows");
                Application.DoEvents();
            }
            // The second transaction row, A1, is the one reprinted.
            details.CurrentCell = details[0, 1];
            string receipt = null;
            // Each tick reads the text box of any open 'Receipt Preview' and closes it, so a
            // preview opened by the reprint handler does not keep the test waiting.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var preview = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Receipt Preview");
                receipt = preview?.Controls.OfType<TextBox>().Single().Text;
                preview?.Close();
            };
            timer.Start();
            var button = Get<RepositoryItemButtonEdit>(_form, "repoReprintTransaction").Buttons[0];
            _form.GetType().GetMethod("repoReprintTransaction_ButtonClick", Any).Invoke(_form, new object[] { null, new ButtonPressedEventArgs(button) });
            timer.Dispose();
            Assert.Contains("A1", receipt);
            Assert.Contains("SKU-A1", receipt);
        }

        [Fact]
        public void ShowsOnlyTheOrdersWithinTheDatesAndTickedStatuses()
        {
            // 30..0 days with cancelled ticked gives A(5), B(10) and C(3); D(60) is outside and E
            // is on the other cart. 90..7 gives B(10) and D(60). 10..10 gives only B. 2..0 gives
            // none.
            Assert.Equal("ABC", Refresh(30, 0, true));
            Assert.Equal("BD", Refresh(90, 7, false));
            Assert.Equal("B", Refresh(10, 10, false));
            Assert.Equal(string.Empty, Refresh(2, 0, false));
        }

        [Fact]
        public void ACartChosenWhileAPullRunsIsListedOnceItEnds()
        {
            // Holding a lock on api2cart_order holds up the refresh's load. The other cart is
            // chosen while the load waits.
            using (var held = AppHarness.Lock("api2cart_order"))
            {
                _form.GetType().GetMethod("btnRefresh_Click", Any).Invoke(_form, new object[] { null, EventArgs.Empty });
                Wait(() => AppHarness.Blocked(held));
                SetCart(_otherCart);
            }
            // The empty action starts nothing; Reload only waits for the pending loads to end,
            // after which only E must be listed.
            Reload(() => { });
            Assert.Equal("E", string.Concat(Orders().Select(o => o.WebId)));
        }
    }
}
