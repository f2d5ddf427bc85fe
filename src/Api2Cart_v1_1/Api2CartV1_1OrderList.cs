/*
 * Shows the web orders pulled for one chosen cart in a master-detail grid and lets a user preview
 * the receipt of a linked transaction. Opening the form, choosing a cart or pressing Refresh
 * starts bgwPullOrders. The worker reads the date range and selected statuses, loads order rows
 * and transaction rows, groups each into view models and attaches transactions to their orders in
 * _webOrders. On completion the buffer is copied into _currentCart.WebOrders, which becomes the
 * grid's data source, so grid data-source indices map straight onto that list. Only one pull runs
 * at a time, and a cart picked during a pull is remembered by a flag and pulled once the running
 * pull ends.
 */
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraWaitForm;
using EntityServices;
using EntityServices.Api2Cart_v1_1.Models;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT_CoreUi.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RT_WebModule.Api2Cart_v1_1
{
    public partial class Api2CartV1_1OrderList : DevExpress.XtraEditors.XtraForm
    {
        #region MemberVariables

        /// <summary>
        /// Cart whose orders are pulled. Its WebOrders list is bound to the grid and indexed by the
        /// reprint handler, and DoWork reads its Id and provider, so it has to be set before the
        /// worker runs.
        /// </summary>
        private a2cCredViewModel _currentCart;
        private List<a2cWarehouseViewModel> _a2cWarehouses;
        /// <summary>
        /// Buffer filled on the worker thread and copied into the cart's list only on completion,
        /// so the grid stays bound to a separate list while this one is cleared and refilled.
        /// </summary>
        private List<a2cOrderViewModel> _webOrders;
        /// <summary>
        /// Status choices shown in glWebStatuses. The Display text of each selected entry is sent
        /// as the status filter.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<GeneralLookupViewModel> _webStatuses;
        /// <summary>
        /// Set when the cart changes during a pull. RunWorkerCompleted clears it and reruns the
        /// cart handler instead of binding the finished pull's result.
        /// </summary>
        private bool _cartChosenWhilePulling;

        #endregion MemberVariables

        #region Constructors

        public Api2CartV1_1OrderList(Icon icon)
        {
            InitializeComponent();

            Text = "Manage Web Orders - " + GlobalPM.Instance.CompanyName;
            this.IconOptions.Icon = icon;
            _a2cWarehouses = new List<a2cWarehouseViewModel>();
            _webOrders = new List<a2cOrderViewModel>();

            try
            {
                _webStatuses = new System.Collections.ObjectModel.ObservableCollection<GeneralLookupViewModel>();
                // In Progress and Complete start selected and Cancelled does not, so the first
                // pull leaves cancelled orders out.
                _webStatuses.Add(new GeneralLookupViewModel(0, "In Progress", true));
                _webStatuses.Add(new GeneralLookupViewModel(0, "Complete", true));
                _webStatuses.Add(new GeneralLookupViewModel(0, "Cancelled", false));

                glWebStatuses.SetGroupHeader("Statuses");
                glWebStatuses.SelectDataList = _webStatuses;
                glWebStatuses.RefreshData();
                glWebStatuses.EnableOpenClose(glWebStatuses.Height);

                // The default range runs from one month back through today, and GetEndDate
                // stretches the end to the last millisecond of its day.
                SetDates(DateTime.Today.AddMonths(-1), DateTime.Today);

                _a2cWarehouses = GlobalWM.Instance.Warehouses.ToList();
                bsCartCreds.DataSource = GlobalWM.Instance.ValidCartCreds;
                if (GlobalWM.Instance.ValidCartCreds?.Count > 0)
                {
                    // The EditValueChanged handler wired in InitializeComponent runs on this
                    // change. With the worker idle, it sets _currentCart and starts the first
                    // pull, so the IsBusy check below then skips a second start.
                    lookupCartCreds.EditValue = GlobalWM.Instance.ValidCartCreds?.FirstOrDefault()?.Id;
                }

                if (!bgwPullOrders.IsBusy)
                {
                    bgwPullOrders.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        #endregion Constructors

        #region Methods

        private DateTime GetStartDate()
        {
            return dateStart.DateTime;
        }

        /// <summary>
        /// Returns the inclusive upper bound of the range: the chosen end day, or today when none
        /// is chosen, moved to its last millisecond. For example, a chosen day D gives D
        /// 23:59:59.999, so orders created late on D still match.
        /// </summary>
        private DateTime GetEndDate()
        {
            if (dateEnd.EditValue == null)
            {
                return DateTime.Today.AddDays(1).AddMilliseconds(-1);
            }
            else
            {
                return dateEnd.DateTime.Date.AddDays(1).AddMilliseconds(-1);
            }
        }

        public void SetDates(DateTime startDate, DateTime endDate)
        {
            dateStart.DateTime = startDate;
            dateEnd.DateTime = endDate;
        }

        #endregion Methods

        #region Events

        private void lookupCartCreds_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A cart chosen while a pull runs is taken once that pull has ended.
                if (bgwPullOrders.IsBusy)
                {
                    _cartChosenWhilePulling = true;
                    return;
                }

                var cartIdStr = lookupCartCreds.EditValue?.ToString();
                // A null or non-numeric value, such as a cleared lookup, fails the parse and
                // empties the grid instead of pulling.
                if (long.TryParse(cartIdStr, out long cartId))
                {
                    _currentCart = GlobalWM.Instance.ValidCartCreds.FirstOrDefault(f => f.Id.Equals(cartId));
                    bgwPullOrders.RunWorkerAsync();
                }
                else
                {
                    bsWebOrders.DataSource = new List<a2cOrderViewModel>();
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown modally.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Runs on the worker thread and rebuilds _webOrders from scratch for _currentCart. It logs
        /// the elapsed time whether or not the pull threw.
        /// </summary>
        private void bgwPullOrders_DoWork(object sender, DoWorkEventArgs e)
        {
            var sw = Stopwatch.StartNew();
            var loggingMessage = "Pull Web Products Timing";

            try
            {
                _webOrders.Clear();

                var gPM = GlobalPM.Instance;
                var startDt = GetStartDate();
                // Both bounds are raised to DateUtility.MinCompareDate when they are earlier, so
                // the query never gets a bound below that floor.
                if (startDt < DateUtility.MinCompareDate) startDt = DateUtility.MinCompareDate;
                var endDt = GetEndDate();
                if (endDt < DateUtility.MinCompareDate) endDt = DateUtility.MinCompareDate;

                using (var service = new viewA2Cv1_1_OrderDetailsService())
                {
                    var orderSearch = new viewA2Cv1_1_OrderDetailsSearchDTO()
                    {
                        WebStoreProviderId = _currentCart.WebStoreProviderId,
                        Api2CartCredId = _currentCart.Id,
                        WebCreateDate_start = startDt,
                        WebCreateDate_end = endDt,
                    };

                    #region Statuses

                    var statuses = _webStatuses?.Where(w => w.Selected).Select(s => s.Display).ToList();
                    // With no status selected, StatusList stays unset and the search is not
                    // narrowed by status.
                    if (statuses?.Count > 0)
                    {
                        orderSearch.StatusList = statuses;
                    }

                    #endregion

                    var list = service.SearchBy(gPM.PersistenceManager, orderSearch, LoggingService.Instance, QueryStrategy.DataSourceThenCache, gPM.LoggingLevel);
                    // The search returns several rows per order. Grouping by A2COrderId yields one
                    // view model per order, built from the group's first row and all of its rows.
                    var grouped = list.GroupBy(g => g.A2COrderId);
                    foreach (var group in grouped)
                    {
                        var first = group.FirstOrDefault();
                        var rows = group.ToList();
                        _webOrders.Add(new a2cOrderViewModel(first, rows));
                    }
                }

                using (var service = new viewA2Cv1_1_TransactionDetailsService())
                {
                    // The transaction search has no date or status bound. Transactions whose order
                    // is not in _webOrders find no match below and are dropped.
                    var transactionSearch = new viewA2Cv1_1_TransactionDetailsSearchDTO()
                    {
                        WebStoreProviderId = _currentCart.WebStoreProviderId,
                        Api2CartCredId = _currentCart.Id,
                    };

                    var list = service.SearchBy(gPM.PersistenceManager, transactionSearch, LoggingService.Instance, QueryStrategy.DataSourceThenCache, gPM.LoggingLevel);
                    var grouped = list.GroupBy(g => g.TransactionId);
                    foreach (var group in grouped)
                    {
                        var first = group.FirstOrDefault();
                        var rows = group.ToList();
                        var transVm = new a2cTransactionViewModel(first, rows);

                        // Each transaction group is matched to an order by comparing the order's
                        // Id with the group's A2COrderId.
                        var orderVm = _webOrders.FirstOrDefault(f => f.Id.Equals(first.A2COrderId));
                        if (orderVm != null)
                        {
                            orderVm.Transactions.Add(transVm);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A pull that throws keeps whatever _webOrders held at that point, and the logged
                // message records the error next to the timing.
                loggingMessage += Environment.NewLine + "Exception: " + ex.Message;
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }

            loggingMessage += LogLineUtil.Timing(Environment.NewLine + "Pull Orders Full Process", ref sw, stopStopper: false);
            LoggingService.Instance.LogTrace("Manage Orders Api2Cart v1.1", loggingMessage, GlobalPM.Instance.LoggingLevel);
        }

        private void bgwPullOrders_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // IsBusy is already false when this runs, so the rerun handler reads the lookup's
                // latest value and starts a fresh pull, and the finished pull's results are
                // discarded.
                if (_cartChosenWhilePulling)
                {
                    _cartChosenWhilePulling = false;
                    lookupCartCreds_EditValueChanged(sender, e);
                    return;
                }

                // Copying rather than assigning keeps _currentCart.WebOrders separate from the
                // buffer, which the next pull clears.
                _currentCart.WebOrders.Clear();
                _currentCart.WebOrders.AddRange(_webOrders.ToList());

                bsWebOrders.DataSource = _currentCart.WebOrders;
                gvWebOrders.RefreshData();
                // Collapsing all details leaves no detail rows open over the newly bound data.
                gvWebOrders.CollapseAllDetails();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void repoReprintTransaction_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if (e.Button.Kind == ButtonPredefines.Glyph)
                {
                    // Data-source indices match positions in _currentCart.WebOrders because that
                    // list is the bound source. A value of -1 means no order row is focused.
                    var orderIndex = gvWebOrders.GetFocusedDataSourceRowIndex();
                    if (orderIndex > -1)
                    {
                        var orderVm = _currentCart.WebOrders[orderIndex];
                        // The button sits in the Transactions detail level. The focused
                        // transaction is read from the focused order's detail view, and its
                        // data-source index picks the entry from orderVm.Transactions.
                        var levelIndex = gvWebOrders.GetRelationIndex(gvWebOrders.FocusedRowHandle, "Transactions");
                        var detailView = (DevExpress.XtraGrid.Views.Base.ColumnView)gvWebOrders.GetDetailView(gvWebOrders.FocusedRowHandle, levelIndex);
                        var rowHandle = detailView.FocusedRowHandle;
                        var transIndex = detailView.GetDataSourceRowIndex(rowHandle);

                        if (transIndex > -1)
                        {
                            var transVm = orderVm?.Transactions[transIndex];
                            if (transVm != null)
                            {
                                ReceiptPrintUtil.Instance.PreviewReceipt(GlobalPM.Instance.PersistenceManager, transVm.Id, GlobalPM.Instance.CompanyLabel);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // A click during a pull is ignored, not queued, because unlike a cart change it
                // sets no flag.
                if (!bgwPullOrders.IsBusy)
                {
                    bgwPullOrders.RunWorkerAsync();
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
