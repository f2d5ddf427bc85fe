// Stands in for the DevExpress WinForms suite: forms, message box, buttons, panels, layout, tabs, progress panel and tiles.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.ButtonPanel;

namespace DevExpress.XtraEditors
{
    /// <summary>A form with the suite's icon options.</summary>
    public class XtraForm : Form
    {
        public XtraForm() { IconOptions = new FormIconOptions(this); }

        public FormIconOptions IconOptions { get; }
    }

    /// <summary>The icon of a form.</summary>
    public class FormIconOptions
    {
        readonly Form form;

        internal FormIconOptions(Form form) { this.form = form; }

        public Icon Icon { get => form.Icon; set => form.Icon = value; }
    }

    /// <summary>Message boxes.</summary>
    public static class XtraMessageBox
    {
        /// <summary>
        /// These overloads show the standard Windows Forms message box, not the skinned DevExpress
        /// dialog.
        /// </summary>
        public static DialogResult Show(string text) => MessageBox.Show(text);

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(text, caption, buttons);

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) =>
            MessageBox.Show(text, caption, buttons, icon);
    }

    /// <summary>A push button whose Appearance sets its colour and font.</summary>
    public class SimpleButton : Button
    {
        public SimpleButton() { Appearance.Changed += () => Appearance.Apply(this); }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class LabelControl : Label { }

    public class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A captioned group box; its header buttons are kept as values.</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        /// <summary>
        /// Header buttons are only kept in this list and are never drawn or clickable, unlike
        /// DevExpress, which shows them in the group's caption bar.
        /// </summary>
        public List<IBaseButton> CustomHeaderButtons { get; } = new List<IBaseButton>();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public enum TileItemSize { Wide }

    public delegate void TileItemClickEventHandler(object sender, TileItemEventArgs e);

    public class TileItemEventArgs : EventArgs { }

    /// <summary>Normal, hovered and pressed appearances of a tile.</summary>
    public class TileItemAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
    }

    /// <summary>Shows tiles of its groups in rows that wrap.</summary>
    public class TileControl : FlowLayoutPanel
    {
        public TileControl()
        {
            AutoScroll = true;
            Padding = new Padding(8);
            Groups = new TileGroupCollection(this);
            AppearanceItem.Normal.Changed += () => Font = AppearanceItem.Normal.Font;
        }

        public TileGroupCollection Groups { get; }
        public TileItemAppearances AppearanceItem { get; } = new TileItemAppearances();
        /// <summary>
        /// AllowDrag, AllowDragTilesBetweenGroups, MaxId and Orientation are only stored. Tiles
        /// can't be dragged and always flow in wrapping rows, whereas DevExpress lets users drag
        /// tiles when AllowDrag is set and lays tiles out by Orientation.
        /// </summary>
        public bool AllowDrag { get; set; }
        public bool AllowDragTilesBetweenGroups { get; set; }
        public int MaxId { get; set; }
        public Orientation Orientation { get; set; }
    }

    /// <summary>Groups of a tile control; adding one shows its tiles.</summary>
    public class TileGroupCollection : Collection<TileGroup>
    {
        readonly TileControl owner;

        internal TileGroupCollection(TileControl owner) { this.owner = owner; }

        protected override void InsertItem(int index, TileGroup item)
        {
            base.InsertItem(index, item);
            item.Owner = owner;
            owner.Controls.AddRange(item.Items.ToArray());
        }
    }

    /// <summary>A group of tiles.</summary>
    public class TileGroup
    {
        public TileGroup() { Items = new TileItemCollection(this); }

        internal TileControl Owner { get; set; }
        public string Name { get; set; }
        public TileItemCollection Items { get; }
    }

    /// <summary>Tiles of a group; an added tile is shown on the group's control.</summary>
    public class TileItemCollection : Collection<TileItem>
    {
        readonly TileGroup group;

        internal TileItemCollection(TileGroup group) { this.group = group; }

        protected override void InsertItem(int index, TileItem item)
        {
            base.InsertItem(index, item);
            group.Owner?.Controls.Add(item);
        }
    }

    /// <summary>A tile: a flat button showing its elements' text that raises ItemClick.</summary>
    public class TileItem : Button
    {
        static readonly Color Fill = Color.FromArgb(0, 114, 198);

        public TileItem()
        {
            Elements = new TileItemElementCollection(this);
            FlatStyle = FlatStyle.Flat;
            BackColor = Fill;
            ForeColor = Color.White;
            Margin = new Padding(4);
            Size = new Size(248, 120);
        }

        public event TileItemClickEventHandler ItemClick;

        public TileItemElementCollection Elements { get; }
        public int Id { get; set; }
        /// <summary>
        /// ItemSize is only stored, and every tile keeps the fixed size set in the constructor,
        /// unlike DevExpress, where this property sets the tile's size.
        /// </summary>
        public TileItemSize ItemSize { get; set; }

        internal void Sync()
        {
            Text = string.Join(Environment.NewLine, Elements.Select(e => e.Text));
            var font = Elements.Select(e => e.Appearance.Normal.Font).FirstOrDefault(f => f != null);
            if (font != null)
            {
                Font = font;
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            BackColor = Enabled ? Fill : Color.Gray;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ItemClick?.Invoke(this, new TileItemEventArgs());
        }
    }

    /// <summary>Elements of a tile.</summary>
    public class TileItemElementCollection : Collection<TileItemElement>
    {
        readonly TileItem tile;

        internal TileItemElementCollection(TileItem tile) { this.tile = tile; }

        protected override void InsertItem(int index, TileItemElement item)
        {
            base.InsertItem(index, item);
            item.Owner = tile;
            tile.Sync();
        }
    }

    /// <summary>A text shown on a tile.</summary>
    public class TileItemElement
    {
        string text;

        public TileItemElement() { Appearance.Normal.Changed += () => Owner?.Sync(); }

        internal TileItem Owner { get; set; }
        public TileItemAppearances Appearance { get; } = new TileItemAppearances();
        public string Text { get => text; set { text = value; Owner?.Sync(); } }
    }
}

