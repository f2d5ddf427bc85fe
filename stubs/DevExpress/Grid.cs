// Stands in for the DevExpress WinForms suite's data grid (GridControl, GridView, columns, levels), on a WinForms DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.Utils.Menu
{
    /// <summary>A popup menu item that runs its click handler.</summary>
    public class DXMenuItem
    {
        readonly EventHandler click;

        public DXMenuItem(string caption, EventHandler click) { Caption = caption; this.click = click; }

        public string Caption { get; set; }

        /// <summary>Puts a separator before the item.</summary>
        public bool BeginGroup { get; set; }

        internal void OnClick() => click?.Invoke(this, EventArgs.Empty);
    }

    public class DXPopupMenu
    {
        public List<DXMenuItem> Items { get; } = new List<DXMenuItem>();
    }
}

namespace DevExpress.XtraGrid
{
    /// <summary>Shows its MainView over DataSource; detail views come from LevelTree.</summary>
    public class GridControl : Panel, ISupportInitialize
    {
        object source;
        GridView main;
        BaseView focused;

        public object DataSource { get => source; set { source = value; main?.SetSource(value); } }

        public BaseView MainView
        {
            get => main;
            set
            {
                Controls.Clear();
                main = (GridView)value;
                main.GridControl = this;
                Controls.Add(main.Host);
                main.SetSource(source);
            }
        }

        /// <summary>The view the user last worked in.</summary>
        public BaseView FocusedView { get => focused ?? main; internal set => focused = value; }

        public GridLevelNode LevelTree { get; } = new GridLevelNode();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public bool ShowOnlyPredefinedDetails { get; set; }
        public Control EmbeddedNavigator { get; } = new Control();

        /// <summary>Re-reads all rows.</summary>
        public void RefreshDataSource() => main?.RefreshData();

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A detail level: the view showing the RelationName list of its parent's rows.</summary>
    public class GridLevelNode
    {
        public BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; }
        public List<GridLevelNode> Nodes { get; } = new List<GridLevelNode>();

        internal GridLevelNode Find(BaseView view) => LevelTemplate == view ? this : Nodes.Select(n => n.Find(view)).FirstOrDefault(n => n != null);
    }

