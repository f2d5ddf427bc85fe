/*
 * Lets a user review a cart's web products and variants, map each variant to an RT product, push
 * new products and quantities, and save the mappings. Choosing a cart in the lookup sets
 * _currentCart and runs bgwLoadA2CProducts, which merges saved A2Cv1_1 entities into
 * _currentCart.WebProducts. The grid's bsProducts is bound to that same list, so a focused
 * data-source row index is used directly as an index into WebProducts. Pull Products pages
 * products and variants from the cart on bgwPullProducts, and its completed handler merges them
 * into those view models. Auto Match sends unmapped variants to an RPC on bgwMatchProducts and
 * writes the returned RT ids back; Save Changes copies the view models into entities and saves
 * them.
 */
using DevExpress.Mvvm;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices;
using EntityServices.Api2Cart_v1_1;
using EntityServices.Api2Cart_v1_1.Models;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Api2Cart_v1_1.RequestJson;
using RT2_5.Models.RpcClasses;
using RT2_5.Models.Unmapped;
using RT_CoreUi.Utilities;
using RT_WebModule.MessageClasses;
using RT_WebModule.Prompts;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RT2_5.Models.Utilities;
using EntityServices.Utilities;

namespace RT_WebModule.ProductForms
{
    public partial class ManageProducsA2Cv1_1Form : XtraForm
    {
        /// <summary>
        /// Set only by lookupCartCreds_EditValueChanged from GlobalWM's valid cart credentials; it
        /// can be null when no credential has the chosen Id, a case bgwLoadA2CProducts_DoWork
        /// checks before loading.
        /// </summary>
        private a2cCredViewModel _currentCart;
        private List<a2cWarehouseViewModel> _a2cWarehouses;
        private List<a2cProductViewModel> _productList;
        /// <summary>
        /// Raw product and child JSON from the last pull. bgwPullProducts_DoWork fills both from
        /// the cart's pull results, and bgwPullProducts_RunWorkerCompleted merges them, tying
        /// children to products by parent_id.
        /// </summary>
        private List<RT2_5.Models.Api2Cart_v1_1.Json.Product> _webProductsRaw;
        private List<RT2_5.Models.Api2Cart_v1_1.Json.Children> _webChildrenRaw;
        /// <summary>
        /// _rtProductsVMsTemp is filled on the worker thread; _rtProductsVMs is a copy taken in the
        /// completed handler and bound to bsRtProducts, which feeds the RT product lookup columns.
        /// </summary>
        private List<ProductViewModel> _rtProductsVMs;
        private List<ProductViewModel> _rtProductsVMsTemp;
        /// <summary>
        /// _inputList holds the unmapped variants sent to auto-match and its count is the
        /// denominator of the match percent; _mappedItems holds the returned rows with RtProductId
        /// above -1, applied in the completed handler.
        /// </summary>
        private List<Api2CartVariantMapping> _inputList;
        private List<Api2CartVariantMapping> _mappedItems;
        private Dictionary<long, ProductViewModel> _rtProductDictionary;
        /// <summary>
        /// Set by bgwMatchProducts_DoWork when an RPC batch reports an exception, shown by its
        /// completed handler, and cleared before each match run.
        /// </summary>
        private Exception _rpcException;
        /// <summary>
        /// Records that the cart lookup changed while bgwLoadA2CProducts was busy, since
        /// RunWorkerAsync throws on a running worker; the load's completed handler clears it and
        /// starts a load for the newly chosen cart.
        /// </summary>
        private bool _cartChosenWhileLoading;

        public ManageProducsA2Cv1_1Form(Icon icon)
        {
            InitializeComponent();
            this.Text = $@"Manage Products - {GlobalPM.Instance.CompanyName}";
            // Buttons stay disabled until bgwLoadRtproducts completes, because that completed
            // handler is the one that calls SetUIEnabled(true) after the RT product list is bound.
            SetUIEnabled(false);
            this.IconOptions.Icon = icon;
            _a2cWarehouses = new List<a2cWarehouseViewModel>();
            _productList = new List<a2cProductViewModel>();
            _rtProductsVMs = new List<ProductViewModel>();
            _rtProductsVMsTemp = new List<ProductViewModel>();

            try
            {
                // Warehouses and cart credentials come from the GlobalWM singleton. Any exception
                // here is logged and the form still opens, and the RT product load below still
                // starts.
                _a2cWarehouses = GlobalWM.Instance.Warehouses.ToList();

                bsCartCreds.DataSource = GlobalWM.Instance.ValidCartCreds;
                // The first valid cart is preselected; assigning EditValue raises
                // EditValueChanged, which starts bgwLoadA2CProducts for that cart. With no carts
                // the lookup keeps its null text and the grid stays empty.
                if (GlobalWM.Instance.ValidCartCreds?.Count > 0)
                {
                    lookupCartCreds.EditValue = GlobalWM.Instance.ValidCartCreds?.FirstOrDefault()?.Id;
                }
            }
            catch (Exception exception)
            {
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo);
            }

            this.repoRtProduct.PopupFormMinSize =
                PopupFormUtilities.GetPopupFormScreenSize(0.4M, 0.4M);

            // RT products load in the background while the cart's saved products load; the
            // progress panel is hidden again in bgwLoadRtproducts_RunWorkerCompleted.
            progressLoadProducts.Show();
            bgwLoadRtproducts.RunWorkerAsync();
            // Routes MessageData to MainMessagePump so quantity-push status can show or hide
            // progressQtyPush; the closing handler removes the registration.
            Messenger.Default.Register<MessageData>(this, MainMessagePump);

        }

        /// <summary>
        /// Close and the cart lookup are disabled along with the work buttons, so the form cannot be
        /// dismissed, nor another cart chosen, while a background worker is still writing to its lists.
        /// </summary>
        private void SetUIEnabled(bool status)
        {
            btnSaveChanges.Enabled = status;
            btnPullProducts.Enabled = status;
            btnAutoMatchProducts.Enabled = status;
            btnPushRtProducts.Enabled = status;
            btnClose.Enabled = status;
            lookupCartCreds.Enabled = status;
        }

        private void lookupCartCreds_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A cart chosen while a load runs is taken once that load has ended, so the
                // running load keeps reading and filling its own cart.
                if (bgwLoadA2CProducts.IsBusy)
                {
                    _cartChosenWhileLoading = true;
                    return;
                }

                // EditValue holds the credential Id, the lookup's ValueMember. A null or
                // non-numeric value, as when the selection is cleared, binds an empty list and
                // leaves _currentCart at its previous value.
                var cartIdStr = lookupCartCreds.EditValue?.ToString();

