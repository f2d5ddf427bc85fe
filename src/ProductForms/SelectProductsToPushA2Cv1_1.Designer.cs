namespace RT_WebModule.ProductForms
{
  partial class SelectProductsToPushA2Cv1_1
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
      this.btnClose = new RT_CoreUi.Controls.SimpleButton_Danger(this.components);
      this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
      this.gcRtProducts = new DevExpress.XtraGrid.GridControl();
      this.bsRtProducts = new System.Windows.Forms.BindingSource(this.components);
      this.gvRtProducts = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.colSku = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colSkuExtended = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colSize1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colSize2 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colColor = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colSelected = new DevExpress.XtraGrid.Columns.GridColumn();
      this.asyncProductSearchUC1 = new RT_CoreUi.Controls.AsyncProductSearchUC();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.btnPushItems = new RT_CoreUi.Controls.SimpleButton_Success(this.components);
      this.bgwPushitems = new System.ComponentModel.BackgroundWorker();
      this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
      ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).BeginInit();
      this.stackPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
      this.tablePanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gcRtProducts)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsRtProducts)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gvRtProducts)).BeginInit();
      this.SuspendLayout();
      // 
      // stackPanel1
      // 
      this.stackPanel1.Controls.Add(this.btnPushItems);
      this.stackPanel1.Controls.Add(this.btnClose);
      this.stackPanel1.Controls.Add(this.progressPanel1);
      this.stackPanel1.Dock = System.Windows.Forms.DockStyle.Right;
      this.stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
      this.stackPanel1.Location = new System.Drawing.Point(808, 0);
      this.stackPanel1.Name = "stackPanel1";
      this.stackPanel1.Size = new System.Drawing.Size(180, 591);
      this.stackPanel1.TabIndex = 0;
      // 
      // btnClose
      // 
      this.btnClose.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
      this.btnClose.Appearance.Options.UseBackColor = true;
      this.btnClose.Location = new System.Drawing.Point(5, 36);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(170, 27);
      this.btnClose.TabIndex = 0;
      this.btnClose.Text = "Close";
      this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
      // 
      // tablePanel1
      // 
      this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
      this.tablePanel1.Controls.Add(this.labelControl2);
      this.tablePanel1.Controls.Add(this.gcRtProducts);
      this.tablePanel1.Controls.Add(this.asyncProductSearchUC1);
      this.tablePanel1.Controls.Add(this.labelControl1);
      this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tablePanel1.Location = new System.Drawing.Point(0, 0);
      this.tablePanel1.Name = "tablePanel1";
      this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 50F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
      this.tablePanel1.Size = new System.Drawing.Size(808, 591);
      this.tablePanel1.TabIndex = 1;
      // 
      // gcRtProducts
      // 
      this.tablePanel1.SetColumn(this.gcRtProducts, 0);
      this.tablePanel1.SetColumnSpan(this.gcRtProducts, 3);
      this.gcRtProducts.DataSource = this.bsRtProducts;
      this.gcRtProducts.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gcRtProducts.Location = new System.Drawing.Point(3, 34);
      this.gcRtProducts.MainView = this.gvRtProducts;
      this.gcRtProducts.Name = "gcRtProducts";
      this.tablePanel1.SetRow(this.gcRtProducts, 1);
      this.gcRtProducts.ShowOnlyPredefinedDetails = true;
      this.gcRtProducts.Size = new System.Drawing.Size(802, 554);
      this.gcRtProducts.TabIndex = 2;
      this.gcRtProducts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRtProducts});
      // 
      // bsRtProducts
      // 
      this.bsRtProducts.DataSource = typeof(EntityServices.ViewModels.ProductViewModel);
      // 
      // gvRtProducts
      // 
      this.gvRtProducts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSku,
            this.colSkuExtended,
            this.colDescription,
            this.colSize1,
            this.colSize2,
            this.colColor,
            this.colSelected});
      this.gvRtProducts.GridControl = this.gcRtProducts;
      this.gvRtProducts.Name = "gvRtProducts";
      this.gvRtProducts.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvRtProducts_PopupMenuShowing);
      // 
      // colSku
      // 
      this.colSku.FieldName = "Sku";
      this.colSku.Name = "colSku";
      this.colSku.OptionsColumn.AllowEdit = false;
      this.colSku.Visible = true;
      this.colSku.VisibleIndex = 1;
      this.colSku.Width = 187;
      // 
      // colSkuExtended
      // 
      this.colSkuExtended.FieldName = "SkuExtended";
      this.colSkuExtended.Name = "colSkuExtended";
      this.colSkuExtended.OptionsColumn.AllowEdit = false;
      this.colSkuExtended.Visible = true;
      this.colSkuExtended.VisibleIndex = 2;
      this.colSkuExtended.Width = 187;
      // 
      // colDescription
      // 
      this.colDescription.FieldName = "Description";
      this.colDescription.Name = "colDescription";
      this.colDescription.OptionsColumn.AllowEdit = false;
      this.colDescription.Visible = true;
      this.colDescription.VisibleIndex = 3;
      this.colDescription.Width = 187;
      // 
      // colSize1
      // 
      this.colSize1.FieldName = "Size1";
      this.colSize1.Name = "colSize1";
      this.colSize1.OptionsColumn.AllowEdit = false;
      this.colSize1.Visible = true;
      this.colSize1.VisibleIndex = 4;
      this.colSize1.Width = 187;
      // 
      // colSize2
      // 
      this.colSize2.FieldName = "Size2";
      this.colSize2.Name = "colSize2";
      this.colSize2.OptionsColumn.AllowEdit = false;
      this.colSize2.Visible = true;
      this.colSize2.VisibleIndex = 5;
      this.colSize2.Width = 187;
      // 
      // colColor
      // 
      this.colColor.FieldName = "Color";
      this.colColor.Name = "colColor";
      this.colColor.OptionsColumn.AllowEdit = false;
      this.colColor.Visible = true;
      this.colColor.VisibleIndex = 6;
      this.colColor.Width = 192;
      // 
      // colSelected
      // 
      this.colSelected.FieldName = "Selected";
      this.colSelected.MaxWidth = 74;
      this.colSelected.MinWidth = 74;
      this.colSelected.Name = "colSelected";
      this.colSelected.Visible = true;
      this.colSelected.VisibleIndex = 0;
      this.colSelected.Width = 74;
      // 
      // asyncProductSearchUC1
      // 
      this.tablePanel1.SetColumn(this.asyncProductSearchUC1, 1);
      this.asyncProductSearchUC1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.asyncProductSearchUC1.Location = new System.Drawing.Point(122, 3);
      this.asyncProductSearchUC1.Name = "asyncProductSearchUC1";
      this.tablePanel1.SetRow(this.asyncProductSearchUC1, 0);
      this.asyncProductSearchUC1.Size = new System.Drawing.Size(248, 25);
      this.asyncProductSearchUC1.TabIndex = 1;
      // 
      // labelControl1
      // 
      this.tablePanel1.SetColumn(this.labelControl1, 0);
      this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelControl1.Location = new System.Drawing.Point(3, 3);
      this.labelControl1.Name = "labelControl1";
      this.tablePanel1.SetRow(this.labelControl1, 0);
      this.labelControl1.Size = new System.Drawing.Size(113, 25);
      this.labelControl1.TabIndex = 0;
      this.labelControl1.Text = "Search RT Products";
      // 
      // labelControl2
      // 
      this.tablePanel1.SetColumn(this.labelControl2, 2);
      this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelControl2.Location = new System.Drawing.Point(376, 3);
      this.labelControl2.Name = "labelControl2";
      this.tablePanel1.SetRow(this.labelControl2, 0);
      this.labelControl2.Size = new System.Drawing.Size(429, 25);
      this.labelControl2.TabIndex = 3;
      this.labelControl2.Text = "Right-click in grid for more options";
      // 
      // btnPushItems
      // 
      this.btnPushItems.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
      this.btnPushItems.Appearance.Options.UseBackColor = true;
      this.btnPushItems.Location = new System.Drawing.Point(5, 3);
      this.btnPushItems.Name = "btnPushItems";
      this.btnPushItems.Size = new System.Drawing.Size(170, 27);
      this.btnPushItems.TabIndex = 1;
      this.btnPushItems.Text = "Push Items";
      this.btnPushItems.Click += new System.EventHandler(this.btnPushItems_Click);
      // 
      // bgwPushitems
      // 
      this.bgwPushitems.WorkerReportsProgress = true;
      this.bgwPushitems.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwPushitems_DoWork);
      this.bgwPushitems.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwPushitems_ProgressChanged);
      this.bgwPushitems.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwPushitems_RunWorkerCompleted);
      // 
      // progressPanel1
      // 
      this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.progressPanel1.Appearance.Options.UseBackColor = true;
      this.progressPanel1.Description = "Loading...";
      this.progressPanel1.Location = new System.Drawing.Point(5, 69);
      this.progressPanel1.Name = "progressPanel1";
      this.progressPanel1.Size = new System.Drawing.Size(170, 47);
      this.progressPanel1.TabIndex = 4;
      this.progressPanel1.Text = "progressPanel1";
      this.progressPanel1.Visible = false;
      // 
      // SelectProductsToPushA2Cv1_1
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(988, 591);
      this.Controls.Add(this.tablePanel1);
      this.Controls.Add(this.stackPanel1);
      this.Name = "SelectProductsToPush";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Select RT Products To Push To WebStore";
      ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).EndInit();
      this.stackPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
      this.tablePanel1.ResumeLayout(false);
      this.tablePanel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gcRtProducts)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsRtProducts)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gvRtProducts)).EndInit();
      this.ResumeLayout(false);
    }

    private DevExpress.Utils.Layout.StackPanel stackPanel1;
    private RT_CoreUi.Controls.SimpleButton_Danger btnClose;
    private DevExpress.Utils.Layout.TablePanel tablePanel1;
    private RT_CoreUi.Controls.AsyncProductSearchUC asyncProductSearchUC1;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraGrid.GridControl gcRtProducts;
    private System.Windows.Forms.BindingSource bsRtProducts;
    private DevExpress.XtraGrid.Views.Grid.GridView gvRtProducts;
    private DevExpress.XtraGrid.Columns.GridColumn colSku;
    private DevExpress.XtraGrid.Columns.GridColumn colSkuExtended;
    private DevExpress.XtraGrid.Columns.GridColumn colDescription;
    private DevExpress.XtraGrid.Columns.GridColumn colSize1;
    private DevExpress.XtraGrid.Columns.GridColumn colSize2;
    private DevExpress.XtraGrid.Columns.GridColumn colColor;
    private DevExpress.XtraGrid.Columns.GridColumn colSelected;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private RT_CoreUi.Controls.SimpleButton_Success btnPushItems;
    private System.ComponentModel.BackgroundWorker bgwPushitems;
    private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
  }
}
