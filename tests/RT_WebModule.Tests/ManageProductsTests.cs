/*
 * Drives the Manage Products form through a shown window. It seeds catalogue items and stock with
 * SQL, saves a valid cart on store key store-key-mp, opens the form, and calls its private
 * handlers by reflection. A WinForms timer answers the dialogs those handlers open, because it
 * ticks while a modal dialog pumps messages. The tests cover pull, auto-match, manual and
 * example-based matching, queued quantities, pushing a new style, saving and reopening, switching
 * carts while a table lock holds a load, and auto-match over 450 variants. Products whose
 * skuextended starts with MP are deleted before and after each test, and Dispose marks the test
 * cart invalid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices.Api2Cart_v1_1.Models;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Api2Cart_v1_1.RequestJson;
using RT_WebModule.ProductForms;
using Xunit;
using static RT_WebModule.Tests.AppHarness;

namespace RT_WebModule.Tests
{
    /// <summary>
    /// Manage Products on the stand-in's cart store-key-mp (21 simple products, then MP Tee with Size/Size 2/Color variants)
    /// and a catalogue of MP* items made in rt_test.
    /// </summary>
    [Collection("Api2CartServer")]
    public class ManageProductsTests : IDisposable
    {
        /// <summary>
        /// Lets Call find private and public instance handlers by name.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private readonly Api2CartServerFixture _server;
        /// <summary>
        /// Item code to new product id for each row inserted by Item. Mapping assertions compare
        /// against these ids.
        /// </summary>
        private readonly Dictionary<string, long> _rt = new Dictionary<string, long>();
        /// <summary>
        /// Null until StartWithCart runs, so Dispose invalidates a cart only when a test made one.
        /// </summary>
        private A2Cv1_1_Creds _cart;

        public ManageProductsTests(Api2CartServerFixture server)
        {
            _server = server;
            // Clears MP items left by an earlier failed run, so searches and auto-match see only
            // this test's items.
            Sql("DELETE FROM product WHERE skuextended LIKE 'MP%'");
        }

        public void Dispose()
        {
            Sql("DELETE FROM product WHERE skuextended LIKE 'MP%'");
            if (_cart != null)
            {
                _cart.IsValid = false;
                GlobalPM.Instance.SaveChanges();
            }
        }

        /// <summary>Adds a catalogue item with stock 4 + 1 in the store's group.</summary>
        private void Item(string style, string item, string size1 = "", string color = "", string size2 = "")
        {
            // Inserts the product with price 9 and average cost 4, and takes the new id from
            // RETURNING. The description is the style plus ' item', which is the name a pushed
            // style shows ('MPNEW item'). Passing null for size2 stores a missing second size
            // instead of ''.
            long id = (long)Sql("INSERT INTO product (sku, skuextended, description, size1, size2, color, barcode, price, averagecost, isnoninventory, istaxable) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, '', 9, 4, false, true) RETURNING id", style, item, style + " item", size1, size2, color);
            // The stock row sits in GlobalPM.Instance.InvGroupId's group. The set quantity of 5
            // checked later is 4 + 1 from these columns.
            Sql("INSERT INTO invstoreqty (productid, invgroupid, storequantity, uomstoreqty) VALUES (@p0, @p1, 4, 1)", id, GlobalPM.Instance.InvGroupId);
            _rt[item] = id;
        }

        private void StartWithCart()
        {
            AppHarness.Start();
            // The cart is saved and the active provider reloaded, so
            // GlobalWM.Instance.ValidCartCreds holds it when the form opens.
            _cart = A2Cv1_1_Creds.Create(GlobalPM.Instance.PersistenceManager, null, null);
            _cart.WebStoreProviderId = AppHarness.ProviderId;
            _cart.ApiKey = Api2CartServerFixture.ApiKey;
            _cart.StoreKey = "store-key-mp";
            _cart.IsValid = true;
            Assert.True(GlobalPM.Instance.SaveChanges().Ok);
            GlobalWM.Instance.LoadActiveWebStoreProvider();
        }

        /// <summary>
        /// The name must resolve to exactly one method; an overloaded name makes GetMethod throw.
        /// </summary>
        private static void Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Any).Invoke(o, args);

        /// <summary>Answers each dialog of the given type once it shows.</summary>
        private static Timer Answer(Dictionary<Type, Action<Form>> answers)
        {
            // Forms already answered, so a dialog still open on a later tick is not answered
            // again.
            var seen = new HashSet<Form>();
            // This timer ticks on the UI thread, so it runs while a modal dialog or a Wait loop
            // pumps messages. The caller must dispose it to stop the answering.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // ToList snapshots OpenForms because an answer can close a form while the loop
                // runs.
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !seen.Contains(f)).ToList())
                {
                    // A MessageBox key matches by the type name, because message boxes have no
                    // Form type the test can name. The first matching entry wins.
                    var answer = answers.FirstOrDefault(a => a.Key.IsInstanceOfType(form) || (a.Key == typeof(MessageBox) && form.GetType().Name.Contains("MessageBox"))).Value;
                    if (answer != null)
                    {
                        seen.Add(form);
                        answer(form);
                    }
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Types into a form's catalogue search and picks the first product found.</summary>
        private static void Pick(Form form, string text)
        {
            var uc = Get<RT_CoreUi.Controls.AsyncProductSearchUC>(form, "asyncProductSearchUC1");
            Get<TextEdit>(uc, "_search").Text = text;
            var grid = Get<DataGridView>(uc, "_grid");
            var popup = Get<Form>(uc, "_popup");
            // Waits for the popup to show at least one row. The first row is taken, so the search
            // text must bring the wanted product to the top.
            Wait(() => popup.Visible && grid.RowCount > 0);
            grid.CurrentCell = grid[0, 0];
            Call(uc, "Pick");
        }

        private static ManageProducsA2Cv1_1Form Open(long cartId)
        {
            var form = new ManageProducsA2Cv1_1Form(null);
            form.Show();
            // The form counts as loaded when Save is enabled and the product-load worker is idle.
            Func<bool> loaded = () => Get<SimpleButton>(form, "btnSaveChanges").Enabled && !Get<System.ComponentModel.BackgroundWorker>(form, "bgwLoadA2CProducts").IsBusy;
            Wait(loaded);
            // Choosing the cart starts another load, so the same wait runs again. DoEvents then
            // lets pending UI messages run.
            Get<LookUpEdit>(form, "lookupCartCreds").EditValue = cartId;
            Wait(loaded);
            Application.DoEvents();
            return form;
        }

        private static void Run(ManageProducsA2Cv1_1Form form, string handler)
        {
            // Handlers get (null, EventArgs.Empty). The step counts as done when Save is enabled
            // again.
            Call(form, handler, null, EventArgs.Empty);
            Wait(() => Get<SimpleButton>(form, "btnSaveChanges").Enabled);
        }

        [Fact]
        public void PulledMatchedMappedAndPushedProductsAreSavedWithTheirMappingsAndQuantitiesQueued()
        {
            StartWithCart();
            Item("MPS-2", "MPS-2");
            Item("MPHAND", "MPHAND");
            Item("MPSimple", "MPSimple");
            // The MPX items carry S/M, Red and Tall, the values the MP Tee variants are expected
            // to show.
            Item("MPX", "MPX-S", "S", "Red", "Tall");
            Item("MPX", "MPX-M", "M", "Red", "Tall");
            // a style whose items have no second size
            Item("MPNEW", "MPNEW-S", "S", "Blue", null);
            Item("MPNEW", "MPNEW-M", "M", "Blue", null);
            var form = Open(_cart.Id);
            var cart = GlobalWM.Instance.ValidCartCreds.Single(c => c.Id == _cart.Id);
            var gvProducts = Get<GridView>(form, "gvProducts");
            // Search dialogs pick by their info label: MP Tee gets MPX-S, a 'Web product' prompt
            // gets 'mpsimple' in another case, and anything else gets MPHAND. Every message box is
            // answered Yes. The push dialog picks MPNEW-S, adds its whole style, and pushes.
            var timer = Answer(new Dictionary<Type, Action<Form>>
            {
                [typeof(RT_WebModule.Prompts.AsyncProductSearchForm)] = f =>
                {
                    var info = Get<LabelControl>(f, "lblInfo").Text;
                    Pick(f, info.Contains("MP Tee") ? "MPX-S" : info.StartsWith("Web product") ? "mpsimple" : "MPHAND");
                },
                [typeof(MessageBox)] = f => f.DialogResult = DialogResult.Yes,
                [typeof(SelectProductsToPushA2Cv1_1)] = f =>
                {
                    Pick(f, "MPNEW-S");
                    Call(f, "popupAddFullStyle_Click", null, EventArgs.Empty);
                    Call(f, "btnPushItems_Click", null, EventArgs.Empty);
                }
            });
            try
            {
                Run(form, "btnPullProducts_Click");
                // The pull yields 22 products: 21 simple ones plus MP Tee (web id 5022) with two
                // variants. 5003's single variant must be the default one.
                Assert.Equal(22, cart.WebProducts.Count);
                var tee = cart.WebProducts.Single(p => p.WebId == "5022");
                Assert.Equal(new[] { "5101/S/Tall/Red", "5102/M/Tall/Red" }, tee.Variants.Select(v => $"{v.VariantId}/{v.Size1ValueName}/{v.Size2ValueName}/{v.ColorValueName}"));
                Assert.Equal("63", tee.ColorOptionId);
                Assert.True(cart.WebProducts.Single(p => p.WebId == "5003").Variants.Single().IsDefaultVariant);

                // A second pull must replace the lists, not append to them: still 22 products and
                // 2 tee variants.
                Run(form, "btnPullProducts_Click");
                Assert.Equal(22, cart.WebProducts.Count);
                Assert.Equal(2, tee.Variants.Count);

                // Auto-match is expected to map 5002's only variant to catalogue item MPS-2.
                Run(form, "btnAutoMatchProducts_Click");
                Assert.Equal(_rt["MPS-2"], cart.WebProducts.Single(p => p.WebId == "5002").Variants.Single().RTProductId);

                // A product search on the tee row, answered with MPX-S, must map both tee variants
                // to MPX-S and MPX-M. A product pick therefore maps the style's matching items.
                ClickRow(gvProducts, cart.WebProducts.IndexOf(tee));
                Call(form, "repoSearchProduct_ButtonClick", null, new ButtonPressedEventArgs(new EditorButton(ButtonPredefines.Ellipsis)));
                Assert.Equal(new long?[] { _rt["MPX-S"], _rt["MPX-M"] }, tee.Variants.Select(v => v.RTProductId));
                var teeVariants = (GridView)gvProducts.GetDetailView(cart.WebProducts.IndexOf(tee), 0);
                // The Delete button on the tee's second variant row must clear only that mapping.
                ClickRow(teeVariants, 1);
                Call(form, "repoSearchVariant_ButtonClick", null, new ButtonPressedEventArgs(new EditorButton(ButtonPredefines.Delete)));
                Assert.Null(tee.Variants[1].RTProductId);

                // after the tee's second variant row, a click on a simple product's only variant row
                int simple1 = cart.WebProducts.FindIndex(p => p.WebId == "5001");
                ClickRow(gvProducts, simple1);
                var gvVariants = (GridView)gvProducts.GetDetailView(simple1, 0);
                ClickRow(gvVariants, 0);
                // The dialog's label here does not name MP Tee or start with 'Web product', so it
                // is answered with MPHAND.
                Call(form, "repoSearchVariant_ButtonClick", null, new ButtonPressedEventArgs(new EditorButton(ButtonPredefines.Ellipsis)));
                Assert.Equal(_rt["MPHAND"], cart.WebProducts[simple1].Variants[0].RTProductId);

                // the search finds "MPSimple item" in another case; the simple product's variant (no sizes) takes the item (sizes '')
                var simple3 = cart.WebProducts.Single(p => p.WebId == "5003");
                ClickRow(gvProducts, cart.WebProducts.IndexOf(simple3));
                Call(form, "repoSearchProduct_ButtonClick", null, new ButtonPressedEventArgs(new EditorButton(ButtonPredefines.Ellipsis)));
                Assert.Equal(_rt["MPSimple"], simple3.Variants.Single().RTProductId);

                // With the tee's first variant (MPX-S) current, Match Based On This must map the
                // cleared second variant to MPX-M again.
                ClickRow(gvProducts, cart.WebProducts.IndexOf(tee));
                ClickRow(teeVariants, 0);
                Get<SimpleButton>(form, "btnMatchBasedOnThis").PerformClick();
                Assert.Equal(_rt["MPX-M"], tee.Variants[1].RTProductId);

                // Queues quantities for the mapped variants. MPX-M's unprocessed push request must
                // set 5.
                Call(form, "btnPushAllQtys_Click", null, EventArgs.Empty);
                Assert.Equal(5m, Convert.ToDecimal(Sql("SELECT setqty FROM a2cv1_1_pushrequests WHERE productid = @p0 AND NOT isprocessed", _rt["MPX-M"])));

                // The push dialog sends MPNEW as a new web product. Its variants must map to
                // MPNEW-S and MPNEW-M, and the store's child list, read straight from the API,
                // must hold those skus in that order.
                Call(form, "btnPushRtProducts_Click", null, EventArgs.Empty);
                var pushed = cart.WebProducts.Single(p => p.Name == "MPNEW item");
                Assert.Equal(new long?[] { _rt["MPNEW-S"], _rt["MPNEW-M"] }, pushed.Variants.Select(v => v.RTProductId));
                var store = RT2_5.Models.Api2Cart_v1_1.a2cProduct.childItemList(cart.API, new childItemListParams { product_ids = pushed.WebId });
                Assert.Equal(new[] { "MPNEW-S", "MPNEW-M" }, store.ChildList.Select(c => c.sku));

                // Save must close the form with OK. finally disposes the timer and form even when
                // a step fails.
                Call(form, "btnSaveChanges_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            finally
            {
                timer.Dispose();
                form.Dispose();
            }

            // Reopening refills the same cart object's list from storage: 23 products now that
            // MPNEW exists. Every mapping above must have been saved, with MPX-M on variant 5102.
            using (var again = Open(_cart.Id))
            {
                // ToDictionary throws if two mapped variants share a product id, so each catalogue
                // item must be mapped only once.
                var saved = cart.WebProducts.SelectMany(p => p.Variants).Where(v => v.IsMapped).ToDictionary(v => v.RTProductId.Value, v => v.VariantId);
                Assert.Equal(23, cart.WebProducts.Count);
                Assert.Equal(new[] { "MPS-2", "MPHAND", "MPSimple", "MPX-S", "MPX-M", "MPNEW-S", "MPNEW-M" }.Select(s => _rt[s]).OrderBy(o => o), saved.Keys.OrderBy(o => o));
                Assert.Equal("5102", saved[_rt["MPX-M"]]);
            }
        }

        [Fact]
        public void ACartChosenWhileALoadRunsIsLoadedOnceItEnds()
        {
            StartWithCart();
            // A second valid cart whose only stored product is MP-OTHER.
            var other = A2Cv1_1_Creds.Create(GlobalPM.Instance.PersistenceManager, null, null);
            other.WebStoreProviderId = AppHarness.ProviderId;
            other.IsValid = true;
            var stored = A2Cv1_1_Product.Create(GlobalPM.Instance.PersistenceManager, null, null);
            stored.WebStoreProviderId = AppHarness.ProviderId;
            stored.Api2CartCredId = other.Id;
            stored.WebId = "MP-OTHER";
            Assert.True(GlobalPM.Instance.SaveChanges().Ok);
            GlobalWM.Instance.LoadActiveWebStoreProvider();
            try
            {
                using (var form = Open(_cart.Id))
                {
                    var lookup = Get<LookUpEdit>(form, "lookupCartCreds");
                    // Holding a lock on a2cv1_1_product holds up the load started for the other
                    // cart. The wait ends once AppHarness.Blocked reports the lock blocking, and
                    // only then is the first cart chosen again.
                    using (var held = AppHarness.Lock("a2cv1_1_product"))
                    {
                        lookup.EditValue = other.Id;
                        Wait(() => AppHarness.Blocked(held));
                        lookup.EditValue = _cart.Id;
                    }
                    // After the lock is released, both loads must finish.
                    var worker = Get<System.ComponentModel.BackgroundWorker>(form, "bgwLoadA2CProducts");
                    Wait(() => !worker.IsBusy);
                    var carts = GlobalWM.Instance.ValidCartCreds;
                    // Each cart's list must hold only its own stored products. The grid must be
                    // bound to the list of the cart chosen last, which is empty.
                    Assert.Equal(new[] { "MP-OTHER" }, carts.Single(c => c.Id == other.Id).WebProducts.Select(p => p.WebId));
                    Assert.Empty(carts.Single(c => c.Id == _cart.Id).WebProducts);
                    Assert.Same(carts.Single(c => c.Id == _cart.Id).WebProducts, Get<BindingSource>(form, "bsProducts").DataSource);
                    // no other cart can be chosen while a pull fills this one
                    Call(form, "btnPullProducts_Click", null, EventArgs.Empty);
                    // The cart lookup must be disabled while the pull runs and enabled again once
                    // it ends.
                    Assert.False(lookup.Enabled);
                    Wait(() => lookup.Enabled);
                }
            }
            finally
            {
                // finally marks the other cart invalid even when an assertion fails.
                other.IsValid = false;
                GlobalPM.Instance.SaveChanges();
            }
        }

        [Fact]
        public void AutoMatchSendsEveryBatchOf200()
        {
            StartWithCart();
            // Items 1, 250 and 450 fall in the batches 1–200, 201–400 and 401–450, so all three
            // map only if every batch is sent.
            foreach (var n in new[] { 1, 250, 450 })
            {
                Item("MPB", "MPB-" + n);
            }
            using (var form = Open(_cart.Id))
            {
                var cart = GlobalWM.Instance.ValidCartCreds.Single(c => c.Id == _cart.Id);
                var product = new a2cProductViewModel(new RT2_5.Models.Api2Cart_v1_1.Json.Product { id = "9" });
                // 450 variants with skus MPB-1 to MPB-450, of which only three exist in the
                // catalogue. The mapped ids are compared in variant order.
                product.Variants.AddRange(Enumerable.Range(1, 450).Select(n => new a2cVariantViewModel { ProductId = "9", VariantId = n.ToString(), Sku = "MPB-" + n }));
                cart.WebProducts.Add(product);
                Run(form, "btnAutoMatchProducts_Click");
                Assert.Equal(new[] { 1, 250, 450 }.Select(n => (long?)_rt["MPB-" + n]), product.Variants.Where(v => v.IsMapped).Select(v => v.RTProductId));
            }
        }
    }
}
