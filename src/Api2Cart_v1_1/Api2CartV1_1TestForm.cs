/*
 * Provides a manual test bench for a cart integration: each button makes one call through the a2c
 * helper types for the cart chosen in the lookup. The raw response goes into the left memo and a
 * readable summary into the right memo, and some buttons also fill the order, product or warehouse
 * grids. At construction the buttons are disabled and the first stored credential is selected,
 * which runs the lookup handler and sets _currentCart. On Load a background worker pages every
 * local product into _rtProductVMs and re-enables the buttons when it finishes. Product matching
 * needs both that local list and an earlier Get Products, because it links the variants of the
 * focused product in _productVMs to local products. Handler failures are logged and, in most
 * handlers, shown in the result memo.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices;
using EntityServices.Api2Cart_v1_1;
using EntityServices.Services;
using EntityServices.Api2Cart_v1_1.Models;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Api2Cart_v1_1;
using RT2_5.Models.Api2Cart_v1_1.RequestJson;
using RT2_5.Models.Api2Cart_v1_1.Json;
using RT2_5.Models.Unmapped;
using RT_CoreUi;
using RT_CoreUi.Controls;
using RT_WebModule.Api2Cart_v1_1;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Json = RT2_5.Models.Api2Cart_v1_1.Json;

namespace RT_WebModule.Api2Cart_v1_1
{
    public partial class Api2CartV1_1TestForm : XtraForm
    {
        /// <summary>
        /// The credential chosen in the lookup, and null until lookupCartCreds_EditValueChanged
        /// finds a matching Id. Every API handler reads its API member inside its try block, so
        /// with no cart the resulting exception lands in that handler's catch.
        /// </summary>
        private a2cCredViewModel _currentCart;
        /// <summary>
        /// Products from the last Get Products call, and null until the first one. The same list
        /// instance is bound to bsProducts, which is what lets btnProductMatchSelected_Click index
        /// it with the grid's focused data-source row index.
        /// </summary>
        private List<a2cProductViewModel> _productVMs;
        /// <summary>
        /// Local products filled by LoadRTProducts on the worker thread and searched by the product
        /// match. It is created in the constructor, so the match never sees null, only an empty
        /// list.
        /// </summary>
        private List<ProductViewModel> _rtProductVMs;
        /// <summary>
        /// These controls are declared in this part of the class, not in the designer part, but
        /// InitializeComponent still creates, places and wires them.
        /// </summary>
        private MemoEdit memoRequest;
        private MemoEdit memoResult;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private SimpleButton_Danger btnClose;
        private SimpleButton_Question btnGetOrders;
        private SimpleButton_Question btnGetProducts;
        private SimpleButton_Question btnCartInfo;
        private SimpleButton_Question btnGetShippingMethods;
        private SimpleButton_Question btnGetWarehouses;
        private SimpleButton_Question btnQtyUpdateTest;
        private SimpleButton_Question btnShipmentTest;
        private SimpleButton_Question btnOrderStatusTest;
        private SimpleButton_Question btnMethodsList;
        private SimpleButton_Question btnCustomerTest;
        private SimpleButton_Question btnQtyUpdateBatch;
        private SimpleButton_Question btnProductUpdate;

        public Api2CartV1_1TestForm()
        {
            InitializeComponent();
            // Buttons stay disabled until bgwLoadRtProducts completes, so the product match cannot
            // run against a half-filled _rtProductVMs list. Close is disabled during the load as
            // well.
            SetUIEnabled(false);
            // The lookup lists the shared credential collection itself; its display member is
            // SiteName and its value member is Id.
            bsCartCreds.DataSource = GlobalWM.Instance.CartCreds;

            if (GlobalWM.Instance.CartCreds?.Count > 0)
            {
                // Setting EditValue runs the lookup's EditValueChanged handler, so _currentCart is
                // set here when any credential exists. With an empty collection nothing is
                // selected and _currentCart stays null until the user picks a cart.
                lookupCartCreds.EditValue = GlobalWM.Instance.CartCreds?.FirstOrDefault()?.Id;
            }

            // The list is created here, before Load starts the worker that fills it.
            _rtProductVMs = new List<ProductViewModel>();
        }

        #region FormEvents
        private void Api2CartV1_1TestForm_Load(object sender, EventArgs e)
        {
            // Loading runs off the UI thread so the form can paint while thousands of local rows
            // are read.
            this.bgwLoadRtProducts.RunWorkerAsync();
        }

        #endregion FormEvents

        #region BackgroundWorkerEvents
        private void bgwLoadRtProducts_DoWork(object sender, DoWorkEventArgs e)
        {
            // This runs on a worker thread, so it must not touch controls. LoadRTProducts only
            // fills _rtProductVMs.
            LoadRTProducts();
        }

        private void bgwLoadRtProducts_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Raised back on the UI thread after DoWork returns. LoadRTProducts catches its own
            // exceptions, so the buttons are re-enabled even if loading failed partway, leaving a
            // partial or empty list.
            SetUIEnabled(true);
        }

        #endregion BackgroundWorkerEvents

        #region Methods

        /// <summary>
        /// Toggles the fourteen buttons listed. btnProductUpdate and btnChildtemTest are not in the
        /// list, so they keep their designer state: the update button stays disabled, and the child
        /// item button stays enabled even during loading. btnQtyUpdateTest and btnQtyUpdateBatch
        /// start disabled in the designer and become enabled here once loading completes.
        /// </summary>
        private void SetUIEnabled(bool status)
        {
            btnCartInfo.Enabled = status;
            btnOrderStatusTest.Enabled = status;
            btnClose.Enabled = status;
            btnGetOrders.Enabled = status;
            btnGetProducts.Enabled = status;
            btnGetProductSingle.Enabled = status;
            btnGetShippingMethods.Enabled = status;
            btnGetWarehouses.Enabled = status;
            btnMethodsList.Enabled = status;
            btnCustomerTest.Enabled = status;
            btnProductMatchSelected.Enabled = status;
            btnQtyUpdateBatch.Enabled = status;
            btnQtyUpdateTest.Enabled = status;
            btnShipmentTest.Enabled = status;
        }

        /// <summary>
        /// Reads every row of viewProductListHO page by page and wraps each row in a
        /// ProductViewModel. The list is cleared first, so a second call replaces its contents
        /// instead of appending.
        /// </summary>
        private void LoadRTProducts()
        {
            var sw = Stopwatch.StartNew();
            string logLine = "LoadRTProducts Timing:";

            try
            {
                _rtProductVMs.Clear();
                var pm = GlobalPM.Instance;
                using (var service = new viewProductListHOService())
                {
                    var query = new RdbQuery(typeof(viewProductListHO));

                    // Rows are requested in pages of 5000 with PagesShouldOverlap set, and the
                    // paged call's result is then walked as one list.
                    var request = new PagedRdbQuery(query)
                    {
                        PageSize = 5000,
                        PagesShouldOverlap = true
                    };

                    var rtProducts = service.ToEntityListPaged(pm.PersistenceManager, LoggingService.Instance, request, pm.GetQueryStrategy(), pm.LoggingLevel);
                    // A null or empty result simply leaves _rtProductVMs empty; the match button
                    // then finds nothing.
                    if (rtProducts?.Count > 0)
                    {
                        foreach (var rtProductObj in rtProducts)
                        {
                            _rtProductVMs.Add(new ProductViewModel(rtProductObj));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged but not rethrown. Rows added before the failure stay in the
                // list, and the timing line below is still written.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }


            // The stopwatch is passed by ref to the timing helper, and the finished line is logged
            // as a trace under Api2CartTest at the global logging level.
            logLine += LogLineUtil.Timing("Full Process", ref sw);
            LoggingService.Instance.LogTrace("Api2CartTest", logLine, GlobalPM.Instance.LoggingLevel);
        }

        #endregion Methods

        #region Events

        private void btnClose_Click(object sender, EventArgs e)
        {
            // When the form is shown with ShowDialog, setting DialogResult closes it and returns
            // Cancel to the caller.
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnCartInfo_Click(object sender, EventArgs e)
        {
            try
            {
                // Handle memo fields
                memoRequest.Text = string.Empty;

                // A null _currentCart throws here and is reported in memoResult by the catch
                // below. A cart without an API gets the not-found message instead.
                if (_currentCart.API != null)
                {
                    string result = $"Provider: { GlobalWM.Instance.WebStoreProvider.Name }";

                    // The call takes the cart's API plus the shared logger and logging level, and
                    // returns the list of cart records, or null.
                    List<RT2_5.Models.Api2Cart_v1_1.Json.cart> cartList = a2cCart_v1_1.list(_currentCart.API, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                    // RawResponse and FetchException are read from a2cCart_v1_1 itself after the
                    // call, so they describe the most recent call through that type. The left memo
                    // therefore shows the response body, not the request.
                    memoRequest.Text = a2cCart_v1_1.RawResponse;
                    // With a null list the count prints as an empty value, and the else branch
                    // below appends the fetch exception.
                    result += $"{Environment.NewLine}Retrieved CartInfo Count: { cartList?.Count }";
                    if (cartList?.Count > 0)
                    {
                        foreach (RT2_5.Models.Api2Cart_v1_1.Json.cart cartInfo in cartList)
                        {
                            // A blank line separates each cart block from the one before it.
                            result += Environment.NewLine;

                            result += $"{Environment.NewLine}Cart Id: { cartInfo.cart_id }";
                            result += $"{Environment.NewLine}Cart Name: { cartInfo.cart_name }";
                            result += $"{Environment.NewLine}Cart Versions: { cartInfo.cart_versions }";
                        }
                    }
                    else
                    {
                        // Reached for both an empty list and a null one.
                        result += $"{Environment.NewLine}{Environment.NewLine}Exception: { a2cCart_v1_1.FetchException }";
                    }

                    memoResult.Text = result;
                }
                else
                {
                    memoResult.Text = "No Api2Cart WebProvider Found";
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                memoResult.Text = ex.Message;
            }
        }

        private void btnGetShippingMethods_Click(object sender, EventArgs e)
        {
            try
            {
                // Handle memo fields
                memoRequest.Text = string.Empty;

                if (_currentCart.API != null)
                {
                    string result = $"Provider: { GlobalWM.Instance.WebStoreProvider.Name }";

                    // Follows the same pattern as Cart Info: the carrier list drives the summary,
                    // and the type's RawResponse fills the left memo.
                    List<Json.Carrier_Info> shippingMethodList = a2cCart_v1_1.info_carriers(_currentCart.API, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                    memoRequest.Text = a2cCart_v1_1.RawResponse;
                    result += $"{Environment.NewLine}Retrieved Shipping Method Count: { shippingMethodList?.Count }";
                    if (shippingMethodList?.Count > 0)
                    {
                        foreach (Json.Carrier_Info carrier in shippingMethodList)
                        {
                            result += $"{Environment.NewLine}{Environment.NewLine}Id: { carrier.id }" +
                                $"{Environment.NewLine}Name: { carrier.name }" +
                                $"{Environment.NewLine}Active: { carrier.active }";
                        }
                    }
                    else
                    {
                        result += $"{Environment.NewLine}{Environment.NewLine}Exception: { a2cCart_v1_1.FetchException }";
                    }

                    memoResult.Text = result;
                }
                else
                {
                    memoResult.Text = "No Api2Cart WebProvider Found";
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                memoResult.Text = ex.Message;
            }
        }

        private void btnGetWarehouses_Click(object sender, EventArgs e)
        {
            try
            {
                // Handle memo fields
                memoRequest.Text = string.Empty;

                if (_currentCart.API != null)
                {
                    string result = $"Provider: { GlobalWM.Instance.WebStoreProvider.Name }";

                    // Warehouses come from the same static helper type, so RawResponse on the next
                    // line belongs to this call.
                    List<warehouse> warehouseList = a2cCart_v1_1.info_warehouses(_currentCart.API, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                    memoRequest.Text = a2cCart_v1_1.RawResponse;
                    result += $"{Environment.NewLine}Retrieved Warehouse Count: { warehouseList?.Count }";

                    // The view models are extracted before the count check, so the warehouse grid
                    // is rebound even when nothing came back.
                    var warehouseVMs = a2cUtilities.ExtractWarehouseVMs(warehouseList);

                    if (warehouseList?.Count > 0)
                    {
                        foreach (Json.warehouse webWarehouse in warehouseList)
                        {
                            result += $"{Environment.NewLine}{Environment.NewLine}Id: { webWarehouse.id  }" +
                                      $"{Environment.NewLine}Name: { webWarehouse.name }" +
                                      $"{Environment.NewLine}Description: { webWarehouse.description }";
                            // The nested address is optional. Its state is printed through its
                            // code with a null-conditional, so a missing state prints blank.
                            if (webWarehouse.address != null)
                            {
                                result += $"{Environment.NewLine}--Address Id: { webWarehouse.address.id }" +
                                          $"{Environment.NewLine}--Address Address1: { webWarehouse.address.address1 }" +
                                          $"{Environment.NewLine}--Address Address2: { webWarehouse.address.address2 }" +
                                          $"{Environment.NewLine}--Address City: { webWarehouse.address.city }" +
                                          $"{Environment.NewLine}--Address State: { webWarehouse.address.state?.code }" +
                                          $"{Environment.NewLine}--Address Postcode: { webWarehouse.address.postcode }";
                            }
                        }
                    }
                    else
                    {
                        result += $"{Environment.NewLine}{Environment.NewLine}Exception: { a2cCart_v1_1.FetchException }";
                    }

                    // Rebinding the source and refreshing the view shows the new rows on the
                    // Warehouses tab, replacing any earlier list.
                    bsWarehouses.DataSource = warehouseVMs;
                    gvWarehouse.RefreshData();
                    memoResult.Text = result;
                }
                else
                {
                    memoResult.Text = "No Api2Cart WebProvider Found";
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                memoResult.Text = ex.Message;
            }
        }

        private void btnGetOrders_Click(object sender, EventArgs e)
        {
            // result is assigned to memoResult once, after the try/catch, so an exception replaces
            // the accumulated text with just its message.
            string result = $"Starting Get New Orders";

            try
            {
                // Handle memo fields
                memoRequest.Text = string.Empty;

                // Only orders modified since this moment are requested: midnight today minus one
                // calendar month. The day is clamped when the earlier month is shorter, so the
                // 31st maps to the 30th of a 30-day month.
                DateTime date_from_last_sync = DateTime.Today.AddMonths(-1);
                EntityList<Api2Cart_Order> a2cOrders = new EntityList<Api2Cart_Order>();
                
                using (var service = new EntityServices.Services.Api2Cart_OrderService())
                {
                    // The local order search runs before the API check, whether or not a cart API
                    // exists. Its results are used only to mark which fetched orders are already
                    // recorded locally.
                    var orderDto = new EntityServices.DTO.Api2Cart_OrderSearchDTO(GlobalPM.Instance.CompanyCode);
                    a2cOrders = service.SearchBy(GlobalPM.Instance.PersistenceManager, orderDto, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                }

                if (_currentCart.API != null)
                {
                    // Only one page of up to 20 orders is fetched. The cursor fields are set, but
                    // no later call reads a next cursor.
                    orderListParams reqParams = new orderListParams
                    {
                        UseCursor = true,
                        Start = 0,
                        Count = 20,
                        PageCursor = string.Empty,
                        ModifiedFrom = date_from_last_sync
                    };

                    // The response carries the order list, the raw body and any fetch exception.
                    // Each is read through null-conditionals below, and a missing response or list
                    // is reported as a count of -1.
                    a2cResponse getOrders = a2cOrder.list(_currentCart.API, reqParams); 

                    // Save Raw for debugging
                    result += $"{Environment.NewLine}Retrieved Order Count: { getOrders?.OrderList?.Count ?? -1 }";
                    memoRequest.Text = getOrders?.RawResponse;

                    if (getOrders?.OrderList?.Count > 0)
                    {
                        foreach (Order orderObj in getOrders.OrderList)
                        {
                            // Fetched orders are matched to local records by comparing WebId with
                            // the cart's order id. A record counts as recorded only if it is found
                            // and is not the null entity.
                            Api2Cart_Order currentOrder = a2cOrders.Find(x => x.WebId == orderObj.id);

                            DateTime modifiedAt;
                            // If modified_at is missing or cannot be parsed, TryParse leaves
                            // modifiedAt at DateTime.MinValue, and that value is printed.
                            DateTime.TryParse(orderObj.modified_at?.value, out modifiedAt);

                            bool rtRecorded = currentOrder != null && !currentOrder.IsNullEntity;

                            result += $"{Environment.NewLine}{Environment.NewLine}Id: { orderObj.id }" +
                                $"{Environment.NewLine}Order_Id: { orderObj.order_id }" +
                                $"{Environment.NewLine}Customer_Id: { orderObj.customer?.id }" +
                                $"{Environment.NewLine}Customer_Email: { orderObj.customer?.email }" +
                                $"{Environment.NewLine}SubTotal: { orderObj.totals?.subtotal }" +
                                $"{Environment.NewLine}Tax: { orderObj.totals?.tax }" +
                                $"{Environment.NewLine}Total: { orderObj.totals?.total }" +
                                $"{Environment.NewLine}Modified_At: { modifiedAt }" +
                                $"{Environment.NewLine}RT Recorded: {rtRecorded}";

                            // Each warehouse id is listed with its index, so two ids print as
                            // warehouses_ids 0 and warehouses_ids 1.
                            if (orderObj.warehouses_ids != null && orderObj.warehouses_ids.Count() > 0)
                            {
                                for (int i=0; i < orderObj.warehouses_ids.Count(); i++)
                                {
                                    result += $"{Environment.NewLine}warehouses_ids {i}: {orderObj.warehouses_ids[i]}";
                                }
                            }

                            // Each ordered product prints its cart product id, order line id,
                            // model, name, price and quantity beneath the order.
                            foreach (var prod in orderObj.order_products)
                            {
                                result += $"{Environment.NewLine}" +
                                        $"--Product Id: { prod.product_id }" +
                                        $"{Environment.NewLine}--Order Product Id: { prod.order_product_id }" +
                                        $"{Environment.NewLine}--Order Model: { prod.model }" +
                                        $"{Environment.NewLine}--Order Name: { prod.name }" +
                                        $"{Environment.NewLine}--Order Price: { prod.price }" +
                                        $"{Environment.NewLine}--Order Quantity: { prod.quantity }";
                            }

                            // Shipping information
                            if (orderObj.additional_fields != null)
                            {
                                // Fulfillment
                                if (orderObj.additional_fields.fulfillments != null && orderObj.additional_fields.fulfillments.Count() > 0)
                                {
                                    // Fulfillments are printed only when additional_fields and a
                                    // non-empty fulfillments collection are both present.
                                    result += $"{Environment.NewLine}--Fulfillments";

                                    foreach (var fulfillment in orderObj.additional_fields.fulfillments)
                                    {
                                        result += $"{Environment.NewLine}" +
                                            $"--Fulfillment Id: { fulfillment.id }" +
                                            $"{Environment.NewLine}--Fulfillment Name: { fulfillment.name }" +
                                            $"{Environment.NewLine}--Fulfillment Tracking Company: { fulfillment.tracking_company }" +
                                            $"{Environment.NewLine}--Fulfillment Tracking Number: { fulfillment.tracking_number }" +
                                            $"{Environment.NewLine}--Fulfillment Tracking URL: { fulfillment.tracking_url }";
                                    }
                                }
                            }

                        }
                    }
                    else
                    {
                        // Covers both an empty page and a failed call. With no response at all,
                        // the message prints blank.
                        result += $"{Environment.NewLine}{Environment.NewLine}Exception: { getOrders?.FetchException?.Message }";
                    }             
                 
                    // The view models are built from the same list, which may be null, and bound
                    // to the Orders grid. Its detail levels show the items, customer and
                    // fulfillments relations.
                    var orderVMs = a2cUtilities.ExtractOrderVMs(getOrders?.OrderList);

                    bsOrders.DataSource = orderVMs;
                    gvOrders.RefreshData();
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                // Replaces everything gathered so far, so only the exception message is shown.
                result = ex.Message;
            }

            // This runs after the catch, so an exception message set there is what is shown.
            memoResult.Text = result;
        }

        /// <summary>
        /// Fetches one page of up to 10 products and writes two listings. The first covers the
        /// extracted view models with their variants and inventory. The second covers the raw
        /// products, with variants rebuilt by ExtractVariantVMs.
        /// </summary>
        private void btnGetProducts_Click(object sender, EventArgs e)
        {
            try
            {
                // Handle memo fields
                var result = $"Provider: { GlobalWM.Instance.WebStoreProvider.Name }";
                // The request memo is cleared after the provider line is built, so a failure in
                // GlobalWM's provider lookup leaves the old request text in place.
                memoRequest.Text = string.Empty;

                if (_currentCart.API != null)
                {
                    productListParams reqParams = new productListParams
                    {
                        UseCursor = true,
                        Start = 0,
                        Count = 10,
                        PageCursor = string.Empty
                    };

                    // a2cProduct.list returns the product list, the raw body and any fetch
                    // exception in one response object.
                    a2cResponse getProds = a2cProduct.list(_currentCart.API, reqParams);
                    memoRequest.Text = getProds?.RawResponse;

                    // Process Results
                    result += $"{Environment.NewLine}Retrieved Product Count: { getProds?.ProductList?.Count ?? -1 }";
                    
                    // The fetch exception line is always written, and it is empty when the call
                    // succeeded.
                    result += $"{Environment.NewLine}Fetch Exception: { getProds?.FetchException?.Message ?? string.Empty }";

                    // An empty list is substituted for a missing product list, so _productVMs is
                    // never null after this, and the match button sees a valid, possibly empty
                    // list.
                    _productVMs = a2cUtilities.ExtractProductVMs(getProds?.ProductList ?? new List<Json.Product>());

                    foreach (var prod in _productVMs)
                    {
                        result += $"{Environment.NewLine}{Environment.NewLine}Product Sku: { prod.Sku }";
                        result += $"{Environment.NewLine}Product Model: { prod.U_Model }";
                        result += $"{Environment.NewLine}Product Name: { prod.Name }";
                        result += $"{Environment.NewLine}Product WebId: { prod.WebId }";

                        foreach (var variant in prod.Variants.ToList())
                        {
                            result += $"{Environment.NewLine}----Variant Id: { variant.VariantId }";
                            result += $"{Environment.NewLine}----Variant Model: { variant.VariantModel }";
                            result += $"{Environment.NewLine}----Variant Sku: { variant.Sku }";
                            result += $"{Environment.NewLine}----Variant Size1: { variant.Size1ValueName }";
                            result += $"{Environment.NewLine}----Variant Size2: { variant.Size2ValueName }";
                            result += $"{Environment.NewLine}----Variant Color: { variant.ColorValueName }";
                            result += $"{Environment.NewLine}----Variant Price: { variant.Price }";
                            // Inventory rows are per warehouse; each row prints its warehouse id,
                            // quantity and stock flag.
                            if (variant.Inventories != null && variant.Inventories.Count > 0)
                            {
                                foreach (var inv in variant.Inventories)
                                {
                                    result += $"{Environment.NewLine}------warehouse_id: { inv.warehouse_id }";
                                    result += $"{Environment.NewLine}------quantity: { inv.quantity }";
                                    result += $"{Environment.NewLine}------in_stock: { inv.in_stock }";
                                }
                            }
                        }
                    }

                    // This second pass over the raw response shows the source fields next to the
                    // view-model values above, so each product appears twice in the memo.
                    if (getProds != null && getProds.ProductList?.Count > 0)
                    {
                        foreach (var prod in getProds.ProductList)
                        {
                            result += $"{Environment.NewLine}{Environment.NewLine}Product Sku: { prod.u_sku }";
                            result += $"{Environment.NewLine}Product Model: { prod.u_model }";
                            result += $"{Environment.NewLine}Product Name: { prod.name }";
                            result += $"{Environment.NewLine}Product Id: { prod.id }";
                            result += $"{Environment.NewLine}Product u_brand: { prod.u_brand }";
                            result += $"{Environment.NewLine}Product u_brand: { prod.u_brand_id }";
                            result += $"{Environment.NewLine}Product categories_ids: { prod.categories_ids }";
                            result += $"{Environment.NewLine}Product product_category: { prod.product_category }";
                            result += $"{Environment.NewLine}Product price: { prod.price }";
                            result += $"{Environment.NewLine}Product cost_price: { prod.cost_price }";

                            // Variants here are built straight from the raw product, and their
                            // ProductId is printed under the Variant Id label.
                            foreach (var variant in a2cUtilities.ExtractVariantVMs(prod).ToList())
                            {
                                result += $"{Environment.NewLine}----Variant Id: { variant.ProductId }";
                                result += $"{Environment.NewLine}----Variant Model: { variant.Model }";
                                result += $"{Environment.NewLine}----Variant Sku: { variant.Sku }";
                                result += $"{Environment.NewLine}----Variant Size1: { variant.Size1ValueName }";
                                result += $"{Environment.NewLine}----Variant Size2: { variant.Size2ValueName }";
                                result += $"{Environment.NewLine}----Variant Color: { variant.ColorValueName }";
                                if (variant.Inventories != null && variant.Inventories.Count > 0)
                                {
                                    foreach (var inv in variant.Inventories)
                                    {
                                        result += $"{Environment.NewLine}------warehouse_id: { inv.warehouse_id }";
                                        result += $"{Environment.NewLine}------quantity: { inv.quantity }";
                                        result += $"{Environment.NewLine}------in_stock: { inv.in_stock }";
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        result += $"{Environment.NewLine}{Environment.NewLine}Exception: { getProds?.FetchException?.Message }";
                    }

                    // Binding the same list instance that _productVMs holds keeps grid data-source
                    // indexes aligned with list indexes for the match button.
                    bsProducts.DataSource = _productVMs;
                    gvProducts.RefreshData();
                }
                else
                {
                    memoResult.Text = "No Api2Cart WebProvider Found";
                }

                memoResult.Text = result;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                memoResult.Text = ex.Message;
            }
        }

        private void btnGetProductSingle_Click(object sender, EventArgs e)
        {
            try
            {
                // Handle memo fields
                string result = $"Provider: { GlobalWM.Instance.WebStoreProvider.Name }";
                memoRequest.Text = string.Empty;

                if (_currentCart.API != null)
                {
                    // The request object carries only a fixed product id; the other productUpdate
                    // fields are left unset.
                    RT2_5.Models.Api2Cart_v1_1.RequestJson.productUpdate reqParams = new RT2_5.Models.Api2Cart_v1_1.RequestJson.productUpdate
                    {
                        id = "8560546447527" 
                    };

                    // The force_all option is passed as the third argument. Only the raw response
                    // is shown, and the result memo receives just the provider line.
                    a2cResponse response = a2cProduct.info(_currentCart.API, reqParams, "force_all");
                    memoRequest.Text = response.RawResponse;
                }
                else
                {
                    memoResult.Text = "No Api2Cart WebProvider Found";
                }

                memoResult.Text = result;
            }
            catch (Exception ex)
            {
                // Errors are only logged here, and neither memo shows the message.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Links each variant of the focused product to a local product. It tries the model match
        /// first and the description-plus-attributes match second.
        /// </summary>
        private void btnProductMatchSelected_Click(object sender, EventArgs e)
        {
            try
            {
                if (_productVMs?.Count > 0)
                {
                    // Returns the index into the bound list for the focused row, and the code
                    // treats -1 as no row. The index is valid for _productVMs only because that
                    // list is the grid's data source.
                    var prodVMIndex = gvProducts.GetFocusedDataSourceRowIndex();
                    if (prodVMIndex > -1)
                    {
                        var prodVM = _productVMs[prodVMIndex];
                        if (prodVM != null)
                        {
                            foreach (var variant in prodVM.Variants)
                            {
                                using (var service = new viewProductListHOService())
                                {
                                    // First rule: a local product whose SkuExtended equals the
                                    // variant's VariantModel. Static Equals also returns true when
                                    // both values are null, and the first match in list order
                                    // wins.
                                    var rtProduct = _rtProductVMs.FirstOrDefault(f => Equals(f.SkuExtended, variant.VariantModel));
                                    if (rtProduct != null)
                                    {
                                        // A local product already linked to the variant is not
                                        // added again when the match is clicked twice.
                                        if (!variant.RTProduct.Contains(rtProduct)) variant.RTProduct.Add(rtProduct);
                                        // RTProductId mirrors the link for the RTProductId column
                                        // in the variants grid, and continue skips the second
                                        // rule.
                                        variant.RTProductId = rtProduct.ProductId;
                                        continue;
                                    }

                                    // Second rule: the description equals the variant name, and
                                    // each size and color matches, with a missing variant value
                                    // compared as an empty string. For example, a variant named
                                    // Tee with Size1 M, Size2 null and Color Red matches a local
                                    // row with Description Tee, Size1 M, an empty Size2 and Color
                                    // Red.
                                    rtProduct = _rtProductVMs.FirstOrDefault(f => Equals(f.Description, variant.Name) && 
                                                                                  Equals(f.Size1, variant.Size1ValueName ?? string.Empty) &&
                                                                                  Equals(f.Size2, variant.Size2ValueName ?? string.Empty) && 
                                                                                  Equals(f.Color, variant.ColorValueName ?? string.Empty));
                                    // When neither rule matches, the variant keeps whatever link
                                    // it already had.
                                    if (rtProduct != null)
                                    {
                                        if (!variant.RTProduct.Contains(rtProduct)) variant.RTProduct.Add(rtProduct);
                                        variant.RTProductId = rtProduct.ProductId;
                                        continue;
                                    }
                                }
                            }
                        }
                    }
                }

                // Have to refresh to get updated variants to display correctly
                var detailView = gvProducts.GetVisibleDetailView(gvProducts.FocusedRowHandle);
                // The detail view is null when the focused product's variants are not expanded,
                // and then there is nothing open to refresh.
                if (detailView != null)
                {
                    detailView.RefreshData();
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            
            // Runs after the try/catch, so the variants view is refreshed even when matching
            // failed.
            gvVariants.RefreshData();
        }

        /// <summary>
        /// Lists shipments with fixed arguments and the current web store provider. The count and
        /// the per-shipment details appear only when at least one shipment comes back; otherwise
        /// only the starting line is shown.
        /// </summary>
        private void btnShipmentTest_Click(object sender, EventArgs e)
        {
            string result = $"Starting Shipment List Test";
            // Handle memo fields
            memoRequest.Text = string.Empty;

            try
            {
                if (_currentCart.API != null)
                {
                    var shipmentList = a2cOrder_v1_1.Shipment_List(_currentCart.API, "10", "6295183098023", GlobalWM.Instance.WebStoreProvider, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                    // RawResponse is read from a2cOrder_v1_1 after the call, as with the other
                    // static helper types.
                    memoRequest.Text = a2cOrder_v1_1.RawResponse;

                    if (shipmentList?.Count > 0)
                    {
                        result += $"{Environment.NewLine}Retrieved Shipment Count: { shipmentList?.Count }";

                        foreach (var shipment in shipmentList)
                        {
                            result += $"{Environment.NewLine}{Environment.NewLine}Id: { shipment.id }" +
                                $"{Environment.NewLine}Order_Id: { shipment.order_id }" +
                                $"{Environment.NewLine}Order_Id: { shipment.name }" +
                                $"{Environment.NewLine}Warehouse_Id: { shipment.warehouse_id }" +
                                $"{Environment.NewLine}Created_At: { shipment.created_at }" +
                                $"{Environment.NewLine}Items:";

                            // items may be missing, so a shipment without items ends at its Items
                            // heading.
                            if (shipment?.items?.Count() > 0)
                            {
                                foreach (var item in shipment.items)
                                {
                                    result += $"{Environment.NewLine}" +
                                            $"--Product Id: { item.product_id }" +
                                            $"{Environment.NewLine}--Order Product Id: { item.order_product_id }" +
                                            $"{Environment.NewLine}--Order Model: { item.model }" +
                                            $"{Environment.NewLine}--Order Name: { item.name }" +
                                            $"{Environment.NewLine}--Order Price: { item.price }" +
                                            $"{Environment.NewLine}--Order Quantity: { item.quantity }";
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);

                // The exception is appended, keeping whatever text was gathered before the
                // failure.
                result += $"{Environment.NewLine}Exception: { ex.Message }";
            }

            memoResult.Text = result;
        }

        private void btnOrderStatusTest_Click(object sender, EventArgs e)
        {
            string result = $"Starting Order Status List Test";
            // Handle memo fields
            memoRequest.Text = string.Empty;

            try
            {
                if (_currentCart.API != null)
                {
                    // Only the raw status list and the fetch exception are shown. The exception
                    // line is always appended and is blank on success.
                    a2cResponse response = a2cOrder.status_list(_currentCart.API);
                    memoRequest.Text = response.RawResponse;

                    result += $"{Environment.NewLine}Exception: { response.FetchException?.Message ?? string.Empty }";
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                result += $"{Environment.NewLine}Exception: { ex.Message }";
            }

            memoResult.Text = result;
        }

        private void btnMethodsList_Click(object sender, EventArgs e)
        {
            try
            {
                // Handle memo fields
                memoRequest.Text = string.Empty;

                if (_currentCart.API != null)
                {
                    string result = $"Provider: { GlobalWM.Instance.WebStoreProvider.Name }";

                    // Shows the raw method list in the left memo and only the provider name on the
                    // right.
                    a2cResponse response = a2cCart_v1_1.methods(_currentCart.API);
                    memoRequest.Text = response.RawResponse;
                    memoResult.Text = result;
                }
                else
                {
                    memoResult.Text = "No Api2Cart WebProvider Found";
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                memoResult.Text = ex.Message;
            }
        }

        private void btnCustomerTest_Click(object sender, EventArgs e)
        {
            try
            {
                // Handle memo fields
                memoRequest.Text = string.Empty;

                if (_currentCart.API != null)
                {
                    // The first request asks for 20 customers starting at 0; the loop below
                    // changes these fields after each call.
                    customerListParams reqParams = new customerListParams
                    {
                        start = 0,
                        count = 20
                    };

                    // Customers from every page are accumulated here, so the count covers all
                    // pages, not just the last one.
                    List<Json.OrderCustomer> customers = new List<Json.OrderCustomer>();

                    a2cResponse getCustomers = new a2cResponse();

                    // Keeps requesting while a next cursor comes back. For example, pages of 20,
                    // 20 and 5 customers, with no cursor after the third, make three calls and
                    // report 45.
                    do
                    {
                        getCustomers = a2cCustomer.list(_currentCart.API, reqParams);
                        reqParams.page_cursor = getCustomers.PageNext;
                        // After the first call, start and count are cleared and only the cursor
                        // from PageNext is sent, so later pages use whatever page size the server
                        // applies.
                        reqParams.start = null;
                        reqParams.count = null;

                        // A page with no customers still lets the loop continue while a next
                        // cursor exists.
                        if (getCustomers.CustomerList?.Count > 0)
                        {
                            customers.AddRange(getCustomers.CustomerList);
                        }
                    }
                    while (!String.IsNullOrWhiteSpace(reqParams.page_cursor));

                    // Only the last page's raw response stays in the memo.
                    memoRequest.Text = getCustomers.RawResponse;
                    memoResult.Text = $"Customers Retrieved: {customers?.Count ?? -1}";
                }
                else
                {
                    memoResult.Text = "No Api2Cart WebProvider Found";
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                memoResult.Text = ex.Message;
            }
        }

        private void btnQtyUpdateTest_Click(object sender, EventArgs e)
        {
            // Every generated adjustment uses this amount; for example, three view rows yield
            // three adjustments of 1 each.
            int qtyIncrease = 1;

            string result = $"Sending QtyAdjusts to DB";
            try
            {
                // Handle memo fields
                memoRequest.Text = string.Empty;

                // Get Qty Entries
                List<a2cQtyAdjustAmount> adjustments = new List<a2cQtyAdjustAmount>();
                // Builds one adjustment per row of viewInvStoreQty, keyed by product and inventory
                // group. This handler never reads _currentCart, so the selected cart plays no
                // part.
                using (var service = new ViewInvStoreQtyService())
                {
                    var request = new RdbQuery(typeof(viewInvStoreQty));
                    var rows = service.ToEntityList(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, request, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                    foreach (var row in rows)
                    {
                        var adjust = new a2cQtyAdjustAmount
                        {
                            ProductId = row.ProductId,
                            InvGroupId = row.InvGroupId,
                            IncreaseQty = qtyIncrease
                        };

                        adjustments.Add(adjust);
                    }
                }

                // An empty view creates no push requests, but the same fixed result text is still
                // shown.
                if (adjustments.Count > 0)
                {
                    // The whole list goes to GlobalPM in one call, which creates the quantity push
                    // requests from it.
                    GlobalPM.Instance.CreateQtyPushRequests(adjustments);
                }

                memoResult.Text = result;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                memoResult.Text = ex.Message;
            }
        }

        /// <summary>
        /// Starts the quantity call through GlobalPM. On success the request memo is cleared and
        /// the result memo keeps its previous text.
        /// </summary>
        private void btnQtyUpdateBatch_Click(object sender, EventArgs e)
        {
            try
            {
                // Handle memo fields
                memoRequest.Text = string.Empty;

                // Get Qty Entries
                GlobalPM.Instance.StartRpcCall_Quantity();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                memoResult.Text = ex.Message;
            }
        }

        private void btnProductUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                memoRequest.Text = string.Empty;

                if (_currentCart.API != null)
                {
                    // Sends a fixed product update with a set sku, description, price and cost for
                    // a fixed product id.
                    RT2_5.Models.Api2Cart_v1_1.RequestJson.productUpdate reqParams = new RT2_5.Models.Api2Cart_v1_1.RequestJson.productUpdate()
                    {
                        id = "7038188847271",
                        sku = "10041AB-460-M",
                        description = "A very stylish shirt.",
                        price = 15.99M,
                        cost_price = 9.99M
                    };

                    var response = a2cProduct.update(_currentCart.API, reqParams);
                    memoRequest.Text = response.RawResponse;

                    // The response's Updated_Items value is shown as the count of items the update
                    // changed.
                    memoResult.Text = $"Updated Item Count: { response.Updated_Items }";
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                memoResult.Text = ex.Message;
            }
        }

        private void btnChildtemTest_Click(object sender, EventArgs e)
        {
            try
            {
                // Handle memo fields
                string result = $"Provider: { GlobalWM.Instance.WebStoreProvider.Name }";
                memoRequest.Text = string.Empty;

                if (_currentCart.API != null)
                {
                    // Requests up to 100 child items for a fixed product id list.
                    childItemListParams reqParams = new childItemListParams
                    {
                        count = 100,
                        product_ids = "22"
                    };

                    // Only the raw response and the provider line are shown, and errors are only
                    // logged.
                    a2cResponse response = a2cProduct.childItemList(_currentCart.API, reqParams);
                    memoRequest.Text = response.RawResponse;
                }
                else
                {
                    memoResult.Text = "No Api2Cart WebProvider Found";
                }

                memoResult.Text = result;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void lookupCartCreds_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A null EditValue gives a null string here, which TryParse rejects.
                string cartIdText = lookupCartCreds.EditValue?.ToString();

                long cartId;

                if (Int64.TryParse(cartIdText, out cartId))
                {
                    // Picks the credential whose Id equals the parsed value; if none matches,
                    // _currentCart becomes null. Switching carts does not clear the grids or
                    // _productVMs, so the previous cart's data stays on screen until it is fetched
                    // again.
                    _currentCart = GlobalWM.Instance.CartCreds.FirstOrDefault(f => f.Id.Equals(cartId));
                }
                else
                {
                    // An unparsable value, such as the null EditValue after the lookup is cleared,
                    // empties the products grid but leaves _currentCart as the previous cart.
                    bsProducts.DataSource = new List<a2cProductViewModel>();
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
        #endregion Events
    }
}