    /// <summary>A rule colouring the cells of Column.</summary>
    public class GridFormatRule
    {
        public string Name { get; set; }
        public GridColumn Column { get; set; }
        public FormatConditionRuleValue Rule { get; set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>A column showing the FieldName property of the rows.</summary>
    public class GridColumn
    {
        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public string ToolTip { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
    }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; }
        public bool AllowMove { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A view of a grid control.</summary>
    public abstract class BaseView : ISupportInitialize
    {
        public string Name { get; set; }
        public GridControl GridControl { get; set; }

        /// <summary>Re-reads the rows from the data source.</summary>
        public abstract void RefreshData();

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A view of rows and columns; a row handle is the row's index in the data source.</summary>
    public abstract class ColumnView : BaseView
    {
        public abstract int FocusedRowHandle { get; }
        public abstract GridColumn FocusedColumn { get; }

        /// <summary>The open cell editor, or null.</summary>
        public abstract Control ActiveEditor { get; }

        /// <summary>The data source index of a row, or -1.</summary>
        public abstract int GetDataSourceRowIndex(int rowHandle);

        public abstract object GetFocusedRowCellValue(string fieldName);
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { RowFocus }
    public enum GridMenuType { Row }

    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
    }

    public class ColumnViewOptionsFind
    {
        public bool AlwaysVisible { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class RowClickEventArgs : EventArgs
    {
        public RowClickEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    /// <summary>The menu about to show; items added to it are shown.</summary>
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public GridMenuType MenuType { get; } = GridMenuType.Row;
        public DXPopupMenu Menu { get; } = new DXPopupMenu();
    }

    /// <summary>
    /// A table view on a DataGridView. The detail lists (relations of its level node) of the row the user picks show in
    /// tabs under it; CollapseAllDetails hides them until the user picks a row again.
    /// </summary>
    public class GridView : ColumnView
    {
        internal readonly Panel Host = new Panel { Dock = DockStyle.Fill };
        readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            AutoGenerateColumns = false,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            AllowUserToResizeRows = false,
            RowHeadersVisible = false,
            MultiSelect = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
            BackgroundColor = SystemColors.Window,
            EditMode = DataGridViewEditMode.EditOnEnter,
        };
        readonly BindingSource own = new BindingSource();
        TabControl details;
        Splitter splitter;
        LookUpEdit editor;
        bool built, collapsed = true;
        int lastRow = int.MinValue;

        public GridView()
        {
            Host.Controls.Add(grid);
            grid.HandleCreated += (s, e) => Build();
            grid.Enter += (s, e) => SetFocusedView();
            grid.DataError += (s, e) => e.ThrowException = false;
            grid.CurrentCellChanged += (s, e) =>
            {
                if (FocusedRowHandle != lastRow)
                {
                    lastRow = FocusedRowHandle;
                    collapsed &= !grid.ContainsFocus;
                    SyncLater();
                }
            };
            grid.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (grid.CurrentCell is DataGridViewCheckBoxCell)
                {
                    grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            };
            grid.CellValueChanged += (s, e) =>
            {
                if (e.RowIndex >= 0)
                {
                    CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, Column(e.ColumnIndex), grid[e.ColumnIndex, e.RowIndex].Value));
                }
            };
            grid.CellMouseDown += (s, e) =>
            {
                SetFocusedView();
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.Button == MouseButtons.Right)
                {
                    grid.CurrentCell = grid[e.ColumnIndex, e.RowIndex];
                }
                if (e.RowIndex >= 0 && collapsed)
                {
                    collapsed = false;
                    SyncLater();
                }
            };
            grid.CellMouseClick += (s, e) => { if (e.RowIndex >= 0) OnCellClick(e); };
            grid.CellFormatting += OnCellFormatting;
            grid.CellPainting += OnCellPainting;
        }

        public event CellValueChangedEventHandler CellValueChanged;
        public event RowClickEventHandler RowClick;
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        /// <summary>Raised when a lookup cell editor opens; ActiveEditor is then that LookUpEdit.</summary>
        public event EventHandler ShownEditor;

        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        public List<GridFormatRule> FormatRules { get; } = new List<GridFormatRule>();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public DrawFocusRectStyle FocusRectStyle { get; set; }

        /// <summary>Most height of the detail tabs (at most half the view).</summary>
        public int DetailHeight { get; set; } = 200;

        public override int FocusedRowHandle => grid.CurrentCell?.RowIndex ?? int.MinValue;
        public override GridColumn FocusedColumn => Column(grid.CurrentCell?.ColumnIndex ?? -1);
        public override Control ActiveEditor => (Control)editor ?? grid.EditingControl;

        List<GridLevelNode> Nodes => (GridControl?.MainView == this ? GridControl.LevelTree : GridControl?.LevelTree.Find(this))?.Nodes;

        /// <summary>The row whose details are shown, or -1.</summary>
        int Expanded => collapsed || !(Nodes?.Count > 0) ? -1 : GetDataSourceRowIndex(FocusedRowHandle);

        public int GetFocusedDataSourceRowIndex() => GetDataSourceRowIndex(FocusedRowHandle);
        /// <summary>
        /// A row handle here is just the DataGridView row index. In DevExpress, handles stop
        /// matching data source indexes once rows are sorted or grouped, and group rows get
        /// negative handles.
        /// </summary>
        public override int GetDataSourceRowIndex(int rowHandle) => rowHandle >= 0 && rowHandle < grid.RowCount ? rowHandle : -1;
        public override object GetFocusedRowCellValue(string fieldName) => Dx.Member(Row(FocusedRowHandle), fieldName);

        public override void RefreshData()
        {
            (grid.DataSource as BindingSource)?.ResetBindings(false);
            Sync();
        }

        /// <summary>Repaints a row with its current values, and its shown details (drawn as part of the row).</summary>
        public void RefreshRow(int rowHandle)
        {
            if (GetDataSourceRowIndex(rowHandle) >= 0)
            {
                grid.InvalidateRow(rowHandle);
                if (rowHandle == Expanded)
                {
                    Nodes.ForEach(n => ((GridView)n.LevelTemplate).grid.Invalidate());
                }
            }
        }

        public void CollapseAllDetails()
        {
            collapsed = true;
            Sync();
        }

        /// <summary>The detail view of a relation of a row while that row's details are shown, else null.</summary>
        public BaseView GetDetailView(int rowHandle, int relationIndex)
        {
            var nodes = Nodes;
            return rowHandle >= 0 && rowHandle == Expanded && relationIndex >= 0 && relationIndex < nodes.Count ? nodes[relationIndex].LevelTemplate : null;
        }

        /// <summary>The detail view on the selected tab of a row whose details are shown.</summary>
        public BaseView GetVisibleDetailView(int rowHandle) => GetDetailView(rowHandle, details?.SelectedIndex ?? -1);

        public int GetRelationIndex(int rowHandle, string relationName) => Nodes?.FindIndex(n => n.RelationName == relationName) ?? -1;

        /// <summary>Binds the view to a BindingSource, or to a list through its own BindingSource.</summary>
        internal void SetSource(object source)
        {
            var bs = source as BindingSource ?? own;
            if (bs == own && own.DataSource != source)
            {
                // through no list, so that a shorter list starts on its first row, not on the old list's position
                own.DataSource = null;
                own.DataSource = source;
            }
            if (grid.DataSource != bs)
            {
                grid.DataSource = bs;
            }
            Build();
            Sync();
        }

        object Row(int rowHandle) => grid.DataSource is BindingSource bs && rowHandle >= 0 && rowHandle < bs.Count ? bs[rowHandle] : null;

        GridColumn Column(int index) => index >= 0 && index < grid.Columns.Count ? grid.Columns[index].Tag as GridColumn : null;

        void SetFocusedView()
        {
            if (GridControl != null)
            {
                GridControl.FocusedView = this;
            }
        }

        /// <summary>Makes the grid's columns from Columns once the grid and its row type exist.</summary>
        void Build()
        {
            // Columns are made only once, on the first bind after the handle exists, so columns
            // added or changed later never show. DevExpress applies column changes to the view at
            // once.
            if (built || !grid.IsHandleCreated || (grid.DataSource as BindingSource)?.DataSource == null)
            {
                return;
            }
            built = true;
            var props = ListBindingHelper.GetListItemProperties(grid.DataSource);
            foreach (var c in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                var type = c.FieldName == null ? null : props.Find(c.FieldName, false)?.PropertyType;
                var col = c.ColumnEdit == null && (type == typeof(bool) || type == typeof(bool?)) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                col.DataPropertyName = c.FieldName;
                col.Tag = c;
                col.HeaderText = string.IsNullOrEmpty(c.Caption) ? Regex.Replace(c.FieldName ?? "", "(?<=[a-z0-9])(?=[A-Z])|_", " ") : c.Caption;
                col.ToolTipText = c.ToolTip;
                col.FillWeight = Math.Max(1, c.Width);
                col.MinimumWidth = Math.Max(2, c.MinWidth);
                // Clicking a header never sorts here, whereas DevExpress lets users sort by a
                // column unless that is turned off.
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                // Any column with a ColumnEdit is read-only as a text cell: lookups change only
                // through OpenEditor, and button editors react only to their buttons. In
                // DevExpress a button editor's text can be typed into unless its TextEditStyle
                // forbids it.
                col.ReadOnly = !c.OptionsColumn.AllowEdit || c.ColumnEdit != null;
                grid.Columns.Add(col);
                if (c.ColumnEdit is RepositoryItemLookUpEditBase lookup)
                {
                    lookup.Changed += grid.Invalidate;
                }
            }
            if (OptionsFind.AlwaysVisible)
            {
                // Typing here moves focus to the first matching row and leaves the other rows
                // shown, whereas the DevExpress find panel filters out rows that do not match.
                var find = new TextBox { Dock = DockStyle.Top };
                find.TextChanged += (s, e) => Find(find.Text);
                Host.Controls.Add(find);
            }
        }

        /// <summary>Focuses the first row whose shown text contains the find text.</summary>
        void Find(string text)
        {
            var row = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r =>
                text.Length > 0 && r.Cells.Cast<DataGridViewCell>().Any(c => Convert.ToString(c.FormattedValue).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0));
            if (row != null)
            {
                grid.CurrentCell = row.Cells[0];
            }
        }

        /// <summary>Shows the focused row's relations in the detail views, or hides them.</summary>
        void Sync()
        {
            var nodes = Nodes;
            if (!(nodes?.Count > 0))
            {
                return;
            }
            if (details == null)
            {
                // All detail views sit in one tab control under the whole grid, and each level
                // template is a single shared view, so only one master row's details exist at a
                // time. DevExpress opens details inline beneath the master row itself.
                details = new TabControl { Dock = DockStyle.Bottom, Height = Math.Min(DetailHeight, Host.Height / 2) };
                foreach (var n in nodes)
                {
                    var page = new TabPage(n.RelationName);
                    page.Controls.Add(((GridView)n.LevelTemplate).Host);
                    details.TabPages.Add(page);
                }
                Host.Controls.Add(splitter = new Splitter { Dock = DockStyle.Bottom });
                Host.Controls.Add(details);
                Host.Resize += (s, e) => details.Height = Math.Min(DetailHeight, Host.Height / 2);
            }
            int h = Expanded;
            details.Visible = splitter.Visible = h >= 0;
            foreach (var n in nodes)
            {
                ((GridView)n.LevelTemplate).SetSource(h < 0 ? null : AsList(Dx.Member(Row(h), n.RelationName)));
            }
        }

        /// <summary>Syncs the details once the grid has finished moving its current row.</summary>
        void SyncLater()
        {
            if (grid.IsHandleCreated)
            {
                grid.BeginInvoke(new Action(Sync));
            }
            else
            {
                Sync();
            }
        }

        static object AsList(object v)
        {
            if (v == null || v is IList)
            {
                return v;
            }
            var a = Array.CreateInstance(v.GetType(), 1);
            a.SetValue(v, 0);
            return a;
        }

        void OnCellClick(DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ShowMenu();
                return;
            }
            RowClick?.Invoke(this, new RowClickEventArgs(e.RowIndex));
            var c = Column(e.ColumnIndex);
            if (c?.ColumnEdit is RepositoryItemLookUpEditBase lookup && lookup.ShowDropDown != ShowDropDown.Never)
            {
                if (c.OptionsColumn.AllowEdit)
                {
                    OpenEditor(lookup, c, e.RowIndex, e.ColumnIndex);
                }
            }
            else if (c?.ColumnEdit is RepositoryItemButtonEdit edit)
            {
                var size = grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Size;
                var hit = ButtonBounds(edit, c, new Rectangle(Point.Empty, size), grid.Font).FirstOrDefault(b => b.Bounds.Contains(e.Location)).Button;
                if (hit != null)
                {
                    edit.OnButtonClick(this, hit);
                }
            }
        }

