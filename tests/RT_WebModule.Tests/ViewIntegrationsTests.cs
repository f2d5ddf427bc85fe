/*
 * Drives the View Integrations form through its private handlers and fields, by reflection,
 * against the shared fake cart server. A WinForms timer from Answer runs beside modal windows: it
 * closes message boxes, records their text in _messages, and can call a step on every tick. The
 * tests add and test web store rows, switch the provider lookup and watch grid rows show and hide.
 * They also save through the main form's tile, then read the stored credentials, warehouses and
 * carriers back with a fresh persistence manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices.Api2Cart_v1_1.Models;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT_CoreUi.Forms;
using RT_WebModule.ConfigForms;
using RT_WebModule.PropertyClasses;
using RT2_5.Models;
using Xunit;

namespace RT_WebModule.Tests
{
    /// <summary>View Integrations: the tile's web store add, test and save, and the form's rules.</summary>
    [Collection("Api2CartServer")]
    public class ViewIntegrationsTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// Messages are kept in the order the boxes were closed; tests compare the whole list, so
        /// any unexpected box fails them.
        /// </summary>
        private readonly List<string> _messages = new List<string>();

        private static object Get(object o, string name) => o.GetType().GetField(name, Any).GetValue(o);

        private static void Run(object o, string handler) => o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, null });

        /// <summary>Closes message boxes as they open, keeping their text, and runs answer on each tick.</summary>
        private Timer Answer(Action answer = null)
        {
            // This is a Windows Forms timer, so its ticks run on the UI thread, and a modal
            // window's message loop keeps delivering them. Disposing it at the end of a using
            // block stops it.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Only the first message box is handled on each tick; a second one waits for the
                // next tick, 100 ms later.
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                if (box != null)
                {
                    _messages.Add((string)Get(box, "msgbox_text"));
                    box.Close();
                }
                answer?.Invoke();
            };
            timer.Start();
            return timer;
        }

        /// <summary>Adds a web store row with the given store key, focuses it and presses TEST.</summary>
        private static a2cCredViewModel AddAndTest(ViewWebProvidersForm form, string storeKey)
        {
            Run(form, "btnAddWebStore_Click");
            var creds = (IList)Get(form, "_cartCreds");
            // The add handler appends a new row, so the last item in _cartCreds is the store just
            // added.
            var cred = (a2cCredViewModel)creds[creds.Count - 1];
            cred.ApiKey = Api2CartServerFixture.ApiKey;
            cred.StoreKey = storeKey;
            var grid = (DataGridView)Get(Get(form, "gvCartCreds"), "grid");
            // Moves the grid's current cell to the new row before TEST is pressed.
            grid.CurrentCell = grid[0, creds.Count - 1];
            Run(form, "repoTestButton_ButtonClick");
            return cred;
        }

        private static ViewWebProvidersForm OpenOn(string provider)
        {
            var form = new ViewWebProvidersForm(null);
            form.Show();
            var lookup = (DevExpress.XtraEditors.LookUpEdit)Get(form, "lookupWebProvider");
            // Setting the lookup's value selects the provider by id from the form's own property
            // list. The form reacts to that change by showing or hiding rows.
            lookup.EditValue = ((IList)Get(form, "_propList")).Cast<EditWebStoreProviderProperties>().First(p => p.Name == provider).Id;
            return form;
        }

        [Fact]
        public void TileAddsTestsAndSavesAWebStore()
        {
            var main = AppHarness.Start();
            // Guards against the form being handled twice, since the callback runs on every tick
            // while the form is visible.
            bool started = false;
            a2cCredViewModel cred = null;
            using (Answer(() =>
            {
                var prompt = Application.OpenForms.OfType<SecurityOverridePrompt>().FirstOrDefault();
                var form = Application.OpenForms.OfType<ViewWebProvidersForm>().FirstOrDefault(f => f.Visible);
                // A security prompt is answered with the admin login first, and the integrations
                // form only becomes visible after that.
                if (prompt != null)
                {
                    ((TextBox)Get(prompt, "_userName")).Text = "rtadmin";
                    ((TextBox)Get(prompt, "_password")).Text = AppHarness.Password;
                    ((Button)Get(prompt, "_accept")).PerformClick();
                }
                else if (form != null && !started)
                {
                    started = true;
                    // The steps are posted to the form's queue so they run after the current timer
                    // tick. The work is done once, and its message box is closed by a later tick.
                    form.BeginInvoke(new Action(() =>
                    {
                        cred = AddAndTest(form, Api2CartServerFixture.StoreKey);
                        // the new store's first warehouse takes a carrier that TEST found
                        AppHarness.ClickRow((GridView)Get(form, "gvCartCreds"), ((IList)Get(form, "_cartCreds")).Count - 1);
                        var warehouses = (GridView)Get(form, "gvWarehouses");
                        AppHarness.ClickRow(warehouses, 0, "DefaultCarrierId");
                        var editor = warehouses.ActiveEditor as DevExpress.XtraEditors.LookUpEdit;
                        var carriers = (editor?.Properties.DataSource as IEnumerable)?.Cast<a2cCarrierViewModel>();
                        // If the editor or USPS carrier is missing, no carrier is set and the
                        // final carrier assertion fails.
                        if (editor != null) editor.EditValue = carriers?.FirstOrDefault(c => c.CarrierId == "USPS")?.Id;
                        Run(form, "btnSave_Click");
                    }));
                }
            }))
            {
                // This call returns only after the form opened from the tile has closed; all the
                // callback work happens inside it.
                Run(main, "tileViewIntegrations_ItemClick");
            }

            // The only box seen must be the save confirmation; a TEST or validation error would
            // also be recorded here.
            Assert.Equal(new[] { "Changes Saved" }, _messages);
            var pm = new PersistenceManager(true, string.Empty);
            var stored = pm.GetEntities<A2Cv1_1_Creds>(QueryStrategy.DataSourceThenCache).Single(c => c.Id == cred.Id);
            Assert.True(stored.IsValid);
            Assert.Equal("Test Shop", stored.SiteName);
            // TEST's results must be saved with the store: both warehouses and both carriers, plus
            // the chosen default carrier.
            var warehouses = pm.GetEntities<A2Cv1_1_Warehouse>(QueryStrategy.DataSourceThenCache).Where(w => w.Api2CartCredId == cred.Id);
            Assert.Equal(new[] { "11", "12" }, warehouses.Select(w => w.WebId).OrderBy(w => w));
            var carriers = pm.GetEntities<A2Cv1_1_Carrier>(QueryStrategy.DataSourceThenCache).Where(c => c.Api2CartCredId == cred.Id);
            Assert.Equal(new[] { "UPS", "USPS" }, carriers.Select(c => c.CarrierId).OrderBy(c => c));
            Assert.Equal(carriers.Single(c => c.CarrierId == "USPS").Id, warehouses.Single(w => w.WebId == "11").DefaultCarrierId);
            Assert.Contains(GlobalWM.Instance.ValidCartCreds, c => c.Id == cred.Id);
        }

        [Fact]
        public void RowsFollowTheProviderAndOnlyOneIsSelected()
        {
            AppHarness.Start();
            var pm = new PersistenceManager(true, string.Empty);
            var query = new RdbQuery(typeof(WebStoreProvider));
            query.AddClause(new EntityColumn(typeof(WebStoreProvider), nameof(WebStoreProvider.CompanyCode)), EntityQueryOp.EQ, AppHarness.CompanyCode);
            // Adds a Shopify provider for the company when none exists, so OpenOn can find it in
            // the list.
            if (!pm.GetEntities<WebStoreProvider>(query, QueryStrategy.DataSourceThenCache).Any(p => p.Name == "Shopify"))
            {
                WebStoreProvider.Create(pm, AppHarness.CompanyCode, null, "ERROR").Name = "Shopify";
                Assert.True(pm.SaveChanges().Ok);
            }

            using (var form = OpenOn("Shopify"))
            {
                var grid = (DevExpress.XtraVerticalGrid.PropertyGridControl)Get(form, "propGridProvider");
                Assert.True(grid.GetRowByFieldName("AccessToken").Visible);
                Assert.False(grid.GetRowByFieldName("EmployeeForNewTransactions").Visible);
                Assert.False(((Control)Get(form, "gcCartCreds")).Visible);

                var props = ((IList)Get(form, "_propList")).Cast<EditWebStoreProviderProperties>().ToList();
                props.Single(p => p.Name == "Shopify").Selected = true;
                var root = grid.SelectedGridItem;
                // Walks up to the top grid item, then looks two levels down for the Selected
                // property so the change handler sees it as the edited cell.
                while (root.Parent != null)
                {
                    root = root.Parent;
                }
                grid.SelectedGridItem = root.GridItems.Cast<GridItem>().SelectMany(c => c.GridItems.Cast<GridItem>()).First(g => g.PropertyDescriptor?.Name == "Selected");
                form.GetType().GetMethod("propGridProvider_CellValueChanged", Any).Invoke(form, new object[] { null, null });
                // Marking Shopify selected and raising the change must leave exactly one provider
                // selected.
                Assert.Equal(new[] { "Shopify" }, props.Where(p => p.Selected).Select(p => p.Name));

                ((DevExpress.XtraEditors.LookUpEdit)Get(form, "lookupWebProvider")).EditValue = props.Single(p => p.Name == "Api2Cart v1.1").Id;
                Assert.False(grid.GetRowByFieldName("AccessToken").Visible);
                Assert.True(grid.GetRowByFieldName("EmployeeForNewTransactions").Visible);
                Assert.True(((Control)Get(form, "gcCartCreds")).Visible);
            }
        }

        [Fact]
        public void TestReportsAWrongKeyAndTakesOverTheSingleStoreWarehouse()
        {
            AppHarness.Start();
            using (Answer())
            using (var form = OpenOn("Api2Cart v1.1"))
            {
                var cred = AddAndTest(form, "wrong-key");
                Assert.Equal(new[] { "Store not found" }, _messages);
                Assert.False(cred.IsValid);

                // A store first tested as a single-store cart keeps its mapped row when it reports warehouses.
                cred.Warehouses.Add(new a2cWarehouseViewModel { WebId = "1", IsDefault = true, InvGroupId = 42 });
                cred.StoreKey = Api2CartServerFixture.StoreKey;
                Run(form, "repoTestButton_ButtonClick");
                // TEST runs twice, and the lists below still match one copy of each warehouse and
                // carrier, so a repeated test adds no duplicates.
                Run(form, "repoTestButton_ButtonClick");
                Assert.True(cred.IsValid);
                // The mapped inventory group 42 moves to warehouse 11, the new warehouse 12 gets
                // none, and the single-store default row is gone.
                Assert.Equal(new[] { "11:Main:42", "12:Outlet:" }, cred.Warehouses.Select(w => $"{w.WebId}:{w.WebName}:{w.InvGroupId}"));
                Assert.DoesNotContain(cred.Warehouses, w => w.IsDefault);
                Assert.Equal(new[] { "UPS", "USPS" }, cred.CarrierInfo.Select(c => c.CarrierId));

                // A single-store cart reports no warehouses: its store becomes the default warehouse.
                var legacy = AddAndTest(form, "store-key-legacy");
                // The legacy key's store reports no warehouses, so its single store becomes one
                // default warehouse, and DHL is its only carrier.
                Assert.Equal(new[] { "7:Default:True" }, legacy.Warehouses.Select(w => $"{w.WebId}:{w.WebName}:{w.IsDefault}"));
                Assert.Equal(new[] { "DHL" }, legacy.CarrierInfo.Select(c => c.CarrierId));
            }
        }
    }
}