namespace DevExpress.XtraEditors.ButtonPanel
{
    public interface IBaseButton { }
}

namespace DevExpress.XtraBars.Docking2010
{
    public enum ButtonStyle { CheckButton }
}

namespace DevExpress.XtraEditors.ButtonsPanelControl
{
    public class ButtonImageOptions { }

    /// <summary>A group box header button; its caption is kept.</summary>
    public class GroupBoxButton : IBaseButton
    {
        public GroupBoxButton(string caption, bool useCaption, ButtonImageOptions imageOptions, XtraBars.Docking2010.ButtonStyle style, string toolTip,
            int width, bool enabled, object superTip, bool visible, bool useImage, bool isChecked, object tag, int groupIndex)
        {
            // Only the caption is kept. The image, style, tooltip, width, enabled, visible,
            // checked, tag and group arguments are ignored, though DevExpress uses them to draw
            // and drive the button.
            Caption = caption;
        }

        public string Caption { get; set; }
    }
}

namespace DevExpress.Utils.Layout
{
    public enum StackPanelLayoutDirection { LeftToRight, TopDown }

    /// <summary>Stacks its controls left to right or top down.</summary>
    public class StackPanel : FlowLayoutPanel, ISupportInitialize
    {
        public StackPanel() { WrapContents = false; }

        public StackPanelLayoutDirection LayoutDirection
        {
            get => FlowDirection == FlowDirection.TopDown ? StackPanelLayoutDirection.TopDown : StackPanelLayoutDirection.LeftToRight;
            set => FlowDirection = value == StackPanelLayoutDirection.TopDown ? FlowDirection.TopDown : FlowDirection.LeftToRight;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Sizing of a table row or column (same order as SizeType).</summary>
    public enum TablePanelEntityStyle { AutoSize, Absolute, Relative }

    public class TablePanelColumn
    {
        public TablePanelColumn(TablePanelEntityStyle style, float width) { Style = style; Width = width; }
        public TablePanelEntityStyle Style { get; set; }
        public float Width { get; set; }
    }

    public class TablePanelRow
    {
        public TablePanelRow(TablePanelEntityStyle style, float height) { Style = style; Height = height; }
        public TablePanelEntityStyle Style { get; set; }
        public float Height { get; set; }
    }

    /// <summary>Rows or columns of a table panel; AddRange lays the table out again.</summary>
    public class TablePanelEntities<T> : List<T>
    {
        internal Action Changed;

        public new void AddRange(IEnumerable<T> items)
        {
            base.AddRange(items);
            Changed();
        }
    }

    /// <summary>A table layout whose Columns and Rows set its column and row styles.</summary>
    public class TablePanel : TableLayoutPanel, ISupportInitialize
    {
        public TablePanel()
        {
            Columns.Changed = () =>
            {
                ColumnStyles.Clear();
                Columns.ForEach(c => ColumnStyles.Add(new ColumnStyle((SizeType)c.Style, c.Width)));
                ColumnCount = Columns.Count;
            };
            Rows.Changed = () =>
            {
                RowStyles.Clear();
                Rows.ForEach(r => RowStyles.Add(new RowStyle((SizeType)r.Style, r.Height)));
                RowCount = Rows.Count;
            };
        }

        public TablePanelEntities<TablePanelColumn> Columns { get; } = new TablePanelEntities<TablePanelColumn>();
        public TablePanelEntities<TablePanelRow> Rows { get; } = new TablePanelEntities<TablePanelRow>();
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public XtraTabPage SelectedTabPage { get => SelectedTab as XtraTabPage; set => SelectedTab = value; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XtraTabPage : TabPage { }
}

namespace DevExpress.XtraWaitForm
{
    /// <summary>A running progress bar with a caption and a description.</summary>
    public class ProgressPanel : Panel
    {
        readonly Label caption = new Label { Dock = DockStyle.Top, Height = 18, Text = "Please Wait" };
        readonly Label description = new Label { Dock = DockStyle.Top, Height = 18, Text = "Loading ..." };

        public ProgressPanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            caption.Font = new Font(caption.Font, FontStyle.Bold);
            Controls.Add(description);
            Controls.Add(caption);
            // A marquee progress bar takes the place of the animated wait indicator that
            // DevExpress draws.
            Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, Dock = DockStyle.Left, Width = 40 });
            Appearance.Changed += () => Appearance.Apply(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string Caption { get => caption.Text; set => caption.Text = value; }
        public string Description { get => description.Text; set => description.Text = value; }
    }
}
