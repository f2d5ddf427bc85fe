/*
 * Shows the current company's API statistics in a read-only grid whose one column is each item's
 * Display value. Loading the form simulates a Refresh click, so the grid fills once on open and
 * again on every Refresh; Close sets a Cancel result.
 */
using EntityServices.ViewModels;
using RT_CoreUi.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RT_WebModule.Prompts
{
    public partial class ApiStatsForm : DevExpress.XtraEditors.XtraForm
    {
        private System.Windows.Forms.BindingSource bsStats;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private SimpleButton_Primary btnRefresh;
        private SimpleButton_Danger btnClose;
        private DevExpress.XtraGrid.GridControl gcStats;
        private DevExpress.XtraGrid.Views.Grid.GridView gvStats;
        private DevExpress.XtraGrid.Columns.GridColumn colDisplay;
        List<GeneralLookupViewModel> _stats = new List<GeneralLookupViewModel>();

        public ApiStatsForm(Icon icon)
        {
            InitializeComponent();
            Text = "API Stats - " + GlobalPM.Instance.CompanyName;
            IconOptions.Icon = icon;
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Replaces the whole list and rebinds, so the grid shows only the latest results.
            _stats = GlobalPM.Instance.GetApiStats();
            this.bsStats.DataSource = _stats;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void ApiStatsForm_Load(object sender, EventArgs e)
        {
            // PerformClick raises Click, so loading and refreshing share one code path.
            btnRefresh.PerformClick();
        }
    }
}
