namespace RT_WebModule.Prompts
{
    partial class ApiStatsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bsStats = new System.Windows.Forms.BindingSource(this.components);
            this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            this.btnRefresh = new RT_CoreUi.Controls.SimpleButton_Primary(this.components);
            this.btnClose = new RT_CoreUi.Controls.SimpleButton_Danger(this.components);
            this.gcStats = new DevExpress.XtraGrid.GridControl();
            this.gvStats = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDisplay = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bsStats)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).BeginInit();
            this.stackPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcStats)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStats)).BeginInit();
            this.SuspendLayout();
            // 
            // bsStats
            // 
            this.bsStats.DataSource = typeof(EntityServices.ViewModels.GeneralLookupViewModel);
            // 
            // stackPanel1
            // 
            this.stackPanel1.Controls.Add(this.btnRefresh);
            this.stackPanel1.Controls.Add(this.btnClose);
            this.stackPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stackPanel1.Location = new System.Drawing.Point(656, 0);
            this.stackPanel1.Name = "stackPanel1";
            this.stackPanel1.Size = new System.Drawing.Size(150, 346);
            this.stackPanel1.TabIndex = 0;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnRefresh.Appearance.Options.UseBackColor = true;
            this.btnRefresh.Location = new System.Drawing.Point(5, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(140, 25);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnClose
            // 
            this.btnClose.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            this.btnClose.Appearance.Options.UseBackColor = true;
            this.btnClose.Location = new System.Drawing.Point(5, 34);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(140, 25);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // gcStats
            // 
            this.gcStats.DataSource = this.bsStats;
            this.gcStats.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcStats.Location = new System.Drawing.Point(0, 0);
            this.gcStats.MainView = this.gvStats;
            this.gcStats.Name = "gcStats";
            this.gcStats.Size = new System.Drawing.Size(656, 346);
            this.gcStats.TabIndex = 1;
            this.gcStats.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStats});
            // 
            // gvStats
            // 
            this.gvStats.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDisplay});
            this.gvStats.GridControl = this.gcStats;
            this.gvStats.Name = "gvStats";
            // 
            // colDisplay
            // 
            this.colDisplay.Caption = "Stat";
            this.colDisplay.FieldName = "Display";
            this.colDisplay.Name = "colDisplay";
            this.colDisplay.OptionsColumn.AllowEdit = false;
            this.colDisplay.Visible = true;
            this.colDisplay.VisibleIndex = 0;
            // 
            // ApiStatsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(806, 346);
            this.Controls.Add(this.gcStats);
            this.Controls.Add(this.stackPanel1);
            this.MinimumSize = new System.Drawing.Size(808, 378);
            this.Name = "ApiStatsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "API Stats";
            this.Load += new System.EventHandler(this.ApiStatsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bsStats)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).EndInit();
            this.stackPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcStats)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStats)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
