using DevExpress.XtraEditors;
using EntityServices.Interfaces;
using EntityServices.Services;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace RT_CoreUi.Controls
{
    /// <summary>
    /// A catalogue search box: as the user types, the catalogue is searched off the UI thread and the products found are
    /// listed below it; picking one (double-click or Enter) raises <see cref="ProductSelected"/>.
    /// </summary>
    public class AsyncProductSearchUC : UserControl
    {
        private readonly TextEdit _search = new TextEdit { Dock = DockStyle.Fill };
        private readonly Form _popup = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, Size = new Size(600, 300) };
        private readonly DataGridView _grid = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersVisible = false, AutoGenerateColumns = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, BackgroundColor = SystemColors.Window
        };
        private readonly Timer _delay = new Timer { Interval = 300 };
        private PersistenceManager _pm;
        private ILoggingService _logger;
        private ExCoreInfo _exCoreInfo;
        private int _searchNumber;

        /// <summary>
        /// Raised with the product id of the catalogue product the user picked.
        /// </summary>
        public event Action<long> ProductSelected;

        /// <summary>
        /// An empty search box.
        /// </summary>
        public AsyncProductSearchUC()
        {
            Height = _search.Height;
            Controls.Add(_search);
            _popup.Controls.Add(_grid);
            _search.TextChanged += (s, e) => { _delay.Stop(); _delay.Start(); };
            _search.KeyDown += Search_KeyDown;
            _delay.Tick += Delay_Tick;
            _grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) { Pick(); } };
            _grid.KeyDown += Search_KeyDown;
        }

        /// <summary>
        /// Sets where to search and the result columns, captioned by the company's labels.
        /// </summary>
        public void SetupControl(PersistenceManager pm, CompanyLabel companyLabel, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            _pm = pm;
            _logger = logger;
            _exCoreInfo = exCoreInfo;
            _grid.Columns.Clear();
            AddColumn(nameof(viewProductListHO.SkuExtended), companyLabel?.SkuLabel ?? "Sku");
            AddColumn(nameof(viewProductListHO.Description), companyLabel?.DescriptionLabel ?? "Description");
            AddColumn(nameof(viewProductListHO.Size1), companyLabel?.Size1Label ?? "Size 1");
            AddColumn(nameof(viewProductListHO.Size2), companyLabel?.Size2Label ?? "Size 2");
            AddColumn(nameof(viewProductListHO.Color), companyLabel?.ColorLabel ?? "Color");
            AddColumn(nameof(viewProductListHO.Barcode), "Barcode");
            AddColumn(nameof(viewProductListHO.Price), "Price");
        }

        /// <summary>
        /// Sets the size of the results list.
        /// </summary>
        public void SetWidth(Size size)
        {
            _popup.Size = size;
        }

        private void AddColumn(string field, string caption)
        {
            _grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = field, HeaderText = caption });
        }

        /// <summary>
        /// Searches for the text typed once the user pauses, and lists what the latest search found.
        /// </summary>
        private async void Delay_Tick(object sender, EventArgs e)
        {
            _delay.Stop();
            int number = ++_searchNumber;
            string text = _search.Text.Trim();
            try
            {
                var found = text.Length == 0 ? new List<viewProductListHO>() : await Task.Run(() => Search(text));
                if (number != _searchNumber || IsDisposed)
                {
                    return;
                }
                _grid.DataSource = found;
                if (found.Count == 0)
                {
                    _popup.Hide();
                    return;
                }
                _popup.Location = PointToScreen(new Point(0, Height));
                if (!_popup.Visible)
                {
                    _popup.Show(FindForm());
                    FindForm()?.Activate();
                    _search.Focus();
                    _search.Select(_search.Text.Length, 0);
                }
            }
            catch (Exception ex)
            {
                _logger?.LogException(ex, _exCoreInfo, false, nameof(Delay_Tick), "AsyncProductSearchUC.cs", 119);
            }
        }

        /// <summary>
        /// Catalogue products whose item Sku starts with the text, whose description holds it (in any case),
        /// or whose barcode is the text, in Sku order.
        /// </summary>
        private List<viewProductListHO> Search(string text)
        {
            var found = new List<viewProductListHO>();
            using (var service = new viewProductListHOService())
            {
                var clauses = new List<(string, EntityQueryOp, object)>
                {
                    (nameof(viewProductListHO.Barcode), EntityQueryOp.EQ, text),
                    (nameof(viewProductListHO.SkuExtended), EntityQueryOp.Like, text + "%"),
                    (nameof(viewProductListHO.Description), EntityQueryOp.Like, "%" + text + "%")
                };
                foreach (var (column, op, value) in clauses)
                {
                    var query = new RdbQuery(typeof(viewProductListHO));
                    query.AddClause(new EntityColumn(typeof(viewProductListHO), column), op, value);
                    found.AddRange(service.ToEntityList(_pm, _logger, query, QueryStrategy.Normal, _exCoreInfo?.LoggingLevel));
                }
            }
            return found.GroupBy(g => g.Id).Select(s => s.First()).OrderBy(o => o.SkuExtended).ToList();
        }

        /// <summary>
        /// Up and Down move through the results, Enter picks, Escape closes them.
        /// </summary>
        private void Search_KeyDown(object sender, KeyEventArgs e)
        {
            if (!_popup.Visible || _grid.RowCount == 0)
            {
                return;
            }
            int row = _grid.CurrentCell?.RowIndex ?? -1;
            switch (e.KeyCode)
            {
                case Keys.Down:
                    row = Math.Min(row + 1, _grid.RowCount - 1);
                    break;
                case Keys.Up:
                    row = Math.Max(row - 1, 0);
                    break;
                case Keys.Enter:
                    Pick();
                    break;
                case Keys.Escape:
                    _popup.Hide();
                    break;
                default:
                    return;
            }
            if (row >= 0 && _popup.Visible)
            {
                _grid.CurrentCell = _grid.Rows[row].Cells[0];
            }
            e.Handled = true;
        }

        /// <summary>
        /// Closes the results and raises <see cref="ProductSelected"/> for the current row.
        /// </summary>
        private void Pick()
        {
            if (_grid.CurrentRow?.DataBoundItem is viewProductListHO product)
            {
                _popup.Hide();
                ProductSelected?.Invoke(product.Id);
            }
        }

        /// <summary>
        /// Disposes the results list and the typing delay with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _popup.Dispose();
                _delay.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