        /// <summary>Lays buttons out from the right; they share the cell when it shows no text.</summary>
        static IEnumerable<(EditorButton Button, Rectangle Bounds)> ButtonBounds(RepositoryItemButtonEdit edit, GridColumn c, Rectangle cell, Font font)
        {
            var buttons = edit.Buttons.Where(b => b.Visible).ToList();
            bool fill = edit.TextEditStyle == TextEditStyles.HideTextEditor || string.IsNullOrEmpty(c.FieldName);
            int x = cell.Right;
            for (int i = buttons.Count - 1; i >= 0; i--)
            {
                int w = fill ? cell.Width / buttons.Count : Math.Max(20, TextRenderer.MeasureText(buttons[i].Text, font).Width + 8);
                x -= w;
                yield return (buttons[i], new Rectangle(x, cell.Y, w, cell.Height));
            }
        }

        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var c = Column(e.ColumnIndex);
            if (c == null || e.RowIndex < 0)
            {
                return;
            }
            foreach (var r in FormatRules.Where(r => r.Column == c && r.Rule != null && r.Rule.Matches(e.Value)))
            {
                // Only BackColor is taken from the rule's appearance; its other appearance
                // settings have no effect in this stub.
                e.CellStyle.BackColor = r.Rule.Appearance.BackColor;
            }
            if (c.ColumnEdit is RepositoryItemLookUpEditBase lookup)
            {
                e.Value = lookup.Display(e.Value);
                e.FormattingApplied = true;
            }
        }

