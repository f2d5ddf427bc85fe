using DevExpress.XtraEditors;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Utilities;
using RT_CoreUi.Controls;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RT_CoreUi.Forms
{
    /// <summary>
    /// Asks for an employee's user name and password and closes with OK only when that employee holds the permission.
    /// </summary>
    public class SecurityOverridePrompt : XtraForm
    {
        /// <summary>The permission that only the rtadmin user passes.</summary>
        private const string RtAdminOnly = "must be rtadmin";

        private readonly PersistenceManager _pm;
        private readonly long _companyCode;
        private readonly string _appPermission;
        private readonly ILoggingService _logger;
        private readonly string _loggingLevel;
        private readonly TextBox _userName = new TextBox { Dock = DockStyle.Fill };
        private readonly TextBox _password = new TextBox { Dock = DockStyle.Fill, UseSystemPasswordChar = true };
        private readonly Label _message = new Label { Dock = DockStyle.Fill, ForeColor = Color.Firebrick };
        private readonly SimpleButton_Success _accept = new SimpleButton_Success(null) { Text = "OK", Dock = DockStyle.Fill };
        private readonly SimpleButton_Danger _cancel = new SimpleButton_Danger(null) { Text = "Cancel", Dock = DockStyle.Fill, DialogResult = DialogResult.Cancel };

        /// <summary>
        /// A prompt for <paramref name="appPermission"/> among the employees of company <paramref name="companyCode"/>.
        /// </summary>
        /// <remarks><paramref name="invGroupId"/> and <paramref name="reserved"/> are not used here.</remarks>
        public SecurityOverridePrompt(PersistenceManager pm, long companyCode, long invGroupId, string appPermission, bool reserved,
            ILoggingService logger, string loggingLevel)
        {
            _pm = pm;
            _companyCode = companyCode;
            _appPermission = appPermission;
            _logger = logger;
            _loggingLevel = loggingLevel;
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 4, Padding = new Padding(8) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            table.Controls.Add(new Label { Text = "User Name", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft }, 0, 0);
            table.Controls.Add(_userName, 1, 0);
            table.Controls.Add(new Label { Text = "Password", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft }, 0, 1);
            table.Controls.Add(_password, 1, 1);
            table.Controls.Add(_message, 0, 2);
            table.SetColumnSpan(_message, 2);
            table.Controls.Add(_accept, 0, 3);
            table.Controls.Add(_cancel, 1, 3);
            Controls.Add(table);
            ClientSize = new Size(320, 125);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = _accept;
            CancelButton = _cancel;
            _accept.Click += Accept_Click;
        }

        /// <summary>
        /// Sets the title.
        /// </summary>
        public void SetTitle(string title)
        {
            Text = title;
        }

        /// <summary>
        /// Sets the accept button's text.
        /// </summary>
        public void SetAcceptText(string text)
        {
            _accept.Text = text;
        }

        /// <summary>
        /// Checks the credentials: null when the active employee with this user name and password holds the permission
        /// through their security group (rtadmin alone for "must be rtadmin"), else the reason.
        /// </summary>
        public string CheckCredentials(string userName, string password)
        {
            var query = new RdbQuery(typeof(Employee));
            query.AddClause(new EntityColumn(typeof(Employee), nameof(Employee.CompanyCode)), EntityQueryOp.EQ, _companyCode);
            query.AddClause(new EntityColumn(typeof(Employee), nameof(Employee.IsActive)), EntityQueryOp.EQ, true);
            var employee = _pm.GetEntities<Employee>(query, QueryStrategy.DataSourceThenCache)
                .FirstOrDefault(f => f.UserName.IsEqual(userName) && f.Password == password);
            if (employee == null)
            {
                return "The user name or password is not correct.";
            }
            bool allowed = _appPermission == RtAdminOnly
                ? employee.UserName.IsEqual("rtadmin")
                : EntityTools.GetEmployeePerms(_pm, QueryStrategy.DataSourceThenCache, employee.EmployeeId).Any(a => a.Display == _appPermission);
            return allowed ? null : "This user does not have access to this function.";
        }

        /// <summary>
        /// Closes with OK when the credentials pass; otherwise says why and stays open.
        /// </summary>
        private void Accept_Click(object sender, EventArgs e)
        {
            try
            {
                string reason = CheckCredentials(_userName.Text, _password.Text);
                if (reason == null)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    _message.Text = reason;
                    _password.SelectAll();
                    _password.Focus();
                }
            }
            catch (Exception ex)
            {
                _message.Text = ex.Message;
                _logger.LogException(ex, _loggingLevel, null, null, _userName.Text, false, nameof(SecurityOverridePrompt), _appPermission, null, null);
            }
        }
    }
}
