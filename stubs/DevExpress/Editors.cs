// Stands in for the DevExpress WinForms suite: editors, repository items and the property grid, on plain WinForms controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Button kinds; a button made without one is an ellipsis.</summary>
    public enum ButtonPredefines { Ellipsis, Glyph, Delete, Combo }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ShowDropDown { SingleClick, Never }

    public class EditorButtonImageOptions { }

    /// <summary>A button of a button editor.</summary>
    public class EditorButton
    {
        public EditorButton() { }

        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        /// <summary>
        /// Only the kind, caption and visibility are kept; the width, enabled state, side,
        /// shortcut, appearances, tooltip and tag arguments are dropped, whereas DevExpress stores
        /// each of them on the button.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions imageOptions,
            KeyShortcut shortcut, SerializableAppearanceObject appearance, SerializableAppearanceObject appearanceHovered,
            SerializableAppearanceObject appearancePressed, SerializableAppearanceObject appearanceDisabled, string toolTip, object tag,
            object superTip, ToolTipAnchor toolTipAnchor) : this(kind)
        {
            Caption = caption;
            Visible = visible;
        }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;

        /// <summary>The text drawn on the button.</summary>
        internal string Text =>
            !string.IsNullOrEmpty(Caption) ? Caption : Kind == ButtonPredefines.Ellipsis ? "..." : Kind == ButtonPredefines.Delete ? "X" : Kind == ButtonPredefines.Combo ? "▼" : "";
    }

    /// <summary>A column of a lookup's list; kept as values.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }

        /// <summary>
        /// The width, format, visibility, alignment and sort arguments are dropped here, whereas
        /// DevExpress keeps them on the column info.
        /// </summary>
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible,
            HorzAlignment alignment, ColumnSortOrder sortOrder, DefaultBoolean allowSort) : this(fieldName, caption) { }

        public string FieldName { get; set; }
        public string Caption { get; set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Editor settings shared by an editor or a grid column.</summary>
    public class RepositoryItem : ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Settings of an editor with buttons.</summary>
    public class RepositoryItemButtonEdit : RepositoryItem
    {
        public event ButtonPressedEventHandler ButtonClick;

        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public TextEditStyles TextEditStyle { get; set; }

        internal void OnButtonClick(object sender, EditorButton button) => ButtonClick?.Invoke(sender, new ButtonPressedEventArgs(button));
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemButtonEdit CalendarTimeProperties { get; } = new RepositoryItemButtonEdit();
    }

    /// <summary>Settings of a lookup: rows of DataSource, their ValueMember stored and DisplayMember shown.</summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemButtonEdit
    {
        object source;
        string valueMember, displayMember;
        Dictionary<string, object> map;

        /// <summary>Raised when the list or its members change.</summary>
        internal event Action Changed;

        public object DataSource
        {
            get => source;
            set
            {
                if (source is IBindingList old)
                {
                    old.ListChanged -= OnListChanged;
                }
                source = value;
                if (value is IBindingList list)
                {
                    list.ListChanged += OnListChanged;
                }
                OnListChanged(null, null);
            }
        }

        public string ValueMember { get => valueMember; set { valueMember = value; OnListChanged(null, null); } }
        public string DisplayMember { get => displayMember; set { displayMember = value; OnListChanged(null, null); } }
        public string NullText { get; set; }
        public ShowDropDown ShowDropDown { get; set; }
        public Size PopupFormMinSize { get; set; }

        internal IEnumerable<object> Rows => Dx.Rows(source);

        /// <summary>The display text of a value, or NullText when no row has it.</summary>
        internal string Display(object value)
        {
            if (map == null)
            {
                map = new Dictionary<string, object>();
                foreach (var r in Rows)
                {
                    map[Convert.ToString(Dx.Member(r, valueMember))] = Dx.Member(r, displayMember);
                }
            }
            return value != null && map.TryGetValue(Convert.ToString(value), out var d) ? Convert.ToString(d) : NullText;
        }

        internal void Assign(RepositoryItemLookUpEditBase from)
        {
            DataSource = from.DataSource;
            ValueMember = from.ValueMember;
            DisplayMember = from.DisplayMember;
            NullText = from.NullText;
            PopupFormMinSize = from.PopupFormMinSize;
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            map = null;
            Changed?.Invoke();
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public List<LookUpColumnInfo> Columns { get; } = new List<LookUpColumnInfo>();
    }

    public class RepositoryItemSearchLookUpEdit : RepositoryItemLookUpEditBase
    {
        public GridView PopupView { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>A text box whose EditValue is its text.</summary>
    public class TextEdit : TextBox
    {
        public event EventHandler EditValueChanged;

        public RepositoryItem Properties { get; } = new RepositoryItem();
        /// <summary>
        /// EditValue here is always the text box's string: a number reads back as its text, and
        /// null reads back as an empty string. In DevExpress, EditValue keeps the object that was
        /// assigned, including null.
        /// </summary>
        public object EditValue { get => Text; set => Text = Convert.ToString(value); }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, e);
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
            MaxLength = int.MaxValue;
        }
    }

    /// <summary>A drop-down list of the rows of Properties.DataSource; EditValue is the chosen row's ValueMember.</summary>
    public class LookUpEdit : ComboBox
    {
        object value;
        bool filling;

        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties.Changed += Fill;
        }

        public event EventHandler EditValueChanged;

        public RepositoryItemLookUpEdit Properties { get; } = new RepositoryItemLookUpEdit();

        public object EditValue
        {
            get => value;
            set
            {
                if (Dx.Same(this.value, value))
                {
                    return;
                }
                this.value = value;
                SelectValue();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!filling && SelectedItem is Item item)
            {
                EditValue = item.Value;
            }
        }

        void Fill()
        {
            filling = true;
            Items.Clear();
            // The first entry stands for no value and shows NullText; choosing it sets EditValue
            // to null. The DevExpress lookup list shows only the data rows.
            Items.Add(new Item { Text = Properties.NullText ?? "" });
            foreach (var r in Properties.Rows)
            {
                Items.Add(new Item { Value = Dx.Member(r, Properties.ValueMember), Text = Convert.ToString(Dx.Member(r, Properties.DisplayMember)) });
            }
            DropDownWidth = Math.Max(Width, Properties.PopupFormMinSize.Width);
            SelectValue();
            filling = false;
        }

        void SelectValue() => SelectedIndex = Items.Cast<Item>().ToList().FindIndex(i => Dx.Same(i.Value, value));

        sealed class Item
        {
            public object Value;
            public string Text;
            public override string ToString() => Text;
        }
    }

    /// <summary>A date picker whose EditValue is null when its check box is cleared.</summary>
    public class DateEdit : DateTimePicker
    {
        object value;

        public DateEdit()
        {
            ShowCheckBox = true;
            Format = DateTimePickerFormat.Short;
        }

        public RepositoryItemDateEdit Properties { get; } = new RepositoryItemDateEdit();

        public object EditValue
        {
            get => value;
            set
            {
                Checked = value != null;
                if (value != null)
                {
                    Value = Convert.ToDateTime(value);
                }
                this.value = value;
            }
        }

        /// <summary>The date, or DateTime.MinValue when empty.</summary>
        public DateTime DateTime { get => value is DateTime d ? d : DateTime.MinValue; set => EditValue = value; }

        protected override void OnValueChanged(EventArgs e)
        {
            value = Checked ? (object)Value : null;
            base.OnValueChanged(e);
        }
    }

    public enum FormatCondition { None, Equal, Greater }

    /// <summary>Colours a cell whose value meets the condition against Value1.</summary>
    public class FormatConditionRuleValue
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormatCondition Condition { get; set; }
        public object Value1 { get; set; }

        internal bool Matches(object v)
        {
            if (v == null || Value1 == null)
            {
                return Condition == FormatCondition.Equal && v == Value1;
            }
            try
            {
                int c = ((IComparable)v).CompareTo(Convert.ChangeType(Value1, v.GetType()));
                return Condition == FormatCondition.Equal ? c == 0 : Condition == FormatCondition.Greater && c > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    /// <summary>A property grid row; hiding it removes its property from the grid.</summary>
    public class BaseRow
    {
        readonly PropertyGridControl grid;
        bool visible = true;

        internal BaseRow(PropertyGridControl grid, string fieldName) { this.grid = grid; FieldName = fieldName; }

        public string FieldName { get; }
        public bool Visible { get => visible; set { if (visible != value) { visible = value; grid.Rebind(); } } }
    }
}

namespace DevExpress.XtraVerticalGrid.Events
{
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(BaseRow row, object value) { Row = row; Value = value; }
        public BaseRow Row { get; }
        public object Value { get; }
    }
}

namespace DevExpress.XtraVerticalGrid
{
    public enum PropertySort { NoSort }

    public class PGridOptionsBehavior
    {
        public PropertySort PropertySort { get; set; }
    }

    public class PGridOptionsView
    {
        public DefaultBoolean AllowReadOnlyRowAppearance { get; set; }
    }

    /// <summary>A row per browsable property of SelectedObject (names, categories, converters from its attributes).</summary>
    public class PropertyGridControl : PropertyGrid, ISupportInitialize
    {
        readonly Dictionary<string, BaseRow> rows = new Dictionary<string, BaseRow>();
        object selected;

        public PropertyGridControl()
        {
            ToolbarVisible = false;
            PropertySort = System.Windows.Forms.PropertySort.Categorized;
        }

        public event CellValueChangedEventHandler CellValueChanged;

        public PGridOptionsBehavior OptionsBehavior { get; } = new PGridOptionsBehavior();
        public PGridOptionsView OptionsView { get; } = new PGridOptionsView();
        public new object SelectedObject { get => selected; set { selected = value; Rebind(); } }
        public BaseRow FocusedRow => GetRowByFieldName(SelectedGridItem?.PropertyDescriptor?.Name);

        /// <summary>The row of a property; rows are kept by name, so hiding one lasts across objects.</summary>
        public BaseRow GetRowByFieldName(string fieldName)
        {
            // Any name gets a row, even one the selected object lacks, and a null name shares the
            // row kept under the empty name. DevExpress returns null for a field that has no row.
            if (!rows.TryGetValue(fieldName ?? "", out var row))
            {
                rows[fieldName ?? ""] = row = new BaseRow(this, fieldName);
            }
            return row;
        }

        public PropertyDescriptor GetPropertyDescriptor(BaseRow row) => selected == null ? null : TypeDescriptor.GetProperties(selected)[row.FieldName];

        public void BeginInit() { }
        public void EndInit() { }

        internal void Rebind() => base.SelectedObject = selected == null ? null : new VisibleRows(this, selected);

        /// <summary>Mono's refresh re-reads the object's own properties; rebinding keeps hidden rows hidden.</summary>
        public override void Refresh()
        {
            Rebind();
            Invalidate(true);
        }

        protected override void OnPropertyValueChanged(PropertyValueChangedEventArgs e)
        {
            base.OnPropertyValueChanged(e);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(FocusedRow, e.ChangedItem?.Value));
        }

        /// <summary>The selected object's properties whose rows are visible.</summary>
        sealed class VisibleRows : CustomTypeDescriptor
        {
            readonly PropertyGridControl grid;
            readonly object target;

            public VisibleRows(PropertyGridControl grid, object target) : base(TypeDescriptor.GetProvider(target).GetTypeDescriptor(target))
            {
                this.grid = grid;
                this.target = target;
            }

            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes) =>
                new PropertyDescriptorCollection(base.GetProperties(attributes).Cast<PropertyDescriptor>().Where(p => grid.GetRowByFieldName(p.Name).Visible).ToArray());

            public override PropertyDescriptorCollection GetProperties() => GetProperties(null);

            public override object GetPropertyOwner(PropertyDescriptor pd) => target;
        }
    }
}
