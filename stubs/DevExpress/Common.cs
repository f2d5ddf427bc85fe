// Stands in for the DevExpress WinForms suite: appearance objects, shared enums, the MVVM messenger.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>Colour and font of an element, applied to its control where WinForms has the same setting.</summary>
    public class AppearanceObject
    {
        Color back;
        Font font;
        internal event Action Changed;

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public Color BackColor { get => back; set { back = value; Changed?.Invoke(); } }
        public Font Font { get => font; set { font = value; Changed?.Invoke(); } }

        /// <summary>Copies the set colour (with a readable text colour) and font onto a control.</summary>
        internal void Apply(Control c)
        {
            if (!back.IsEmpty)
            {
                c.BackColor = back;
                c.ForeColor = back.A == 255 && back.GetBrightness() < 0.6 ? Color.White : SystemColors.ControlText;
            }
            if (font != null)
            {
                c.Font = font;
            }
        }
    }

    /// <summary>Which appearance settings are in use; kept as values.</summary>
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseFont { get; set; }
        public bool HighPriority { get; set; }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    /// <summary>A keyboard shortcut; kept as a value.</summary>
    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    public enum DefaultBoolean { Default, True, False }
    public enum HorzAlignment { Default }
    public enum FormatType { None }
    public enum ToolTipAnchor { Default }

    /// <summary>Shared helpers for reading bound rows.</summary>
    static class Dx
    {
        /// <summary>The rows of a data source (BindingSource, list or any sequence).</summary>
        internal static IEnumerable<object> Rows(object ds) =>
            ds is IListSource ls ? ls.GetList().Cast<object>() : ds is IEnumerable e && !(ds is string) ? e.Cast<object>() : Enumerable.Empty<object>();

        /// <summary>A row's property value by name; the row itself when the name is empty.</summary>
        internal static object Member(object row, string name) =>
            row == null || string.IsNullOrEmpty(name) ? row : TypeDescriptor.GetProperties(row)[name]?.GetValue(row);

        /// <summary>Writes a value to a row's property, converting it to the property's type.</summary>
        internal static void SetMember(object row, string name, object v)
        {
            var p = row == null ? null : TypeDescriptor.GetProperties(row)[name];
            if (p == null)
            {
                return;
            }
            var t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
            p.SetValue(row, v == null || t.IsInstanceOfType(v) ? v : Convert.ChangeType(v, t));
        }

        internal static bool Same(object a, object b) => Equals(a, b) || a != null && b != null && a.ToString() == b.ToString();
    }
}

namespace DevExpress.Utils.Extensions { static class Placeholder { } }
namespace DevExpress.XtraEditors.Filtering { static class Placeholder { } }
namespace DevExpress.XtraEditors.DXErrorProvider { static class Placeholder { } }
namespace DevExpress.XtraEditors.ViewInfo { static class Placeholder { } }
namespace DevExpress.XtraGrid.Views.Card.ViewInfo { static class Placeholder { } }

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>Skin colours.</summary>
    public static class DXSkinColors
    {
        /// <summary>Fill colours of the coloured buttons.</summary>
        public static class FillColors
        {
            public static Color Primary => Color.FromArgb(52, 122, 214);
            public static Color Success => Color.FromArgb(76, 160, 72);
            public static Color Danger => Color.FromArgb(214, 69, 65);
            public static Color Question => Color.FromArgb(0, 150, 170);
        }
    }
}

namespace DevExpress.Mvvm
{
    /// <summary>Delivers messages to the recipients registered for their type.</summary>
    public class Messenger
    {
        readonly List<(object Recipient, Type Type, Delegate Action, SynchronizationContext Context, int Thread)> subs =
            new List<(object, Type, Delegate, SynchronizationContext, int)>();

        /// <summary>The shared messenger.</summary>
        public static Messenger Default { get; } = new Messenger();

        /// <summary>Registers an action; it runs on the registering thread (when that thread has a UI context).</summary>
        public void Register<T>(object recipient, Action<T> action)
        {
            lock (subs)
            {
                subs.Add((recipient, typeof(T), action, SynchronizationContext.Current, Thread.CurrentThread.ManagedThreadId));
            }
        }

        public void Unregister<T>(object recipient, Action<T> action)
        {
            lock (subs)
            {
                subs.RemoveAll(s => s.Recipient == recipient && s.Type == typeof(T) && Equals(s.Action, action));
            }
        }

        /// <summary>Sends a message from any thread to the actions registered for its type.</summary>
        public void Send<T>(T message)
        {
            List<(object Recipient, Type Type, Delegate Action, SynchronizationContext Context, int Thread)> list;
            lock (subs)
            {
                list = subs.Where(s => s.Type == typeof(T)).ToList();
            }
            foreach (var s in list)
            {
                var a = (Action<T>)s.Action;
                if (s.Context != null && s.Thread != Thread.CurrentThread.ManagedThreadId)
                {
                    s.Context.Post(_ => { if (!(s.Recipient is Control c && c.IsDisposed)) a(message); }, null);
                }
                else if (!(s.Recipient is Control c && c.IsDisposed))
                {
                    a(message);
                }
            }
        }
    }
}