        /// <summary>Draws button editor cells: their text, then their buttons.</summary>
        void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            var c = e.RowIndex >= 0 ? Column(e.ColumnIndex) : null;
            if (!(c?.ColumnEdit is RepositoryItemButtonEdit edit))
            {
                return;
            }
            e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
            int left = e.CellBounds.Right;
            foreach (var (b, r) in ButtonBounds(edit, c, e.CellBounds, e.CellStyle.Font))
            {
                var box = Rectangle.Inflate(r, -2, -2);
                ControlPaint.DrawButton(e.Graphics, box, ButtonState.Normal);
                TextRenderer.DrawText(e.Graphics, b.Text, e.CellStyle.Font, box, SystemColors.ControlText);
                left = r.Left;
            }
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            var text = new Rectangle(e.CellBounds.X + 2, e.CellBounds.Y, left - e.CellBounds.X - 2, e.CellBounds.Height);
            TextRenderer.DrawText(e.Graphics, Convert.ToString(e.FormattedValue), e.CellStyle.Font, text, selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            e.Handled = true;
        }

        /// <summary>Opens a LookUpEdit over a cell; a chosen value is written to the row.</summary>
        void OpenEditor(RepositoryItemLookUpEditBase lookup, GridColumn c, int row, int col)
        {
            var item = Row(row);
            var ed = new LookUpEdit { Bounds = grid.GetCellDisplayRectangle(col, row, false) };
            ed.Properties.Assign(lookup);
            ed.EditValue = Dx.Member(item, c.FieldName);
            grid.Controls.Add(ed);
            ed.Focus();
            editor = ed;
            // ShownEditor is raised only when a lookup cell opens, while text and check box cells
            // are edited by the DataGridView without it. DevExpress raises it for every cell
            // editor.
            ShownEditor?.Invoke(this, EventArgs.Empty);
            ed.EditValueChanged += (s, e) =>
            {
                Dx.SetMember(item, c.FieldName, ed.EditValue);
                grid.InvalidateRow(row);
                CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(row, c, ed.EditValue));
            };
            EventHandler close = (s, e) => grid.BeginInvoke(new Action(() =>
            {
                if (editor == ed)
                {
                    editor = null;
                    grid.Controls.Remove(ed);
                    ed.Dispose();
                }
            }));
            ed.DropDownClosed += close;
            ed.Leave += close;
            ed.DroppedDown = true;
        }

        void ShowMenu()
        {
            // The event comes only from right clicks on data cells, so MenuType is always Row.
            // DevExpress also raises it for column headers and other parts of the view, with other
            // menu types.
            var args = new PopupMenuShowingEventArgs();
            PopupMenuShowing?.Invoke(this, args);
            var menu = new ContextMenuStrip();
            foreach (var item in args.Menu.Items)
            {
                if (item.BeginGroup && menu.Items.Count > 0)
                {
                    menu.Items.Add(new ToolStripSeparator());
                }
                menu.Items.Add(item.Caption, null, (s, e) => item.OnClick());
            }
            if (menu.Items.Count > 0)
            {
                menu.Show(Cursor.Position);
            }
        }
    }
}
