using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ButtonsPanelControl;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RT_CoreUi.Controls
{
    /// <summary>
    /// A captioned group panel. A "[Close]" header button opens and closes it: closed, only its caption shows.
    /// </summary>
    public class RtGroupPanel : GroupControl
    {
        private Label _openClose;
        private int _openHeight;

        /// <summary>
        /// Adds the open/close header button; open, the panel is <paramref name="openHeight"/> tall.
        /// </summary>
        public void EnableOpenClose(int openHeight)
        {
            _openHeight = openHeight;
            if (_openClose != null)
            {
                return;
            }
            _openClose = new Label { Text = "-", Size = new Size(18, 16), TextAlign = ContentAlignment.MiddleCenter, BorderStyle = BorderStyle.FixedSingle, Cursor = Cursors.Hand };
            _openClose.Location = new Point(Width - _openClose.Width - 4, 0);
            _openClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _openClose.Click += OpenClose_Click;
            Controls.Add(_openClose);
            _openClose.BringToFront();
        }

        /// <summary>
        /// Closes an open panel to its caption, or opens a closed one.
        /// </summary>
        private void OpenClose_Click(object sender, EventArgs e)
        {
            bool close = _openClose.Text == "-";
            Height = close ? Font.Height + 8 : _openHeight;
            _openClose.Text = close ? "+" : "-";
        }

        /// <summary>
        /// Adds the open/close button when the designer set a "[Close]" header button.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (CustomHeaderButtons.OfType<GroupBoxButton>().Any(a => a.Caption == "[Close]"))
            {
                EnableOpenClose(Height);
            }
        }
    }
}