                if (long.TryParse(cartIdStr, out long cartId))
                {
                    // FirstOrDefault gives null when no valid credential has that Id;
                    // bgwLoadA2CProducts_DoWork then loads nothing and its completed handler binds
                    // an empty list.
                    _currentCart = GlobalWM.Instance.ValidCartCreds.FirstOrDefault(f => f.Id.Equals(cartId));
                    bgwLoadA2CProducts.RunWorkerAsync();
                }
                else
                {
                    bsProducts.DataSource = new List<a2cProductViewModel>();
                }
            }
            catch (Exception exception)
            {
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form without saving; mappings already set stay
            // in the cart view models held by GlobalWM.
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnPullProducts_Click(object sender, EventArgs e)
        {
            try
            {
                // Reset first, so that if the worker skips or fails before its last step, the
                // completed handler finds nothing to merge and only rebinds the grid.
                _webProductsRaw = new List<RT2_5.Models.Api2Cart_v1_1.Json.Product>();
                progressPanel1.Description = "Pulling Products...";
                progressPanel1.Show();
                SetUIEnabled(false);
                bgwPullProducts.RunWorkerAsync();
            }
            catch (Exception exception)
            {
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void bgwPullProducts_DoWork(object sender, DoWorkEventArgs e)
        {
            var watch = Stopwatch.StartNew();
            var logLine = "Pull Web Products Timing";
            try
            {
                // Nothing is pulled unless GlobalWM's IsApi2Cart_v1_1 and IsSelected flags are set
                // and the cart reports IsValid; otherwise only the timing trace is logged.
                if (GlobalWM.Instance.IsApi2Cart_v1_1 && GlobalWM.Instance.IsSelected && _currentCart.IsValid)
                {
                    var hasMore = false;
                    // Products are pulled page by page: PullProducts_GetPage returns whether
                    // another page remains, and PullProducts_Progress feeds the progress text.
                    // When PullProducts_MaxResults is 0 no page is requested.
                    _currentCart.PullProducts_Initialize(LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                    if (_currentCart.PullProducts_MaxResults > 0)
                    {
                        do
                        {
                            hasMore = _currentCart.PullProducts_GetPage(LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                            bgwPullProducts.ReportProgress(0, string.Format("Pulling {0}%", _currentCart.PullProducts_Progress));
                        } while (hasMore);
                    }


                    // PullVariants_Initialize runs once before all batches, and
                    // PullVariants_Results is read only after the last batch has run.
                    _currentCart.PullVariants_Initialize();
                    if (_currentCart.PullProducts_Results?.Count > 0)
                    {
                        // ToList gives a separate list of parent ids, so the RemoveRange calls
                        // below consume it without touching PullProducts_Results.
                        List<string> webProductIds = _currentCart.PullProducts_Results?.Select(s => s.id)?.ToList() ?? new List<string>();

                        if (webProductIds.Count > 0)
                        {
                            // Variant queries go out in batches of at most 20 parent ids. For
                            // example, 45 ids become calls of 20, 20 and then the remaining 5 in
                            // the call after the loop.
                            while (webProductIds.Count > 20)
                            {
                                List<string> idBatch = webProductIds.Take(20)?.ToList();
                                webProductIds.RemoveRange(0, 20);
                                PullVariants(idBatch);
                            }

                            PullVariants(webProductIds);
                        }
                    }

                    _webProductsRaw = _currentCart.PullProducts_Results;
                    _webChildrenRaw = _currentCart.PullVariants_Results;
                }
            }
            catch (Exception exception)
            {
                // A failure anywhere in the pull is added to the trace and logged. The assignments
                // to the raw lists come last, so after a failure _webProductsRaw is still the
                // empty list from the click and nothing is merged.
                logLine += Environment.NewLine + @"Exception: " + exception.Message;
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo);
            }
            logLine += LogLineUtil.Timing(Environment.NewLine + "Pull Products Full Process", ref watch);
            LoggingService.Instance.LogTrace("Manage Products Api2Cart v1.1", logLine, GlobalPM.Instance.LoggingLevel);
        }

        private void PullVariants(List<string> webIds)
        {
            try
            {
                bool hasMore = false;
                // Starts one variant query for a batch of parent ids and pages until
                // PullVariants_GetPage reports no more. An exception is logged here, not rethrown,
                // so a failed batch does not stop the batches after it.
                _currentCart.PullVariants_QueryStart(webIds);
                do
                {
                    hasMore = _currentCart.PullVariants_GetPage(LoggingService.Instance,
                        GlobalPM.Instance
                            .LoggingLevel);
                } while (hasMore);
            }
            catch (Exception exception)
            {
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void bgwPullProducts_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread; UserState carries the text built in DoWork, such as Pulling
            // 40%, and the numeric percentage of 0 is ignored.
            progressPanel1.Description = $"{e.UserState}";
        }

        private void bgwPullProducts_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Each pulled product is merged into _currentCart.WebProducts by WebId, so
                // repeated pulls update existing view models, keeping their Entity and mappings,
                // instead of adding duplicates.
                if (_webProductsRaw?.Count > 0)
                {
                    foreach (RT2_5.Models.Api2Cart_v1_1.Json.Product webProduct in _webProductsRaw)
                    {
                        // ExtractOptionVMs turns product_options into option rows, and roles are
                        // chosen by exact, case-sensitive name: Size1, Size 1 or Size for the
                        // first size, Size2 or Size 2 for the second, Color for color. Any other
                        // name gets no role.
                        var options = a2cUtilities.ExtractOptionVMs(webProduct.product_options);
                        var size1Option = options?.FirstOrDefault(f => f.OptionName.Equals("Size1") || f.OptionName.Equals("Size 1") || f.OptionName.Equals("Size"));
                        var size2Option = options?.FirstOrDefault(f => f.OptionName.Equals("Size2") || f.OptionName.Equals("Size 2"));
                        var colorOption = options?.FirstOrDefault(f => f.OptionName.Equals("Color"));
                        var viewModel =
                            _currentCart.WebProducts.FirstOrDefault(f =>
                                f.WebId.Equals(webProduct.id));
                        if (viewModel == null)
                        {
                            viewModel = new a2cProductViewModel(webProduct);
                            _currentCart.WebProducts.Add(viewModel);
                        }

                        // Only values that differ from the web product are written back to the
                        // view model.
                        if (viewModel.Name != webProduct.name) {
                            viewModel.Name = webProduct.name;
                        }

                        if (viewModel.Sku != webProduct.u_sku)
                        {
                            viewModel.Sku = webProduct.u_sku;
                        }

                        if (viewModel.U_Model != webProduct.u_model)
                        {
                            viewModel.U_Model = webProduct.u_model;
                        }

                        if (viewModel.Description != webProduct.description)
                        {
                            viewModel.Description = webProduct.description;
                        }

                        // A product lacking one of these options gets an empty option id,
                        // replacing any earlier one.
                        viewModel.Size1OptionId = size1Option?.OptionId ?? string.Empty;
                        viewModel.Size2OptionId = size2Option?.OptionId ?? string.Empty;
                        viewModel.ColorOptionId = colorOption?.OptionId ?? string.Empty;

                        // Children are matched to this product by parent_id; a product with none
                        // takes the single default-variant branch below.
                        var viewChildren =
                            _webChildrenRaw.Where(f => f.parent_id.Equals(webProduct.id)).ToList();

                        if (viewChildren.Count > 0)
                        {
                            foreach (var variant in viewChildren)
                            {
                                // Every value id and name starts empty, so a child without one of
                                // the options clears that field on its variant.
                                var size1Value = string.Empty;
                                var size1Name = string.Empty;
                                var size2Value = string.Empty;
                                var size2Name = string.Empty;
                                var colorValue = string.Empty;
                                var colorName = string.Empty;
                                // The child's combination is resolved against the product's
                                // options, and each entry is then looked up by both OptionId and
                                // ValueId to get its option name and value name.
                                var variantOptions = a2cUtilities.ExtractOptionVMs(variant.combination, options);

                                foreach (var option in variantOptions)
                                {
                                    var matchedOption = options.FirstOrDefault(f =>
                                        f.OptionId.Equals(option.OptionId) && f.ValueId.Equals(option.ValueId));

                                    // Entries with no matching option or a blank option name are
                                    // skipped, and a later entry with the same role overwrites an
                                    // earlier one. For example, a combination of Size = M and
                                    // Color = Red gives size1Name M, colorName Red and empty Size2
                                    // fields.
                                    if (!string.IsNullOrWhiteSpace(matchedOption?.OptionName))
                                        switch (matchedOption.OptionName)
                                        {
                                            case "Size":
                                            case "Size1":
                                            case "Size 1":
                                                size1Value = matchedOption.ValueId ?? string.Empty;
                                                size1Name = matchedOption.ValueName ?? string.Empty;
                                                break;
                                            case "Size2":
                                            case "Size 2":
                                                size2Value = matchedOption.ValueId ?? string.Empty;
                                                size2Name = matchedOption.ValueName ?? string.Empty;
                                                break;
                                            case "Color":
                                                colorValue = matchedOption.ValueId ?? string.Empty;
                                                colorName = matchedOption.ValueName ?? string.Empty;
                                                break;
                                            default:
                                                break;
                                        }
                                }

                                // A variant already held with the same web VariantId is refreshed
                                // in place; its RTProductId and Entity are not touched.
                                var mirrorVariant = viewModel.Variants.FirstOrDefault(f => f.VariantId.Equals(variant.id));

                                if (mirrorVariant != null)
                                {
                                    mirrorVariant.Barcode = variant.upc;
                                    mirrorVariant.Size1ValueId = size1Value ?? string.Empty;
                                    mirrorVariant.Size1ValueName = size1Name ?? string.Empty;
                                    mirrorVariant.Size2ValueId = size2Value ?? string.Empty;
                                    mirrorVariant.Size2ValueName = size2Name ?? string.Empty;
                                    mirrorVariant.ColorValueId = colorValue ?? string.Empty;
                                    mirrorVariant.ColorValueName = colorName ?? string.Empty;
                                    mirrorVariant.Name = webProduct.name;
                                    mirrorVariant.Model = variant.sku;
                                    mirrorVariant.VariantModel = variant.sku;
                                    mirrorVariant.Sku = variant.sku;
                                    mirrorVariant.Price = variant.default_price;
                                }
                                else
                                {
                                    // Without an id match, an existing default variant is
                                    // overwritten with this child's id and values, so a product
                                    // first held with a single placeholder variant takes the
                                    // child's identity and is found by VariantId on a later pull.
                                    var defVariant = viewModel.Variants.FirstOrDefault(f => f.IsDefaultVariant);

                                    if (defVariant != null)
                                    {
                                        defVariant.Barcode = variant.upc;
                                        defVariant.Size1ValueId = size1Value ?? string.Empty;
                                        defVariant.Size1ValueName = size1Name ?? string.Empty;
                                        defVariant.Size2ValueId = size2Value ?? string.Empty;
                                        defVariant.Size2ValueName = size2Name ?? string.Empty;
                                        defVariant.ColorValueId = colorValue ?? string.Empty;
                                        defVariant.ColorValueName = colorName ?? string.Empty;
                                        defVariant.Name = webProduct.name;
                                        defVariant.Model = variant.sku;
                                        defVariant.VariantModel = variant.sku;
                                        defVariant.Sku = variant.sku;
                                        defVariant.VariantId = variant.id;
                                        defVariant.Price = variant.default_price;
                                    }
                                    else
                                    {
                                        // With neither an id match nor a default variant, a new
                                        // variant is built from the child JSON and the product's
                                        // options, then given the product name.
                                        var newVariant = new a2cVariantViewModel(variant, options);
                                        newVariant.Name = webProduct.name;
                                        viewModel.Variants.Add(newVariant);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A product with no pulled children is represented by one default
                            // variant carrying the product's own UPC, model, price and sku: an
                            // existing default is updated, otherwise one is added with an empty
                            // VariantId and IsDefaultVariant set.
                            var defVariant = viewModel.Variants.FirstOrDefault(f => f.IsDefaultVariant);

                            if (defVariant != null)
                            {
                                defVariant.Barcode = webProduct.u_upc;
                                defVariant.Model = webProduct.u_model;
                                defVariant.Price = webProduct.price;
                                defVariant.Sku = webProduct.u_sku;
                            }
                            else
                            {
                                var newVariant = new a2cVariantViewModel()
                                {
                                    VariantId = string.Empty,
                                    Barcode = webProduct.u_upc,
                                    Brand = string.Empty,
                                    BrandId = string.Empty,
                                    Model = webProduct.u_model,
                                    Name = webProduct.name,
                                    Price = webProduct.price,
                                    ProductId = webProduct.id,
                                    Sku = webProduct.u_sku,
                                    IsDefaultVariant = true,
                                };

                                viewModel.Variants.Add(newVariant);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo);
            }
            finally
            {
                // Runs after success or failure: the grid is rebound to the cart's list and
                // refreshed, the UI re-enabled and the panel hidden.
                bsProducts.DataSource = _currentCart?.WebProducts ?? new List<a2cProductViewModel>();
                gvProducts.RefreshData();
                SetUIEnabled(true);
                progressPanel1.Hide();
            }
        }

        private void bgwLoadRtproducts_DoWork(object sender, DoWorkEventArgs e)
        {
            var watch = Stopwatch.StartNew();
            var logLine = "LoadRTProducts Timing:";
            try
            {
                // Runs on the worker thread and writes only the temp list; the list bound to the
                // grid's lookups is replaced in the completed handler on the UI thread.
                _rtProductsVMsTemp.Clear();
                var pm = GlobalPM.Instance;

                using (viewProductListHOService service = new viewProductListHOService())
                {
                    RdbQuery q = new RdbQuery(typeof(viewProductListHO));
                    // viewProductListHO rows are read in pages of 5000 with overlapping pages, and
                    // each returned row becomes one ProductViewModel. An exception is logged and
                    // leaves whatever rows were added before it.
                    PagedRdbQuery pq = new PagedRdbQuery(q) { PageSize = 5000, PagesShouldOverlap = true };
                    var results = service.ToEntityListPaged(pm.PersistenceManager, LoggingService.Instance, pq, pm.GetQueryStrategy(), pm.LoggingLevel);
                    if (results?.Count > 0)
                    {
                        foreach (var r in results)
                        {
                            _rtProductsVMsTemp.Add(new ProductViewModel(r));
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo);
            }

            logLine += LogLineUtil.Timing("Full Process", ref watch);
            LoggingService.Instance.LogTrace("Api2CartTest", logLine, GlobalPM.Instance.LoggingLevel);
        }

        private void bgwLoadRtproducts_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // ToList gives the binding its own list, separate from the temp list that the next
                // run clears.
                _rtProductsVMs = _rtProductsVMsTemp?.ToList() ?? new List<ProductViewModel>();
            }
            catch (Exception exception)
            {
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo);
            }
            finally
            {
                // Runs even after an error, so the form becomes usable with whatever RT products
                // were loaded.
                bsRtProducts.DataSource = _rtProductsVMs;
                progressLoadProducts.Hide();
                SetUIEnabled(true);
            }

        }

        /// <summary>
        /// Handles both buttons of the variant IsMapped column: the ellipsis opens a product search
        /// and assigns the chosen RT product, the delete button clears the mapping. repoRtProduct's
        /// button click is wired to this handler too.
        /// </summary>
        private void repoSearchVariant_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if (e.Button.Kind == ButtonPredefines.Ellipsis)
                {
                    // A data-source row index, not a row handle, so sorting or filtering the
                    // master grid does not change which WebProducts entry is used; -1 means no
                    // data row is focused.
                    int index = gvProducts.GetFocusedDataSourceRowIndex();

                    if (index > -1)
                    {
                        // The detail at relation index 0 of the focused master row is its Variants
                        // view. Requiring it to be the grid's focused view ties the click to that
                        // product's variant rows.
                        GridView view = (GridView)gvProducts.GetDetailView(gvProducts.FocusedRowHandle, 0);
                        if (view != null && gcProducts.FocusedView == view)
                        {
                            int variantRowHandle = view.FocusedRowHandle;
                            int dataIndex = view.GetDataSourceRowIndex(variantRowHandle);

                            if (dataIndex > -1)
                            {
                                // dataIndex is the variant's position in the product's Variants
                                // list, which is the detail view's data source.
                                a2cVariantViewModel variant = _currentCart.WebProducts[index].Variants[dataIndex];
                                using (AsyncProductSearchForm searchForm = new AsyncProductSearchForm())
                                {
                                    searchForm.SetVariantInfo(variant);
                                    // RTProductId changes only when the search form returns OK;
                                    // cancelling leaves the existing mapping.
                                    if (searchForm.ShowDialog() == DialogResult.OK)
                                    {
                                        variant.RTProductId = searchForm.ProductId;
                                    }
                                }
                                // Both rows are refreshed: the variant row repaints its IsMapped
                                // cell, shaded red by a format rule when false, and the master row
                                // repaints its Unmapped Count, shaded red when above 0.
                                view.RefreshRow(variantRowHandle);

                                gvProducts.RefreshRow(gvProducts.FocusedRowHandle);
                            }
                        }
                    }
                }
                else if (e.Button.Kind == ButtonPredefines.Delete)
                {
                    int index = gvProducts.GetFocusedDataSourceRowIndex();
                    if (index > -1)
                    {
                        GridView view = (GridView)gvProducts.GetDetailView(gvProducts.FocusedRowHandle, 0);
                        if (view != null && gcProducts.FocusedView == view)
                        {
                            int variantRowHandle = view.FocusedRowHandle;
                            int dataIndex = view.GetDataSourceRowIndex(variantRowHandle);

                            if (dataIndex > -1)
                            {
                                a2cVariantViewModel variant = _currentCart.WebProducts[index].Variants[dataIndex];
                                if (variant != null)
                                {
                                    variant.RTProductId = null;
                                }

                                // Right after the clear this evaluates false in every case, so the
                                // match-by-variant button is hidden.
                                btnMatchBasedOnThis.Visible = variant?.RTProductId != null && variant.RTProductId > 0;
                                view.RefreshRow(variantRowHandle);
                                
                                gvProducts.RefreshRow(gvProducts.FocusedRowHandle);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Handles the button on the master Unmapped Count column and maps all of a product's
        /// variants at once from one RT product chosen in the search form.
        /// </summary>
        private void repoSearchProduct_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if (e.Button.Kind == ButtonPredefines.Ellipsis)
                {
                    int index = gvProducts.GetFocusedDataSourceRowIndex();

                    if (index > -1)
                    {

                        a2cProductViewModel product = _currentCart.WebProducts[index];
                        if (product != null)
                        {
                            using (AsyncProductSearchForm searchForm = new AsyncProductSearchForm())
                            {
                                searchForm.SetProductInfo(product);
                                if (searchForm.ShowDialog() == DialogResult.OK)
                                {
                                    // The chosen RT product is loaded, and every RT row sharing
                                    // its Sku is fetched as a candidate for the product's
                                    // variants.
                                    long productId = searchForm.ProductId;
                                    using (viewProductListHOService service = new viewProductListHOService())
                                    {
                                        var parent = service.GetById(GlobalPM.Instance.PersistenceManager,
                                            productId, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(),
                                            GlobalPM.Instance.LoggingLevel);

                                        if (parent != null && !parent.IsNullEntity)
                                        {
                                            var searchDTO = new viewProductListHOSearchDTO()
                                            {
                                                Sku = parent.Sku
                                            };
                                            var children = service.SearchBy(GlobalPM.Instance.PersistenceManager, searchDTO, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);


                                            // Each web variant takes the first RT row whose Size1,
                                            // Size2 and Color equal its Size1ValueName,
                                            // Size2ValueName and ColorValueName, nulls compared as
                                            // empty strings. For example, a variant M, no second
                                            // size, Red matches a row with Size1 M, Size2 null and
                                            // Color Red. Variants without a match keep their
                                            // current RTProductId.
                                            foreach (var variant in product.Variants)
                                            {
                                                var mirror = children?.FirstOrDefault(f => (f.Size1 ?? string.Empty).IsEqual(variant.Size1ValueName ?? string.Empty) && (f.Size2 ?? string.Empty).IsEqual(variant.Size2ValueName ?? string.Empty) && (f.Color ?? string.Empty).IsEqual(variant.ColorValueName ?? string.Empty));

                                                if (mirror != null && !mirror.IsNullEntity)
                                                {
                                                    variant.RTProductId = mirror.Id;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Refreshes the master row whether or not the search ended with OK.
                        gvProducts.RefreshRow(gvProducts.FocusedRowHandle);
                    }
                }
            }
            catch (Exception exception)
            {
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void btnAutoMatchProducts_Click(object sender, EventArgs e)
        {
            try
            {
                // All variants of the current cart are collected; only those whose IsMapped flag
                // is false are sent to the RPC, but the duplicate counts below are taken over all
                // of them.
                var allVariants = _currentCart.WebProducts?.SelectMany(s => s.Variants)?.ToList() ??
                           new List<a2cVariantViewModel>();
                var unmapped = allVariants?.Where(w => !w.IsMapped)?.ToList() ?? new List<a2cVariantViewModel>();

                _inputList = new List<Api2CartVariantMapping>();

                foreach (var variant in unmapped)
                {
                    // SkuCount and BarcodeCount are the number of the cart's variants sharing this
                    // sku or barcode: if three variants have sku A, each unmapped one of them gets
                    // SkuCount 3. A null sku or barcode gives 0, since the comparison is never
                    // true for it.
                    var item = new Api2CartVariantMapping()
                    {
                        Id = 0,
                        WebProductId = variant.ProductId,
                        WebVariantId = variant.VariantId,
                        WebSku = variant.Sku,
                        WebModel = variant.VariantModel,
                        WebBarcode = variant.Barcode,
                        WebName = variant.Name,
                        WebSize1 = variant.Size1ValueName,
                        WebSize2 = variant.Size2ValueName,
                        WebColor = variant.ColorValueName,
                        SkuCount = allVariants.Count(c => c.Sku?.Equals(variant.Sku) ?? false),
                        BarcodeCount = allVariants.Count(c => c.Barcode?.Equals(variant.Barcode) ?? false)
                    };

                    _inputList.Add(item);
                }

                // Cleared so an error from an earlier run is not shown again by the completed
                // handler.
                _rpcException = null;
                SetUIEnabled(false);
                progressPanel1.Show();
                // progressPanel1 is shared with the pull; its text is replaced by the match
                // worker's progress reports.
                bgwMatchProducts.RunWorkerAsync();

            }
            catch (Exception exception)
            {
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void bgwMatchProducts_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                var items = new List<Api2CartVariantMapping>();
                if (_inputList.Count > 0)
                {
                    var watch = Stopwatch.StartNew();
                    var logLine = "bgwMatchProducts Timing";
                    
                    // This copy is consumed batch by batch, while _inputList keeps the full count
                    // used for the percent.
                    var input = _inputList?.ToList() ?? new List<Api2CartVariantMapping>();
                    const int take = 200;

                    Decimal percent = decimal.Zero;
                    Decimal progress = decimal.Zero;

                    // Unmapped variants go to the auto-match RPC in batches of 200. Progress is
                    // measured before each batch is removed. For example, with 450 inputs the
                    // reports are 0% (450 left), 44% (250 left), then 88% after the loop (50 left)
                    // before the last batch.
                    while (input.Count > take)
                    {
                        percent = ((decimal)_inputList.Count - input.Count) / _inputList.Count * 100;
                        progress = Math.Truncate(percent);

                        bgwMatchProducts.ReportProgress(0, $"Matching {progress}%");
                        var subItems = input.Take(take).ToList();
                        input.RemoveRange(0, take);
                        var autoResults = Api2CartRPC.AutoMatchWebProducts(
                            GlobalPM.Instance.PersistenceManager, subItems);

                        if (autoResults?.Exception != null)
                        {
                            _rpcException = autoResults.Exception;
                            // An RPC failure stops all further batches. _mappedItems takes the
                            // earlier batches' matches, and the completed handler shows the stored
                            // exception.
                            _mappedItems = items.Where(w => w.RtProductId > -1).ToList();
                            return;
                        }

                        if (autoResults?.ResultList?.Count > 0)
                        {
                            items.AddRange(autoResults.ResultList?.ToList());
                        }

                    }

                    // Reached with 200 or fewer inputs left. With 150 inputs in total the loop
                    // never runs, so this reports 0% before the single call.
                    percent = ((decimal)_inputList.Count - input.Count) / _inputList.Count * 100;
                    progress = Math.Truncate(percent);
                    bgwMatchProducts.ReportProgress(0, $"Matching {progress}%");

                    if (input.Count > 0)
                    {
                        var autoResults = Api2CartRPC.AutoMatchWebProducts(GlobalPM.Instance.PersistenceManager, input);
                        if (autoResults?.Exception != null)
                        {
                            _rpcException = autoResults.Exception;
                            _mappedItems = items.Where(w => w.RtProductId > -1).ToList();
                            return;
                        }

                        if (autoResults?.ResultList?.Count > 0)
                        {
                            items.AddRange(autoResults.ResultList?.ToList());
                        }
                    }

                    // Rows whose RtProductId is -1 or lower are dropped; only the rest are written
                    // back to variants.
                    _mappedItems = items.Where(w => w.RtProductId > -1)?.ToList() ?? new List<Api2CartVariantMapping>();

                    logLine += LogLineUtil.Timing(Environment.NewLine + "Full Process", ref watch);
                    logLine += $"{Environment.NewLine}Variant Count: {_inputList.Count}";
                    // Average time per variant is total elapsed milliseconds over the input count,
                    // so 9000 ms for 450 variants logs 20; the count is above zero inside this
                    // block.
                    logLine += $"{Environment.NewLine}Avg Milliseconds Per Variant: {(watch.Elapsed.TotalMilliseconds / _inputList.Count)}";

                    LoggingService.Instance.LogTrace("Api2Cart Manage Products", logLine, GlobalPM.Instance.LoggingLevel);
                }
            }
            catch (Exception exception)
            {
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void bgwMatchProducts_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressPanel1.Description = $"{e.UserState}";
        }

        private void bgwMatchProducts_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            try
            {
                // An RPC error is reported, yet matches from batches that succeeded before it are
                // still applied below.
                if (_rpcException != null)
                {
                    XtraMessageBox.Show(_rpcException.Message);
                }

                if (_mappedItems?.Count > 0)
                {
                    foreach (var item in _mappedItems)
                    {
                        // Each match is written back by finding the product by WebId and then its
                        // variant by VariantId; a row whose product or variant is not found is
                        // skipped.
                        var product = _currentCart.WebProducts.FirstOrDefault(f =>
                            f.WebId.Equals(item.WebProductId));

                        if (product != null)
                        {
                            var variant = product.Variants.FirstOrDefault(f =>
                                f.VariantId.Equals(item.WebVariantId));

                            if (variant != null)
                            {
                                variant.RTProductId = item.RtProductId;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo);
            }
            finally
            {

                // Runs after success or failure: open variant details are collapsed, the grid
                // refreshed from the updated view models, and the UI re-enabled.
                gvProducts.CollapseAllDetails();
                gcProducts.RefreshDataSource();

                progressPanel1.Hide();
                SetUIEnabled(true);
            }

        }

        private void btnPushRtProducts_Click(object sender, EventArgs e)
        {

            try
            {
                List<a2cVariantViewModel> cartVariants =
                    _currentCart.WebProducts.SelectMany(s => s.Variants).ToList() ?? new List<a2cVariantViewModel>();

                // RT ids already mapped in this cart are handed to the selection form as blocked
                // ids. A variant counts as unmapped when its RTProductId is null or not positive,
                // so 2 nulls and 1 zero give 3 in the warning.
                var blockRtIds = cartVariants.Where(w => w.RTProductId > 0)
                    .Select(t => t.RTProductId ?? 0).ToList();
                int unmappedItemCount = cartVariants.Count(w => w.RTProductId == null || w.RTProductId <= 0);
                bool doIt = true;
                string msg = $"There are {unmappedItemCount} unmapped item(s). It is highly recommended that you make " + Environment.NewLine
                             + "sure that all existing Web Products are mapped before more products " + Environment.NewLine
                             + "are pushed to the webstore." + Environment.NewLine
                             + "Do you want to push more products even though it could cause duplicates " + Environment.NewLine
                             + "on the webstore?";

                if (unmappedItemCount > 0)
                {
                    // The push goes ahead only when nothing is unmapped or the user answers Yes.
                    doIt = XtraMessageBox.Show(msg, "CONFIRM", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes;
                }

                if (doIt)
                {
                    using (SelectProductsToPushA2Cv1_1 form = new SelectProductsToPushA2Cv1_1(_currentCart))
                    {
                        form.LoadBlockRtProductIds(blockRtIds);
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            var uploaded = form.UploadedItems;
                            if (uploaded?.Count > 0)
                            {
                                // Uploaded products come back as view models and are appended to
                                // the list the grid is bound to, so they appear as rows and are
                                // written by the next Save Changes.
                                _currentCart.WebProducts.AddRange(uploaded);
                                gcProducts.RefreshDataSource();
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Writes the view models of every valid cart, not only the selected one, into A2Cv1_1
        /// product and variant entities, then saves through GlobalPM.
        /// </summary>
        private void btnSaveChanges_Click(object sender, EventArgs e)
        {
            try
            {
                // Added entities are counted after each product, and when more than 5000 are
                // pending, SaveChanges runs before the next product; for example, a product that
                // brings the count to 5003 triggers it.
                const int saveLimit = 5000;
                bool aok = true;

                foreach (var cart in GlobalWM.Instance.ValidCartCreds)
                {
                    var variants = cart.WebProducts.SelectMany(s => s.Variants).ToList() ?? new List<a2cVariantViewModel>();

                    foreach (var product in cart.WebProducts)
                    {
                        var model = product.Entity;

                        // A view model with no entity gets a new one whose create and modify dates
                        // are MinCompareDate, so the forward-only date checks below take the web
                        // dates.
                        if (model == null || model.IsNullEntity)
                        {
                            model = A2Cv1_1_Product.Create(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                            model.WebCreateDate = DateUtility.MinCompareDate;
                            model.WebModifyDate = DateUtility.MinCompareDate;
                            product.Entity = model;
                        }

                        // Each field is assigned only when it differs from the view model.
                        if (!model.WebStoreProviderId.Equals(cart.WebStoreProviderId)) model.WebStoreProviderId = cart.WebStoreProviderId;
                        if (!model.Api2CartCredId.Equals(cart.Id)) model.Api2CartCredId = cart.Id;
                        if (model.WebId != product.WebId) model.WebId = product.WebId;
                        if (model.WebModel != product.U_Model) model.WebModel = product.U_Model;
                        if (model.WebName != product.Name) model.WebName = product.Name;
                        if (model.WebDescription != product.Description) model.WebDescription = product.Description;
                        // Dates only move forward: the entity keeps its date when the view model's
                        // is earlier or equal.
                        if (model.WebCreateDate < product.WebCreateDate) model.WebCreateDate = product.WebCreateDate;
                        if (model.WebModifyDate < product.ModifiedAt) model.WebModifyDate = product.ModifiedAt;

                        foreach (var variant in product.Variants)
                        {
                            var vModel = variant.Entity;

                            if (vModel == null || vModel.IsNullEntity)
                            {
                                vModel = A2Cv1_1_Variant.Create(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                                vModel.WebCreateDate = DateUtility.MinCompareDate;
                                vModel.WebModifyDate = DateUtility.MinCompareDate;
                                variant.Entity = vModel;
                            }

                            if (!vModel.WebStoreProviderId.Equals(cart.WebStoreProviderId)) vModel.WebStoreProviderId = cart.WebStoreProviderId;
                            if (!vModel.Api2CartCredId.Equals(cart.Id)) vModel.Api2CartCredId = cart.Id;
                            // Variants are linked to the product entity by its Id, after that
                            // entity was found or created above.
                            if (!vModel.A2CProductId.Equals(model.Id)) vModel.A2CProductId = model.Id ;
                            if (vModel.WebVariantId != variant.VariantId) vModel.WebVariantId = variant.VariantId;
                            if (vModel.WebModel != variant.VariantModel) vModel.WebModel = variant.VariantModel;
                            if (vModel.WebSku != variant.Sku) vModel.WebSku = variant.Sku;
                            if (vModel.WebName != variant.Name) vModel.WebName = variant.Name;
                            if (vModel.WebPrice != variant.Price) vModel.WebPrice = variant.Price;
                            // Option ids come from the product view model; value ids and names
                            // come from the variant.
                            if (vModel.Size1OptionId != product.Size1OptionId) vModel.Size1OptionId = product.Size1OptionId;
                            if (vModel.Size1ValueId != variant.Size1ValueId) vModel.Size1ValueId = variant.Size1ValueId;
                            if (vModel.Size1ValueName != variant.Size1ValueName) vModel.Size1ValueName = variant.Size1ValueName;
                            if (vModel.Size2OptionId != product.Size2OptionId) vModel.Size2OptionId = product.Size2OptionId;
                            if (vModel.Size2ValueId != variant.Size2ValueId) vModel.Size2ValueId = variant.Size2ValueId;
                            if (vModel.Size2ValueName != variant.Size2ValueName) vModel.Size2ValueName = variant.Size2ValueName;
                            if (vModel.ColorOptionId != product.ColorOptionId) vModel.ColorOptionId = product.ColorOptionId;
                            if (vModel.ColorValueId != variant.ColorValueId) vModel.ColorValueId = variant.ColorValueId;
                            if (vModel.ColorValueName != variant.ColorValueName) vModel.ColorValueName = variant.ColorValueName;
                            if (!vModel.IsDefaultVariant.Equals(variant.IsDefaultVariant)) vModel.IsDefaultVariant = variant.IsDefaultVariant;
                            if (vModel.WebCreateDate < variant.WebCreateDate) vModel.WebCreateDate = variant.WebCreateDate;
                            if (vModel.WebModifyDate < variant.ModifiedAt) vModel.WebModifyDate = variant.ModifiedAt;
                            // The mapping itself: RtProductid takes the variant's RTProductId,
                            // including null after a mapping was cleared.
                            if (vModel.RtProductid != variant.RTProductId) vModel.RtProductid = variant.RTProductId;
                        }

                        var prospectForSave = GlobalPM.Instance.PersistenceManager.GetEntities(DataRowState.Added);

                        if (prospectForSave.Count() > saveLimit)
                        {
                            var result = GlobalPM.Instance.SaveChanges();
                            // A failed intermediate save sets aok and leaves the product loop; the
                            // check after it then leaves the cart loop, and the final save is
                            // skipped.
                            if (result?.Ok != true)
                            {
                                aok = false;
                                break;
                            }
                        }

                    }

                    if (!aok) break;
                }

                if (aok)
                {
                    // The final save writes everything still pending.
                    var saveResult = GlobalPM.Instance.SaveChanges();
                    if (saveResult?.Ok != true)
                    {
                        aok = false;
                    }
                }

                if (aok)
                {
                    // OK closes the form. A failed save shows an error box and keeps the form
                    // open; an exception is only logged, with no message shown.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    XtraMessageBox.Show("Problem saving changes", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception exception)
            {
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void bgwLoadA2CProducts_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Runs on the worker thread for the cart in _currentCart; with a null cart nothing
                // is loaded.
                if (_currentCart != null)
                {
                    using (A2Cv1_1_ProductService service = new A2Cv1_1_ProductService())
                    {
                        // modDate is the newest ModifyDate among entities already held. Max over
                        // nullable dates gives null for an empty list or when no entity is set,
                        // and null is not greater than MinCompareDate, so a cart's first load
                        // searches with no date bound while later loads pass modDate as
                        // ModifyDate_min.
                        var modDate = _currentCart.WebProducts?.Max(m => m.Entity?.ModifyDate);
                        var searchDTO = new A2Cv1_1_ProductSearchDTO()
                        {
                            WebStoreProviderId = _currentCart.WebStoreProviderId,
                            A2CCartCredId = _currentCart.Id,
                            SpanVariants = true
                        };

                        if (modDate > DateUtility.MinCompareDate)
                        {
                            searchDTO.ModifyDate_min = modDate;
                        }

                        // SpanVariants is set on the search, and each returned product's variants
                        // are then read from A2Cv1_1_Variants.
                        var mainItems = service.SearchBy(GlobalPM.Instance.PersistenceManager, searchDTO, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                        foreach (var product in mainItems)
                        {
                            a2cProductViewModel currentItem =
                                _currentCart.WebProducts.FirstOrDefault(f =>
                                    f.WebId.Equals(product.WebId));
                            // A new product gets a view model built from its entity; an existing
                            // one only has name, model and description refreshed.
                            if (currentItem == null)
                            {
                                currentItem = new a2cProductViewModel(product);
                                _currentCart.WebProducts.Add(currentItem);
                            }
                            else
                            {
                                if (currentItem.Name != product.WebName)
                                {
                                    currentItem.Name = product.WebName;
                                }

                                if (currentItem.U_Model != product.WebModel)
                                {
                                    currentItem.U_Model = product.WebModel;
                                }

                                if (currentItem.Description != product.WebDescription)
                                {
                                    currentItem.Description = product.WebDescription;
                                }
                            }
                            var vList = product.A2Cv1_1_Variants?.ToList() ?? new List<A2Cv1_1_Variant>();
                            if (vList.Count > 0)
                            {
                                foreach (var variant in vList)
                                {
                                    // The product's option ids are taken from its variants, so
                                    // with several variants the last one read sets them.
                                    currentItem.Size1OptionId = variant.Size1OptionId;
                                    currentItem.Size2OptionId = variant.Size2OptionId;
                                    currentItem.ColorOptionId = variant.ColorOptionId;

                                    // A variant already held for this entity is not added again.
                                    if (currentItem.Variants.Any(a => a.Entity == variant)) continue;
                                    a2cVariantViewModel vModel = new a2cVariantViewModel(variant, product);
                                    currentItem.Variants.Add(vModel);
                                }
                            }
                        }


                    }


                }
            }
            catch (Exception exception)
            {
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void bgwLoadA2CProducts_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        private void bgwLoadA2CProducts_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // A cart chosen during the load is handled now by re-running the lookup handler
                // with the lookup's current value; that starts a new load whose completion binds
                // the grid, so the binding below is skipped.
                if (_cartChosenWhileLoading)
                {
                    _cartChosenWhileLoading = false;
                    lookupCartCreds_EditValueChanged(sender, e);
                    return;
                }

                // Button state is left alone here; the RT product load's completion is what
                // re-enables the UI.
                bsProducts.DataSource = _currentCart?.WebProducts ?? new List<a2cProductViewModel>();
                gvProducts.RefreshData();
            }
            catch (Exception exception)
            {
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void bgwSaveChanges_DoWork(object sender, DoWorkEventArgs e)
        {

        }

        private void bgwSaveChanges_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        private void bgwSaveChanges_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }

        private void repoUpdateQtyVariant_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                // Only the Push Qty glyph of the variant Update column is handled; the variant is
                // found through the focused master row's first detail view, as in the mapping
                // handlers.
                if (e.Button.Kind == ButtonPredefines.Glyph)
                {
                    int index = gvProducts.GetFocusedDataSourceRowIndex();
                    if (index > -1)
                    {
                        a2cProductViewModel product = _currentCart.WebProducts[index];
                        GridView view = (GridView)gvProducts.GetDetailView(gvProducts.FocusedRowHandle, 0);
                        int variantRowHandle = view.FocusedRowHandle;
                        int dataIndex = view.GetDataSourceRowIndex(variantRowHandle);

                        if (dataIndex > -1)
                        {
                            a2cVariantViewModel variant = product?.Variants[dataIndex];
                            // An unmapped variant pushes nothing; a mapped one pushes a request
                            // for that single variant and its RT id.
                            if (variant?.RTProductId != null && variant.RTProductId > 0)
                            {
                                long id = variant.RTProductId.GetValueOrDefault();
                                List<a2cVariantViewModel> variants = new List<a2cVariantViewModel>() { variant };
                                List<long> productIds = new List<long>() { id };
                                PushCurrentQtys(variants, productIds);
                            }
                            view.RefreshRow(variantRowHandle);

                            gvProducts.RefreshRow(gvProducts.FocusedRowHandle);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void repoUpdateQtyProduct_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if (e.Button.Kind == ButtonPredefines.Glyph)
                {
                    int index = gvProducts.GetFocusedDataSourceRowIndex();
                    if (index > -1)
                    {
                        a2cProductViewModel product = _currentCart.WebProducts[index];
                        if (product != null)
                        {
                            // Every mapped variant of the focused product is pushed; unmapped ones
                            // are left out of both the variant list and the id list.
                            var variants =
                                product.Variants?.Where(w => w.RTProductId != null && w.RTProductId > 0)
                                    ?.ToList() ?? new List<a2cVariantViewModel>();

                            List<long> productIds = variants?.Where(w => w.RTProductId != null && w.RTProductId > 0)
                                .Select(s => s.RTProductId.GetValueOrDefault()).ToList();

                            PushCurrentQtys(variants, productIds);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void btnPushAllQtys_Click(object sender, EventArgs e)
        {
            try
            {
                // Gathers mapped variants across the current cart; the id list is made distinct,
                // while each mapped variant stays in the variant list.
                var variants = _currentCart.WebProducts
                    .SelectMany(s => s.Variants.Where(w => w.RTProductId != null && w.RTProductId > 0))?.ToList();

                List<long> ids = variants != null
                    ? variants?.Select(s => s.RTProductId.GetValueOrDefault())?.Distinct()
                          ?.ToList() ?? new List<long>()
                    : null;

                PushCurrentQtys(variants, ids);
            }
            catch (Exception exception)
            {
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Builds quantity adjustments for the given variants from current RT store quantities of
        /// the given product ids and hands them to GlobalPM.CreateQtyPushRequests.
        /// </summary>
        private void PushCurrentQtys(List<a2cVariantViewModel> variants, List<long> productIds)
        {
            try
            {
                var qtys = new Dictionary<long, List<viewInvStoreQty>>();
                using (ViewInvStoreQtyService service = new ViewInvStoreQtyService())
                {
                    var items = service.GetByProductIdList(GlobalPM.Instance.PersistenceManager, productIds,
                        LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                    // Rows are grouped by RT ProductId, giving one list of store rows per product.
                    qtys = items?.GroupBy(g => g.ProductId)?.ToDictionary(x => x.Key, y => y.ToList());
                }

                var updates = new List<a2cQtyAdjustAmount>();
                foreach (var variant in variants)
                {
                    long productId = variant.RTProductId.GetValueOrDefault();
                    // A variant whose RT product returned no rows adds nothing; otherwise each of
                    // its rows, one per InvGroupId, becomes one adjustment.
                    if (qtys.TryGetValue(productId, out List<viewInvStoreQty> values))
                    {
                        foreach (var value in values)
                        {
                            // NewQty is the store quantity plus UOMStoreQty, so 10 and 2 give 12.
                            a2cQtyAdjustAmount updateAmount = new a2cQtyAdjustAmount()
                            {
                                ProductId = productId,
                                InvGroupId = value.InvGroupId,
                                NewQty = value.StoreQuantity + value.UOMStoreQty,
                            };

                            updates.Add(updateAmount);
                        }
                    }
                }

                // No request is created when there is nothing to update.
                if (updates.Count > 0)
                {
                    GlobalPM.Instance.CreateQtyPushRequests(updates);
                }
            }
            catch (Exception exception)
            {
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void gvVariants_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // Starts false, so any early exit or exception hides the match-by-variant button; it
            // is shown only for a mapped variant in the focused product's variant view.
            bool visible = false;
            try
            {
                int index = gvProducts.GetFocusedDataSourceRowIndex();

                if (index > -1)
                {

                    a2cProductViewModel product = _currentCart.WebProducts[index];

                    GridView view = (GridView)gvProducts.GetDetailView(gvProducts.FocusedRowHandle, 0);
                    if (view != null && gcProducts.FocusedView == view)
                    {
                        int variantRowHandle = view.FocusedRowHandle;
                        int dataIndex = view.GetDataSourceRowIndex(variantRowHandle);

                        if (dataIndex > -1)
                        {
                            a2cVariantViewModel variant = product?.Variants[dataIndex];

                            if (variant?.RTProductId != null && variant.RTProductId > 0)
                            {
                                visible = true;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo);
            }
            btnMatchBasedOnThis.Visible = visible;
        }

        private void gvProducts_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // Clicking a master row hides the button, which acts on a focused variant.
            btnMatchBasedOnThis.Visible = false;
        }

        /// <summary>
        /// Uses the focused, mapped variant as a key: its RT product's Sku selects the RT rows, and
        /// each other variant of the same web product is mapped to the row with the same sizes and
        /// color.
        /// </summary>
        private void btnMatchBasedOnThis_Click(object sender, EventArgs e)
        {
            try
            {

                int index = gvProducts.GetFocusedDataSourceRowIndex();
                if (index > -1)
                {

                    a2cProductViewModel product = _currentCart.WebProducts[index];

                    GridView view = (GridView)gvProducts.GetDetailView(gvProducts.FocusedRowHandle, 0);
                    if (view != null && gcProducts.FocusedView == view)
                    {
                        int variantRowHandle = view.FocusedRowHandle;
                        int dataIndex = view.GetDataSourceRowIndex(variantRowHandle);

                        if (dataIndex > -1)
                        {
                            a2cVariantViewModel baseitem = product?.Variants[dataIndex];
                            if (baseitem?.RTProductId != null && baseitem.RTProductId > 0)
                            {
                                // The base variant itself is excluded by VariantId.
                                var matchList = product.Variants?.Where(w => !w.VariantId.Equals(baseitem.VariantId))?.ToList() ?? new List<a2cVariantViewModel>();

                                if (matchList?.Count > 0)
                                {
                                    var pm = GlobalPM.Instance;
                                    EntityList<viewProductListHO> items = new EntityList<viewProductListHO>();

                                    using (viewProductListHOService service = new viewProductListHOService())
                                    {
                                        var parent = service.GetById(pm.PersistenceManager, baseitem.RTProductId.GetValueOrDefault(), LoggingService.Instance,
                                            pm.GetQueryStrategy(), pm.LoggingLevel);
                                        // If the RT product is not found, items stays empty and no
                                        // variant changes.
                                        if (parent != null && !parent.IsNullEntity)
                                        {
                                            var dto = new viewProductListHOSearchDTO() { Sku = parent.Sku };
                                            items = service.SearchBy(pm.PersistenceManager, dto, LoggingService.Instance, pm.GetQueryStrategy(),
                                                pm.LoggingLevel);
                                        }
                                    }

                                    foreach (var item in matchList)
                                    {
                                        // Same rule as the product search: Size1, Size2 and Color
                                        // against the variant's value names, nulls as empty. For
                                        // example, with the base mapped to an RT row S / Blue, a
                                        // sibling L / Blue takes the row of that Sku with Size1 L
                                        // and Color Blue, if one exists. Unmatched siblings keep
                                        // their mapping.
                                        var mirror = items?.FirstOrDefault(f => (f.Size1 ?? string.Empty).IsEqual(item.Size1ValueName ?? string.Empty) && (f.Size2 ?? string.Empty).IsEqual(item.Size2ValueName?? string.Empty) &&
                                                                                (f.Color ?? string.Empty).IsEqual(item.ColorValueName ?? string.Empty));
                                        if (mirror != null && !mirror.IsNullEntity)
                                        {
                                            item.RTProductId = mirror.Id;
                                        }
                                    }
                                }
                            }
                        }

                        // Both the variant view and the master view are refreshed so the IsMapped
                        // shading and unmapped counts repaint.
                        view.RefreshData();
                    }

                    gvProducts.RefreshData();
                }

            }
            catch (Exception exception)
            {
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void ManageProducsA2Cv1_1Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Pairs with the Register call in the constructor, so MessageData stops being routed
            // to this form once it closes.
            Messenger.Default.Unregister<MessageData>(this, MainMessagePump);

        }

        public void MainMessagePump(MessageData messageData)
        {
            if (messageData == null) return;
            // Only QtyPushStatus is acted on: ShowProgress true shows progressQtyPush and false
            // hides it. Other messages, and a null message, are ignored.
            switch (messageData.MessageEnum)
            {
                case MessageEnum.OrderPullStatus:
                    break;
                case MessageEnum.QtyPushStatus:
                    if (messageData.ShowProgress)
                    {
                        progressQtyPush.Show();
                    }
                    else
                    {
                        progressQtyPush.Hide();
                    }
                    break;
                case MessageEnum.None:
                    break ;
                default:
                    break;
            }
        }

    }
}
