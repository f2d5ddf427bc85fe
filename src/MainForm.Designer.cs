namespace RT_WebModule
{
    partial class MainForm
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
            DevExpress.XtraEditors.TileItemElement tileItemElement1 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement2 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement3 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement4 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement5 = new DevExpress.XtraEditors.TileItemElement();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.timerQtyUpdate = new System.Windows.Forms.Timer(this.components);
            this.bgwNewOrders = new System.ComponentModel.BackgroundWorker();
            this.timerOrders = new System.Windows.Forms.Timer(this.components);
            this.tileControl1 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup2 = new DevExpress.XtraEditors.TileGroup();
            this.tileViewIntegrations = new DevExpress.XtraEditors.TileItem();
            this.tileManageProducts = new DevExpress.XtraEditors.TileItem();
            this.tileManageWebOrders = new DevExpress.XtraEditors.TileItem();
            this.tileApiCallCount = new DevExpress.XtraEditors.TileItem();
            this.tileTestForm = new DevExpress.XtraEditors.TileItem();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerQtyUpdate
            // 
            this.timerQtyUpdate.Interval = 300000;
            this.timerQtyUpdate.Tick += new System.EventHandler(this.timerQtyUpdate_Tick);
            // 
            // bgwNewOrders
            // 
            this.bgwNewOrders.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwNewOrders_DoWork);
            this.bgwNewOrders.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwNewOrders_RunWorkerCompleted);
            // 
            // timerOrders
            // 
            this.timerOrders.Interval = 300000;
            this.timerOrders.Tick += new System.EventHandler(this.timerOrders_Tick);
            // 
            // tileControl1
            // 
            this.tileControl1.AllowDrag = false;
            this.tileControl1.AllowDragTilesBetweenGroups = false;
            this.tileControl1.AllowDrop = true;
            this.tileControl1.AppearanceItem.Hovered.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.tileControl1.AppearanceItem.Hovered.Options.UseFont = true;
            this.tileControl1.AppearanceItem.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.tileControl1.AppearanceItem.Normal.Options.UseFont = true;
            this.tileControl1.AppearanceItem.Pressed.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.tileControl1.AppearanceItem.Pressed.Options.UseFont = true;
            this.tileControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tileControl1.Groups.Add(this.tileGroup2);
            this.tileControl1.Location = new System.Drawing.Point(0, 0);
            this.tileControl1.MaxId = 6;
            this.tileControl1.Name = "tileControl1";
            this.tileControl1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tileControl1.Size = new System.Drawing.Size(818, 289);
            this.tileControl1.TabIndex = 6;
            this.tileControl1.Text = "tileControl1";
            // 
            // tileGroup2
            // 
            this.tileGroup2.Items.Add(this.tileViewIntegrations);
            this.tileGroup2.Items.Add(this.tileManageProducts);
            this.tileGroup2.Items.Add(this.tileManageWebOrders);
            this.tileGroup2.Items.Add(this.tileApiCallCount);
            this.tileGroup2.Items.Add(this.tileTestForm);
            this.tileGroup2.Name = "tileGroup2";
            // 
            // tileViewIntegrations
            // 
            tileItemElement1.Appearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement1.Appearance.Hovered.Options.UseFont = true;
            tileItemElement1.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement1.Appearance.Normal.Options.UseFont = true;
            tileItemElement1.Appearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement1.Appearance.Pressed.Options.UseFont = true;
            tileItemElement1.Text = "View Integrations";
            this.tileViewIntegrations.Elements.Add(tileItemElement1);
            this.tileViewIntegrations.Id = 0;
            this.tileViewIntegrations.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileViewIntegrations.Name = "tileViewIntegrations";
            this.tileViewIntegrations.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileViewIntegrations_ItemClick);
            // 
            // tileManageProducts
            // 
            tileItemElement2.Appearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement2.Appearance.Hovered.Options.UseFont = true;
            tileItemElement2.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement2.Appearance.Normal.Options.UseFont = true;
            tileItemElement2.Appearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement2.Appearance.Pressed.Options.UseFont = true;
            tileItemElement2.Text = "Manage Products";
            this.tileManageProducts.Elements.Add(tileItemElement2);
            this.tileManageProducts.Id = 1;
            this.tileManageProducts.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileManageProducts.Name = "tileManageProducts";
            this.tileManageProducts.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileManageProducts_ItemClick);
            // 
            // tileManageWebOrders
            // 
            tileItemElement3.Appearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement3.Appearance.Hovered.Options.UseFont = true;
            tileItemElement3.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement3.Appearance.Normal.Options.UseFont = true;
            tileItemElement3.Appearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement3.Appearance.Pressed.Options.UseFont = true;
            tileItemElement3.Text = "Manage Web Orders";
            this.tileManageWebOrders.Elements.Add(tileItemElement3);
            this.tileManageWebOrders.Id = 2;
            this.tileManageWebOrders.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileManageWebOrders.Name = "tileManageWebOrders";
            this.tileManageWebOrders.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileManageWebOrders_ItemClick);
            // 
            // tileApiCallCount
            // 
            tileItemElement4.Appearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement4.Appearance.Hovered.Options.UseFont = true;
            tileItemElement4.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement4.Appearance.Normal.Options.UseFont = true;
            tileItemElement4.Appearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement4.Appearance.Pressed.Options.UseFont = true;
            tileItemElement4.Text = "API Stats";
            this.tileApiCallCount.Elements.Add(tileItemElement4);
            this.tileApiCallCount.Id = 3;
            this.tileApiCallCount.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileApiCallCount.Name = "tileApiCallCount";
            this.tileApiCallCount.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileApiCallCount_ItemClick);
            // 
            // tileTestForm
            // 
            tileItemElement5.Appearance.Hovered.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement5.Appearance.Hovered.Options.UseFont = true;
            tileItemElement5.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement5.Appearance.Normal.Options.UseFont = true;
            tileItemElement5.Appearance.Pressed.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement5.Appearance.Pressed.Options.UseFont = true;
            tileItemElement5.Text = "Api2Cart Test Form";
            this.tileTestForm.Elements.Add(tileItemElement5);
            this.tileTestForm.Id = 4;
            this.tileTestForm.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileTestForm.Name = "tileTestForm";
            this.tileTestForm.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileTestForm_ItemClick);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.progressPanel1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 289);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(818, 67);
            this.panelControl1.TabIndex = 7;
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Caption = "Sync In Progress";
            this.progressPanel1.Description = "Syncing....";
            this.progressPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressPanel1.Location = new System.Drawing.Point(2, 2);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(814, 63);
            this.progressPanel1.TabIndex = 0;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.Visible = false;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(818, 356);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.tileControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("MainForm.IconOptions.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RT Web Module";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer timerQtyUpdate;
        private System.ComponentModel.BackgroundWorker bgwNewOrders;
        private System.Windows.Forms.Timer timerOrders;
        private DevExpress.XtraEditors.TileControl tileControl1;
        private DevExpress.XtraEditors.TileGroup tileGroup2;
        private DevExpress.XtraEditors.TileItem tileViewIntegrations;
        private DevExpress.XtraEditors.TileItem tileManageProducts;
        private DevExpress.XtraEditors.TileItem tileManageWebOrders;
        private DevExpress.XtraEditors.TileItem tileApiCallCount;
        private DevExpress.XtraEditors.TileItem tileTestForm;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
    }
}
