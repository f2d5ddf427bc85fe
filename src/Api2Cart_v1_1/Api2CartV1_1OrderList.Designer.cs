namespace RT_WebModule.Api2Cart_v1_1
{
    partial class Api2CartV1_1OrderList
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode3 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode4 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions1 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions2 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            this.gvOrderItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colVariantSku = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVariantName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTax_Percent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTax_Amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcWebOrders = new DevExpress.XtraGrid.GridControl();
            this.bsWebOrders = new System.Windows.Forms.BindingSource(this.components);
            this.gvFulfillments = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colWebId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebCreateAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvTransactions = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTransactionNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransactionStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransactionType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSubtotal1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotal1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsPickupInStore = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStoreName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkstationName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoReprintTransaction = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gvTransactionDetails = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSkuDisplay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescriptionDisplay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize1Display = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize2Display = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColorDisplay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitPrice1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantityDisplay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPriceExt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvWebOrders = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colWebId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebCustomerId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebCustomerFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebCustomerLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebCustomerEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingAddress1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingAddress2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingCity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingZip = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingAddress1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingAddress2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingCity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingZip = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSubTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebCreateAt1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bsCartCreds = new System.Windows.Forms.BindingSource(this.components);
            this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            this.groupDateRange = new RT_CoreUi.Controls.RtGroupPanel();
            this.tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            this.dateEnd = new DevExpress.XtraEditors.DateEdit();
            this.dateStart = new DevExpress.XtraEditors.DateEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.glWebStatuses = new RT_CoreUi.Widgets.GeneralListSelectWidget();
            this.btnRefresh = new RT_CoreUi.Controls.SimpleButton_Primary(this.components);
            this.btnClose = new RT_CoreUi.Controls.SimpleButton_Danger(this.components);
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.progressLoadProducts = new DevExpress.XtraWaitForm.ProgressPanel();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.lookupCartCreds = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.bgwPullOrders = new System.ComponentModel.BackgroundWorker();
            this.colOrderType = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gvOrderItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcWebOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWebOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFulfillments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTransactions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoReprintTransaction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTransactionDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWebOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCartCreds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).BeginInit();
            this.stackPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupDateRange)).BeginInit();
            this.groupDateRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).BeginInit();
            this.tablePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateStart.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCartCreds.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gvOrderItems
            // 
            this.gvOrderItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colVariantSku,
            this.colVariantName,
            this.colSize1,
            this.colSize2,
            this.colColor,
            this.colUnitPrice,
            this.colQuantity,
            this.colTax_Percent,
            this.colTax_Amount,
            this.colTotalPrice});
            this.gvOrderItems.GridControl = this.gcWebOrders;
            this.gvOrderItems.Name = "gvOrderItems";
            // 
            // colVariantSku
            // 
            this.colVariantSku.FieldName = "VariantSku";
            this.colVariantSku.MinWidth = 100;
            this.colVariantSku.Name = "colVariantSku";
            this.colVariantSku.OptionsColumn.AllowEdit = false;
            this.colVariantSku.Visible = true;
            this.colVariantSku.VisibleIndex = 0;
            this.colVariantSku.Width = 100;
            // 
            // colVariantName
            // 
            this.colVariantName.FieldName = "VariantName";
            this.colVariantName.MinWidth = 100;
            this.colVariantName.Name = "colVariantName";
            this.colVariantName.OptionsColumn.AllowEdit = false;
            this.colVariantName.Visible = true;
            this.colVariantName.VisibleIndex = 1;
            this.colVariantName.Width = 100;
            // 
            // colSize1
            // 
            this.colSize1.FieldName = "Size1";
            this.colSize1.MinWidth = 100;
            this.colSize1.Name = "colSize1";
            this.colSize1.OptionsColumn.AllowEdit = false;
            this.colSize1.Visible = true;
            this.colSize1.VisibleIndex = 2;
            this.colSize1.Width = 100;
            // 
            // colSize2
            // 
            this.colSize2.FieldName = "Size2";
            this.colSize2.MinWidth = 100;
            this.colSize2.Name = "colSize2";
            this.colSize2.OptionsColumn.AllowEdit = false;
            this.colSize2.Visible = true;
            this.colSize2.VisibleIndex = 3;
            this.colSize2.Width = 100;
            // 
            // colColor
            // 
            this.colColor.FieldName = "Color";
            this.colColor.MinWidth = 100;
            this.colColor.Name = "colColor";
            this.colColor.OptionsColumn.AllowEdit = false;
            this.colColor.Visible = true;
            this.colColor.VisibleIndex = 4;
            this.colColor.Width = 100;
            // 
            // colUnitPrice
            // 
            this.colUnitPrice.FieldName = "UnitPrice";
            this.colUnitPrice.MinWidth = 100;
            this.colUnitPrice.Name = "colUnitPrice";
            this.colUnitPrice.OptionsColumn.AllowEdit = false;
            this.colUnitPrice.Visible = true;
            this.colUnitPrice.VisibleIndex = 5;
            this.colUnitPrice.Width = 100;
            // 
            // colQuantity
            // 
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.MinWidth = 100;
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.OptionsColumn.AllowEdit = false;
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 6;
            this.colQuantity.Width = 100;
            // 
            // colTax_Percent
            // 
            this.colTax_Percent.FieldName = "Tax_Percent";
            this.colTax_Percent.MinWidth = 100;
            this.colTax_Percent.Name = "colTax_Percent";
            this.colTax_Percent.OptionsColumn.AllowEdit = false;
            this.colTax_Percent.Visible = true;
            this.colTax_Percent.VisibleIndex = 7;
            this.colTax_Percent.Width = 100;
            // 
            // colTax_Amount
            // 
            this.colTax_Amount.FieldName = "Tax_Amount";
            this.colTax_Amount.MinWidth = 100;
            this.colTax_Amount.Name = "colTax_Amount";
            this.colTax_Amount.OptionsColumn.AllowEdit = false;
            this.colTax_Amount.Visible = true;
            this.colTax_Amount.VisibleIndex = 8;
            this.colTax_Amount.Width = 100;
            // 
            // colTotalPrice
            // 
            this.colTotalPrice.FieldName = "TotalPrice";
            this.colTotalPrice.MinWidth = 100;
            this.colTotalPrice.Name = "colTotalPrice";
            this.colTotalPrice.OptionsColumn.AllowEdit = false;
            this.colTotalPrice.Visible = true;
            this.colTotalPrice.VisibleIndex = 9;
            this.colTotalPrice.Width = 100;
            // 
            // gcWebOrders
            // 
            this.tablePanel1.SetColumn(this.gcWebOrders, 0);
            this.tablePanel1.SetColumnSpan(this.gcWebOrders, 3);
            this.gcWebOrders.DataSource = this.bsWebOrders;
            this.gcWebOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.gvOrderItems;
            gridLevelNode1.RelationName = "OrderItems";
            gridLevelNode2.LevelTemplate = this.gvFulfillments;
            gridLevelNode2.RelationName = "Fulfillments";
            gridLevelNode3.LevelTemplate = this.gvTransactions;
            gridLevelNode4.LevelTemplate = this.gvTransactionDetails;
            gridLevelNode4.RelationName = "TransactionDetails";
            gridLevelNode3.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode4});
            gridLevelNode3.RelationName = "Transactions";
            this.gcWebOrders.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1,
            gridLevelNode2,
            gridLevelNode3});
            this.gcWebOrders.Location = new System.Drawing.Point(3, 27);
            this.gcWebOrders.MainView = this.gvWebOrders;
            this.gcWebOrders.Name = "gcWebOrders";
            this.gcWebOrders.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoReprintTransaction});
            this.tablePanel1.SetRow(this.gcWebOrders, 1);
            this.gcWebOrders.ShowOnlyPredefinedDetails = true;
            this.gcWebOrders.Size = new System.Drawing.Size(878, 444);
            this.gcWebOrders.TabIndex = 2;
            this.gcWebOrders.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvFulfillments,
            this.gvTransactions,
            this.gvTransactionDetails,
            this.gvWebOrders,
            this.gvOrderItems});
            // 
            // bsWebOrders
            // 
            this.bsWebOrders.DataSource = typeof(EntityServices.Api2Cart_v1_1.Models.a2cOrderViewModel);
            // 
            // gvFulfillments
            // 
            this.gvFulfillments.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colWebId1,
            this.colWebName,
            this.colWebCreateAt});
            this.gvFulfillments.GridControl = this.gcWebOrders;
            this.gvFulfillments.Name = "gvFulfillments";
            // 
            // colWebId1
            // 
            this.colWebId1.FieldName = "WebId";
            this.colWebId1.Name = "colWebId1";
            this.colWebId1.OptionsColumn.AllowEdit = false;
            this.colWebId1.Visible = true;
            this.colWebId1.VisibleIndex = 0;
            // 
            // colWebName
            // 
            this.colWebName.FieldName = "WebName";
            this.colWebName.Name = "colWebName";
            this.colWebName.OptionsColumn.AllowEdit = false;
            this.colWebName.Visible = true;
            this.colWebName.VisibleIndex = 1;
            // 
            // colWebCreateAt
            // 
            this.colWebCreateAt.FieldName = "WebCreateAt";
            this.colWebCreateAt.Name = "colWebCreateAt";
            this.colWebCreateAt.OptionsColumn.AllowEdit = false;
            this.colWebCreateAt.Visible = true;
            this.colWebCreateAt.VisibleIndex = 2;
            // 
            // gvTransactions
            // 
            this.gvTransactions.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTransactionNumber,
            this.colTransactionStatus,
            this.colTransactionType,
            this.colSubtotal1,
            this.colTaxes,
            this.colTotal1,
            this.colIsPickupInStore,
            this.colStoreName,
            this.colWorkstationName,
            this.colStartDate,
            this.colEndDate,
            this.colFirstName,
            this.colLastName,
            this.colCustomerPhone,
            this.colCustomerEmail,
            this.gridColumn1});
            this.gvTransactions.GridControl = this.gcWebOrders;
            this.gvTransactions.Name = "gvTransactions";
            // 
            // colTransactionNumber
            // 
            this.colTransactionNumber.FieldName = "TransactionNumber";
            this.colTransactionNumber.MinWidth = 100;
            this.colTransactionNumber.Name = "colTransactionNumber";
            this.colTransactionNumber.OptionsColumn.AllowEdit = false;
            this.colTransactionNumber.Visible = true;
            this.colTransactionNumber.VisibleIndex = 1;
            this.colTransactionNumber.Width = 100;
            // 
            // colTransactionStatus
            // 
            this.colTransactionStatus.FieldName = "TransactionStatus";
            this.colTransactionStatus.MinWidth = 100;
            this.colTransactionStatus.Name = "colTransactionStatus";
            this.colTransactionStatus.OptionsColumn.AllowEdit = false;
            this.colTransactionStatus.Visible = true;
            this.colTransactionStatus.VisibleIndex = 2;
            this.colTransactionStatus.Width = 100;
            // 
            // colTransactionType
            // 
            this.colTransactionType.FieldName = "TransactionType";
            this.colTransactionType.MinWidth = 100;
            this.colTransactionType.Name = "colTransactionType";
            this.colTransactionType.OptionsColumn.AllowEdit = false;
            this.colTransactionType.Visible = true;
            this.colTransactionType.VisibleIndex = 3;
            this.colTransactionType.Width = 100;
            // 
            // colSubtotal1
            // 
            this.colSubtotal1.FieldName = "Subtotal";
            this.colSubtotal1.MinWidth = 100;
            this.colSubtotal1.Name = "colSubtotal1";
            this.colSubtotal1.OptionsColumn.AllowEdit = false;
            this.colSubtotal1.Visible = true;
            this.colSubtotal1.VisibleIndex = 4;
            this.colSubtotal1.Width = 100;
            // 
            // colTaxes
            // 
            this.colTaxes.FieldName = "Taxes";
            this.colTaxes.MinWidth = 100;
            this.colTaxes.Name = "colTaxes";
            this.colTaxes.OptionsColumn.AllowEdit = false;
            this.colTaxes.Visible = true;
            this.colTaxes.VisibleIndex = 5;
            this.colTaxes.Width = 100;
            // 
            // colTotal1
            // 
            this.colTotal1.FieldName = "Total";
            this.colTotal1.MinWidth = 100;
            this.colTotal1.Name = "colTotal1";
            this.colTotal1.OptionsColumn.AllowEdit = false;
            this.colTotal1.Visible = true;
            this.colTotal1.VisibleIndex = 6;
            this.colTotal1.Width = 100;
            // 
            // colIsPickupInStore
            // 
            this.colIsPickupInStore.FieldName = "IsPickupInStore";
            this.colIsPickupInStore.MinWidth = 100;
            this.colIsPickupInStore.Name = "colIsPickupInStore";
            this.colIsPickupInStore.OptionsColumn.AllowEdit = false;
            this.colIsPickupInStore.Visible = true;
            this.colIsPickupInStore.VisibleIndex = 7;
            this.colIsPickupInStore.Width = 100;
            // 
            // colStoreName
            // 
            this.colStoreName.FieldName = "StoreName";
            this.colStoreName.MinWidth = 100;
            this.colStoreName.Name = "colStoreName";
            this.colStoreName.OptionsColumn.AllowEdit = false;
            this.colStoreName.Visible = true;
            this.colStoreName.VisibleIndex = 8;
            this.colStoreName.Width = 100;
            // 
            // colWorkstationName
            // 
            this.colWorkstationName.FieldName = "WorkstationName";
            this.colWorkstationName.MinWidth = 100;
            this.colWorkstationName.Name = "colWorkstationName";
            this.colWorkstationName.OptionsColumn.AllowEdit = false;
            this.colWorkstationName.Visible = true;
            this.colWorkstationName.VisibleIndex = 9;
            this.colWorkstationName.Width = 100;
            // 
            // colStartDate
            // 
            this.colStartDate.FieldName = "StartDate";
            this.colStartDate.MinWidth = 100;
            this.colStartDate.Name = "colStartDate";
            this.colStartDate.OptionsColumn.AllowEdit = false;
            this.colStartDate.Visible = true;
            this.colStartDate.VisibleIndex = 10;
            this.colStartDate.Width = 100;
            // 
            // colEndDate
            // 
            this.colEndDate.FieldName = "EndDate";
            this.colEndDate.MinWidth = 100;
            this.colEndDate.Name = "colEndDate";
            this.colEndDate.OptionsColumn.AllowEdit = false;
            this.colEndDate.Visible = true;
            this.colEndDate.VisibleIndex = 11;
            this.colEndDate.Width = 100;
            // 
            // colFirstName
            // 
            this.colFirstName.FieldName = "FirstName";
            this.colFirstName.MinWidth = 100;
            this.colFirstName.Name = "colFirstName";
            this.colFirstName.OptionsColumn.AllowEdit = false;
            this.colFirstName.Visible = true;
            this.colFirstName.VisibleIndex = 12;
            this.colFirstName.Width = 100;
            // 
            // colLastName
            // 
            this.colLastName.FieldName = "LastName";
            this.colLastName.MinWidth = 100;
            this.colLastName.Name = "colLastName";
            this.colLastName.OptionsColumn.AllowEdit = false;
            this.colLastName.Visible = true;
            this.colLastName.VisibleIndex = 13;
            this.colLastName.Width = 100;
            // 
            // colCustomerPhone
            // 
            this.colCustomerPhone.FieldName = "CustomerPhone";
            this.colCustomerPhone.MinWidth = 100;
            this.colCustomerPhone.Name = "colCustomerPhone";
            this.colCustomerPhone.OptionsColumn.AllowEdit = false;
            this.colCustomerPhone.Visible = true;
            this.colCustomerPhone.VisibleIndex = 14;
            this.colCustomerPhone.Width = 100;
            // 
            // colCustomerEmail
            // 
            this.colCustomerEmail.FieldName = "CustomerEmail";
            this.colCustomerEmail.MinWidth = 100;
            this.colCustomerEmail.Name = "colCustomerEmail";
            this.colCustomerEmail.OptionsColumn.AllowEdit = false;
            this.colCustomerEmail.Visible = true;
            this.colCustomerEmail.VisibleIndex = 15;
            this.colCustomerEmail.Width = 100;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = " ";
            this.gridColumn1.ColumnEdit = this.repoReprintTransaction;
            this.gridColumn1.MinWidth = 100;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 100;
            // 
            // repoReprintTransaction
            // 
            this.repoReprintTransaction.AutoHeight = false;
            this.repoReprintTransaction.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Reprint", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repoReprintTransaction.Name = "repoReprintTransaction";
            this.repoReprintTransaction.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repoReprintTransaction.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repoReprintTransaction_ButtonClick);
            // 
            // gvTransactionDetails
            // 
            this.gvTransactionDetails.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSkuDisplay,
            this.colDescriptionDisplay,
            this.colSize1Display,
            this.colSize2Display,
            this.colColorDisplay,
            this.colUnitPrice1,
            this.colQuantityDisplay,
            this.colPriceExt});
            this.gvTransactionDetails.GridControl = this.gcWebOrders;
            this.gvTransactionDetails.Name = "gvTransactionDetails";
            // 
            // colSkuDisplay
            // 
            this.colSkuDisplay.FieldName = "SkuDisplay";
            this.colSkuDisplay.MinWidth = 100;
            this.colSkuDisplay.Name = "colSkuDisplay";
            this.colSkuDisplay.OptionsColumn.AllowEdit = false;
            this.colSkuDisplay.Visible = true;
            this.colSkuDisplay.VisibleIndex = 0;
            this.colSkuDisplay.Width = 100;
            // 
            // colDescriptionDisplay
            // 
            this.colDescriptionDisplay.FieldName = "DescriptionDisplay";
            this.colDescriptionDisplay.MinWidth = 100;
            this.colDescriptionDisplay.Name = "colDescriptionDisplay";
            this.colDescriptionDisplay.OptionsColumn.AllowEdit = false;
            this.colDescriptionDisplay.Visible = true;
            this.colDescriptionDisplay.VisibleIndex = 1;
            this.colDescriptionDisplay.Width = 100;
            // 
            // colSize1Display
            // 
            this.colSize1Display.FieldName = "Size1Display";
            this.colSize1Display.MinWidth = 100;
            this.colSize1Display.Name = "colSize1Display";
            this.colSize1Display.OptionsColumn.AllowEdit = false;
            this.colSize1Display.Visible = true;
            this.colSize1Display.VisibleIndex = 2;
            this.colSize1Display.Width = 100;
            // 
            // colSize2Display
            // 
            this.colSize2Display.FieldName = "Size2Display";
            this.colSize2Display.MinWidth = 100;
            this.colSize2Display.Name = "colSize2Display";
            this.colSize2Display.OptionsColumn.AllowEdit = false;
            this.colSize2Display.Visible = true;
            this.colSize2Display.VisibleIndex = 3;
            this.colSize2Display.Width = 100;
            // 
            // colColorDisplay
            // 
            this.colColorDisplay.FieldName = "ColorDisplay";
            this.colColorDisplay.MinWidth = 100;
            this.colColorDisplay.Name = "colColorDisplay";
            this.colColorDisplay.OptionsColumn.AllowEdit = false;
            this.colColorDisplay.Visible = true;
            this.colColorDisplay.VisibleIndex = 4;
            this.colColorDisplay.Width = 100;
            // 
            // colUnitPrice1
            // 
            this.colUnitPrice1.FieldName = "UnitPrice";
            this.colUnitPrice1.MinWidth = 100;
            this.colUnitPrice1.Name = "colUnitPrice1";
            this.colUnitPrice1.OptionsColumn.AllowEdit = false;
            this.colUnitPrice1.Visible = true;
            this.colUnitPrice1.VisibleIndex = 5;
            this.colUnitPrice1.Width = 100;
            // 
            // colQuantityDisplay
            // 
            this.colQuantityDisplay.FieldName = "QuantityDisplay";
            this.colQuantityDisplay.MinWidth = 100;
            this.colQuantityDisplay.Name = "colQuantityDisplay";
            this.colQuantityDisplay.OptionsColumn.AllowEdit = false;
            this.colQuantityDisplay.Visible = true;
            this.colQuantityDisplay.VisibleIndex = 6;
            this.colQuantityDisplay.Width = 100;
            // 
            // colPriceExt
            // 
            this.colPriceExt.FieldName = "PriceExt";
            this.colPriceExt.MinWidth = 100;
            this.colPriceExt.Name = "colPriceExt";
            this.colPriceExt.OptionsColumn.AllowEdit = false;
            this.colPriceExt.Visible = true;
            this.colPriceExt.VisibleIndex = 7;
            this.colPriceExt.Width = 100;
            // 
            // gvWebOrders
            // 
            this.gvWebOrders.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colWebId,
            this.colStatus,
            this.colWebCustomerId,
            this.colWebCustomerFirstName,
            this.colWebCustomerLastName,
            this.colWebCustomerEmail,
            this.colShippingFirstName,
            this.colShippingLastName,
            this.colShippingAddress1,
            this.colShippingAddress2,
            this.colShippingCity,
            this.colShippingState,
            this.colShippingZip,
            this.colBillingFirstName,
            this.colBillingLastName,
            this.colBillingAddress1,
            this.colBillingAddress2,
            this.colBillingCity,
            this.colBillingState,
            this.colBillingZip,
            this.colSubTotal,
            this.colTax,
            this.colTotal,
            this.colWebCreateAt1,
            this.colOrderType});
            this.gvWebOrders.GridControl = this.gcWebOrders;
            this.gvWebOrders.Name = "gvWebOrders";
            // 
            // colWebId
            // 
            this.colWebId.FieldName = "WebId";
            this.colWebId.MinWidth = 100;
            this.colWebId.Name = "colWebId";
            this.colWebId.OptionsColumn.AllowEdit = false;
            this.colWebId.Visible = true;
            this.colWebId.VisibleIndex = 0;
            this.colWebId.Width = 123;
            // 
            // colStatus
            // 
            this.colStatus.FieldName = "Status";
            this.colStatus.MinWidth = 100;
            this.colStatus.Name = "colStatus";
            this.colStatus.OptionsColumn.AllowEdit = false;
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 2;
            this.colStatus.Width = 100;
            // 
            // colWebCustomerId
            // 
            this.colWebCustomerId.FieldName = "WebCustomerId";
            this.colWebCustomerId.MinWidth = 100;
            this.colWebCustomerId.Name = "colWebCustomerId";
            this.colWebCustomerId.OptionsColumn.AllowEdit = false;
            this.colWebCustomerId.Width = 100;
            // 
            // colWebCustomerFirstName
            // 
            this.colWebCustomerFirstName.FieldName = "WebCustomerFirstName";
            this.colWebCustomerFirstName.MinWidth = 100;
            this.colWebCustomerFirstName.Name = "colWebCustomerFirstName";
            this.colWebCustomerFirstName.OptionsColumn.AllowEdit = false;
            this.colWebCustomerFirstName.Visible = true;
            this.colWebCustomerFirstName.VisibleIndex = 4;
            this.colWebCustomerFirstName.Width = 100;
            // 
            // colWebCustomerLastName
            // 
            this.colWebCustomerLastName.FieldName = "WebCustomerLastName";
            this.colWebCustomerLastName.MinWidth = 100;
            this.colWebCustomerLastName.Name = "colWebCustomerLastName";
            this.colWebCustomerLastName.OptionsColumn.AllowEdit = false;
            this.colWebCustomerLastName.Visible = true;
            this.colWebCustomerLastName.VisibleIndex = 5;
            this.colWebCustomerLastName.Width = 100;
            // 
            // colWebCustomerEmail
            // 
            this.colWebCustomerEmail.FieldName = "WebCustomerEmail";
            this.colWebCustomerEmail.MinWidth = 100;
            this.colWebCustomerEmail.Name = "colWebCustomerEmail";
            this.colWebCustomerEmail.OptionsColumn.AllowEdit = false;
            this.colWebCustomerEmail.Visible = true;
            this.colWebCustomerEmail.VisibleIndex = 6;
            this.colWebCustomerEmail.Width = 100;
            // 
            // colShippingFirstName
            // 
            this.colShippingFirstName.FieldName = "ShippingFirstName";
            this.colShippingFirstName.MinWidth = 100;
            this.colShippingFirstName.Name = "colShippingFirstName";
            this.colShippingFirstName.OptionsColumn.AllowEdit = false;
            this.colShippingFirstName.Visible = true;
            this.colShippingFirstName.VisibleIndex = 7;
            this.colShippingFirstName.Width = 100;
            // 
            // colShippingLastName
            // 
            this.colShippingLastName.FieldName = "ShippingLastName";
            this.colShippingLastName.MinWidth = 100;
            this.colShippingLastName.Name = "colShippingLastName";
            this.colShippingLastName.OptionsColumn.AllowEdit = false;
            this.colShippingLastName.Visible = true;
            this.colShippingLastName.VisibleIndex = 8;
            this.colShippingLastName.Width = 100;
            // 
            // colShippingAddress1
            // 
            this.colShippingAddress1.FieldName = "ShippingAddress1";
            this.colShippingAddress1.MinWidth = 100;
            this.colShippingAddress1.Name = "colShippingAddress1";
            this.colShippingAddress1.OptionsColumn.AllowEdit = false;
            this.colShippingAddress1.Visible = true;
            this.colShippingAddress1.VisibleIndex = 9;
            this.colShippingAddress1.Width = 100;
            // 
            // colShippingAddress2
            // 
            this.colShippingAddress2.FieldName = "ShippingAddress2";
            this.colShippingAddress2.MinWidth = 100;
            this.colShippingAddress2.Name = "colShippingAddress2";
            this.colShippingAddress2.OptionsColumn.AllowEdit = false;
            this.colShippingAddress2.Visible = true;
            this.colShippingAddress2.VisibleIndex = 10;
            this.colShippingAddress2.Width = 100;
            // 
            // colShippingCity
            // 
            this.colShippingCity.FieldName = "ShippingCity";
            this.colShippingCity.MinWidth = 100;
            this.colShippingCity.Name = "colShippingCity";
            this.colShippingCity.OptionsColumn.AllowEdit = false;
            this.colShippingCity.Visible = true;
            this.colShippingCity.VisibleIndex = 11;
            this.colShippingCity.Width = 100;
            // 
            // colShippingState
            // 
            this.colShippingState.FieldName = "ShippingState";
            this.colShippingState.MinWidth = 100;
            this.colShippingState.Name = "colShippingState";
            this.colShippingState.OptionsColumn.AllowEdit = false;
            this.colShippingState.Visible = true;
            this.colShippingState.VisibleIndex = 12;
            this.colShippingState.Width = 100;
            // 
            // colShippingZip
            // 
            this.colShippingZip.FieldName = "ShippingZip";
            this.colShippingZip.MinWidth = 100;
            this.colShippingZip.Name = "colShippingZip";
            this.colShippingZip.OptionsColumn.AllowEdit = false;
            this.colShippingZip.Visible = true;
            this.colShippingZip.VisibleIndex = 13;
            this.colShippingZip.Width = 100;
            // 
            // colBillingFirstName
            // 
            this.colBillingFirstName.FieldName = "BillingFirstName";
            this.colBillingFirstName.MinWidth = 100;
            this.colBillingFirstName.Name = "colBillingFirstName";
            this.colBillingFirstName.OptionsColumn.AllowEdit = false;
            this.colBillingFirstName.Visible = true;
            this.colBillingFirstName.VisibleIndex = 14;
            this.colBillingFirstName.Width = 100;
            // 
            // colBillingLastName
            // 
            this.colBillingLastName.FieldName = "BillingLastName";
            this.colBillingLastName.MinWidth = 100;
            this.colBillingLastName.Name = "colBillingLastName";
            this.colBillingLastName.OptionsColumn.AllowEdit = false;
            this.colBillingLastName.Visible = true;
            this.colBillingLastName.VisibleIndex = 15;
            this.colBillingLastName.Width = 101;
            // 
            // colBillingAddress1
            // 
            this.colBillingAddress1.FieldName = "BillingAddress1";
            this.colBillingAddress1.MinWidth = 100;
            this.colBillingAddress1.Name = "colBillingAddress1";
            this.colBillingAddress1.OptionsColumn.AllowEdit = false;
            this.colBillingAddress1.Visible = true;
            this.colBillingAddress1.VisibleIndex = 16;
            this.colBillingAddress1.Width = 100;
            // 
            // colBillingAddress2
            // 
            this.colBillingAddress2.FieldName = "BillingAddress2";
            this.colBillingAddress2.MinWidth = 100;
            this.colBillingAddress2.Name = "colBillingAddress2";
            this.colBillingAddress2.OptionsColumn.AllowEdit = false;
            this.colBillingAddress2.Visible = true;
            this.colBillingAddress2.VisibleIndex = 17;
            this.colBillingAddress2.Width = 100;
            // 
            // colBillingCity
            // 
            this.colBillingCity.FieldName = "BillingCity";
            this.colBillingCity.MinWidth = 100;
            this.colBillingCity.Name = "colBillingCity";
            this.colBillingCity.OptionsColumn.AllowEdit = false;
            this.colBillingCity.Visible = true;
            this.colBillingCity.VisibleIndex = 18;
            this.colBillingCity.Width = 100;
            // 
            // colBillingState
            // 
            this.colBillingState.FieldName = "BillingState";
            this.colBillingState.MinWidth = 100;
            this.colBillingState.Name = "colBillingState";
            this.colBillingState.OptionsColumn.AllowEdit = false;
            this.colBillingState.Visible = true;
            this.colBillingState.VisibleIndex = 19;
            this.colBillingState.Width = 100;
            // 
            // colBillingZip
            // 
            this.colBillingZip.FieldName = "BillingZip";
            this.colBillingZip.MinWidth = 100;
            this.colBillingZip.Name = "colBillingZip";
            this.colBillingZip.OptionsColumn.AllowEdit = false;
            this.colBillingZip.Visible = true;
            this.colBillingZip.VisibleIndex = 20;
            this.colBillingZip.Width = 100;
            // 
            // colSubTotal
            // 
            this.colSubTotal.FieldName = "SubTotal";
            this.colSubTotal.MinWidth = 100;
            this.colSubTotal.Name = "colSubTotal";
            this.colSubTotal.OptionsColumn.AllowEdit = false;
            this.colSubTotal.Visible = true;
            this.colSubTotal.VisibleIndex = 21;
            this.colSubTotal.Width = 100;
            // 
            // colTax
            // 
            this.colTax.FieldName = "Tax";
            this.colTax.MinWidth = 100;
            this.colTax.Name = "colTax";
            this.colTax.OptionsColumn.AllowEdit = false;
            this.colTax.Visible = true;
            this.colTax.VisibleIndex = 22;
            this.colTax.Width = 100;
            // 
            // colTotal
            // 
            this.colTotal.FieldName = "Total";
            this.colTotal.MinWidth = 100;
            this.colTotal.Name = "colTotal";
            this.colTotal.OptionsColumn.AllowEdit = false;
            this.colTotal.Visible = true;
            this.colTotal.VisibleIndex = 23;
            this.colTotal.Width = 100;
            // 
            // colWebCreateAt1
            // 
            this.colWebCreateAt1.Caption = "Web Order Date";
            this.colWebCreateAt1.FieldName = "WebCreateAt";
            this.colWebCreateAt1.MinWidth = 100;
            this.colWebCreateAt1.Name = "colWebCreateAt1";
            this.colWebCreateAt1.OptionsColumn.AllowEdit = false;
            this.colWebCreateAt1.Visible = true;
            this.colWebCreateAt1.VisibleIndex = 1;
            this.colWebCreateAt1.Width = 100;
            // 
            // bsCartCreds
            // 
            this.bsCartCreds.DataSource = typeof(EntityServices.Api2Cart_v1_1.Models.a2cCredViewModel);
            // 
            // stackPanel1
            // 
            this.stackPanel1.Controls.Add(this.groupDateRange);
            this.stackPanel1.Controls.Add(this.glWebStatuses);
            this.stackPanel1.Controls.Add(this.btnRefresh);
            this.stackPanel1.Controls.Add(this.btnClose);
            this.stackPanel1.Controls.Add(this.progressPanel1);
            this.stackPanel1.Controls.Add(this.progressLoadProducts);
            this.stackPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stackPanel1.Location = new System.Drawing.Point(884, 0);
            this.stackPanel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.stackPanel1.Name = "stackPanel1";
            this.stackPanel1.Size = new System.Drawing.Size(200, 474);
            this.stackPanel1.TabIndex = 1;
            // 
            // groupDateRange
            // 
            this.groupDateRange.Controls.Add(this.tablePanel2);
            this.groupDateRange.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("[Close]", true, buttonImageOptions1, DevExpress.XtraBars.Docking2010.ButtonStyle.CheckButton, "", -1, true, null, true, true, false, null, -1),
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("[Close]", true, buttonImageOptions2, DevExpress.XtraBars.Docking2010.ButtonStyle.CheckButton, "", -1, true, null, true, true, false, null, -1)});
            this.groupDateRange.Location = new System.Drawing.Point(4, 2);
            this.groupDateRange.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupDateRange.Name = "groupDateRange";
            this.groupDateRange.Size = new System.Drawing.Size(191, 74);
            this.groupDateRange.TabIndex = 19;
            this.groupDateRange.Text = "Web Order Date";
            // 
            // tablePanel2
            // 
            this.tablePanel2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 16.74F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 43.26F)});
            this.tablePanel2.Controls.Add(this.dateEnd);
            this.tablePanel2.Controls.Add(this.dateStart);
            this.tablePanel2.Controls.Add(this.labelControl4);
            this.tablePanel2.Controls.Add(this.labelControl5);
            this.tablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel2.Location = new System.Drawing.Point(2, 23);
            this.tablePanel2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tablePanel2.Name = "tablePanel2";
            this.tablePanel2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F)});
            this.tablePanel2.Size = new System.Drawing.Size(187, 49);
            this.tablePanel2.TabIndex = 1;
            // 
            // dateEnd
            // 
            this.tablePanel2.SetColumn(this.dateEnd, 1);
            this.dateEnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateEnd.EditValue = null;
            this.dateEnd.Location = new System.Drawing.Point(33, 26);
            this.dateEnd.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)10)});
            this.dateEnd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tablePanel2.SetRow(this.dateEnd, 1);
            this.dateEnd.Size = new System.Drawing.Size(151, 20);
            this.dateEnd.TabIndex = 3;
            // 
            // dateStart
            // 
            this.tablePanel2.SetColumn(this.dateStart, 1);
            this.dateStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateStart.EditValue = null;
            this.dateStart.Location = new System.Drawing.Point(33, 2);
            this.dateStart.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dateStart.Name = "dateStart";
            this.dateStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)10)});
            this.dateStart.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tablePanel2.SetRow(this.dateStart, 0);
            this.dateStart.Size = new System.Drawing.Size(151, 20);
            this.dateStart.TabIndex = 2;
            // 
            // labelControl4
            // 
            this.tablePanel2.SetColumn(this.labelControl4, 0);
            this.labelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl4.Location = new System.Drawing.Point(3, 26);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl4.Name = "labelControl4";
            this.tablePanel2.SetRow(this.labelControl4, 1);
            this.labelControl4.Size = new System.Drawing.Size(24, 21);
            this.labelControl4.TabIndex = 1;
            this.labelControl4.Text = "End";
            // 
            // labelControl5
            // 
            this.tablePanel2.SetColumn(this.labelControl5, 0);
            this.labelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl5.Location = new System.Drawing.Point(3, 2);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl5.Name = "labelControl5";
            this.tablePanel2.SetRow(this.labelControl5, 0);
            this.labelControl5.Size = new System.Drawing.Size(24, 20);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "Start";
            // 
            // glWebStatuses
            // 
            this.glWebStatuses.Location = new System.Drawing.Point(4, 80);
            this.glWebStatuses.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.glWebStatuses.Name = "glWebStatuses";
            this.glWebStatuses.Size = new System.Drawing.Size(191, 210);
            this.glWebStatuses.TabIndex = 5;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnRefresh.Appearance.Options.UseBackColor = true;
            this.btnRefresh.Location = new System.Drawing.Point(27, 295);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(146, 21);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnClose
            // 
            this.btnClose.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            this.btnClose.Appearance.Options.UseBackColor = true;
            this.btnClose.Location = new System.Drawing.Point(27, 321);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(146, 21);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Description = "Pulling Orders...";
            this.progressPanel1.Location = new System.Drawing.Point(27, 346);
            this.progressPanel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(146, 36);
            this.progressPanel1.TabIndex = 2;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.Visible = false;
            // 
            // progressLoadProducts
            // 
            this.progressLoadProducts.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressLoadProducts.Appearance.Options.UseBackColor = true;
            this.progressLoadProducts.Description = "Loading...";
            this.progressLoadProducts.Location = new System.Drawing.Point(27, 386);
            this.progressLoadProducts.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.progressLoadProducts.Name = "progressLoadProducts";
            this.progressLoadProducts.Size = new System.Drawing.Size(146, 36);
            this.progressLoadProducts.TabIndex = 3;
            this.progressLoadProducts.Text = "progressPanel1";
            this.progressLoadProducts.Visible = false;
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 75F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 300F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
            this.tablePanel1.Controls.Add(this.gcWebOrders);
            this.tablePanel1.Controls.Add(this.lookupCartCreds);
            this.tablePanel1.Controls.Add(this.labelControl1);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 50F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
            this.tablePanel1.Size = new System.Drawing.Size(884, 474);
            this.tablePanel1.TabIndex = 2;
            // 
            // lookupCartCreds
            // 
            this.tablePanel1.SetColumn(this.lookupCartCreds, 1);
            this.lookupCartCreds.Location = new System.Drawing.Point(30, 2);
            this.lookupCartCreds.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lookupCartCreds.Name = "lookupCartCreds";
            this.lookupCartCreds.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupCartCreds.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("SiteName", "Site Name", 17, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.lookupCartCreds.Properties.DataSource = this.bsCartCreds;
            this.lookupCartCreds.Properties.DisplayMember = "SiteName";
            this.lookupCartCreds.Properties.NullText = "[Select Cart To Continue]";
            this.lookupCartCreds.Properties.ValueMember = "Id";
            this.tablePanel1.SetRow(this.lookupCartCreds, 0);
            this.lookupCartCreds.Size = new System.Drawing.Size(294, 20);
            this.lookupCartCreds.TabIndex = 1;
            this.lookupCartCreds.EditValueChanged += new System.EventHandler(this.lookupCartCreds_EditValueChanged);
            // 
            // labelControl1
            // 
            this.tablePanel1.SetColumn(this.labelControl1, 0);
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(3, 2);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl1.Name = "labelControl1";
            this.tablePanel1.SetRow(this.labelControl1, 0);
            this.labelControl1.Size = new System.Drawing.Size(21, 20);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Cart";
            // 
            // bgwPullOrders
            // 
            this.bgwPullOrders.WorkerReportsProgress = true;
            this.bgwPullOrders.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwPullOrders_DoWork);
            this.bgwPullOrders.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwPullOrders_RunWorkerCompleted);
            // 
            // colOrderType
            // 
            this.colOrderType.FieldName = "OrderType";
            this.colOrderType.MinWidth = 100;
            this.colOrderType.Name = "colOrderType";
            this.colOrderType.OptionsColumn.AllowEdit = false;
            this.colOrderType.Visible = true;
            this.colOrderType.VisibleIndex = 3;
            this.colOrderType.Width = 100;
            // 
            // Api2CartV1_1OrderList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 474);
            this.Controls.Add(this.tablePanel1);
            this.Controls.Add(this.stackPanel1);
            this.Name = "Api2CartV1_1OrderList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Web Order List";
            ((System.ComponentModel.ISupportInitialize)(this.gvOrderItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcWebOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWebOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFulfillments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTransactions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoReprintTransaction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTransactionDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWebOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCartCreds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).EndInit();
            this.stackPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupDateRange)).EndInit();
            this.groupDateRange.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).EndInit();
            this.tablePanel2.ResumeLayout(false);
            this.tablePanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateStart.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCartCreds.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource bsCartCreds;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private RT_CoreUi.Controls.SimpleButton_Danger btnClose;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private DevExpress.XtraWaitForm.ProgressPanel progressLoadProducts;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.LookUpEdit lookupCartCreds;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.ComponentModel.BackgroundWorker bgwPullOrders;
        private System.Windows.Forms.BindingSource bsWebOrders;
        private DevExpress.XtraGrid.GridControl gcWebOrders;
        private DevExpress.XtraGrid.Views.Grid.GridView gvOrderItems;
        private DevExpress.XtraGrid.Views.Grid.GridView gvWebOrders;
        private DevExpress.XtraGrid.Views.Grid.GridView gvFulfillments;
        private DevExpress.XtraGrid.Columns.GridColumn colWebId;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colWebId1;
        private DevExpress.XtraGrid.Columns.GridColumn colWebName;
        private DevExpress.XtraGrid.Columns.GridColumn colWebCreateAt;
        private DevExpress.XtraGrid.Columns.GridColumn colWebCustomerId;
        private DevExpress.XtraGrid.Columns.GridColumn colWebCustomerFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn colWebCustomerLastName;
        private DevExpress.XtraGrid.Columns.GridColumn colWebCustomerEmail;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingLastName;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingAddress1;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingAddress2;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingCity;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingState;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingZip;
        private DevExpress.XtraGrid.Columns.GridColumn colBillingFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn colBillingLastName;
        private DevExpress.XtraGrid.Columns.GridColumn colBillingAddress1;
        private DevExpress.XtraGrid.Columns.GridColumn colBillingAddress2;
        private DevExpress.XtraGrid.Columns.GridColumn colBillingCity;
        private DevExpress.XtraGrid.Columns.GridColumn colBillingState;
        private DevExpress.XtraGrid.Columns.GridColumn colBillingZip;
        private DevExpress.XtraGrid.Columns.GridColumn colSubTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colTax;
        private DevExpress.XtraGrid.Columns.GridColumn colTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colVariantSku;
        private DevExpress.XtraGrid.Columns.GridColumn colVariantName;
        private DevExpress.XtraGrid.Columns.GridColumn colSize1;
        private DevExpress.XtraGrid.Columns.GridColumn colSize2;
        private DevExpress.XtraGrid.Columns.GridColumn colColor;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colTax_Percent;
        private DevExpress.XtraGrid.Columns.GridColumn colTax_Amount;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalPrice;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTransactions;
        private DevExpress.XtraGrid.Columns.GridColumn colTransactionNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colTransactionStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colTransactionType;
        private DevExpress.XtraGrid.Columns.GridColumn colSubtotal1;
        private DevExpress.XtraGrid.Columns.GridColumn colTaxes;
        private DevExpress.XtraGrid.Columns.GridColumn colTotal1;
        private DevExpress.XtraGrid.Columns.GridColumn colIsPickupInStore;
        private DevExpress.XtraGrid.Columns.GridColumn colStoreName;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkstationName;
        private DevExpress.XtraGrid.Columns.GridColumn colStartDate;
        private DevExpress.XtraGrid.Columns.GridColumn colEndDate;
        private DevExpress.XtraGrid.Columns.GridColumn colFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn colLastName;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerPhone;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerEmail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTransactionDetails;
        private DevExpress.XtraGrid.Columns.GridColumn colSkuDisplay;
        private DevExpress.XtraGrid.Columns.GridColumn colDescriptionDisplay;
        private DevExpress.XtraGrid.Columns.GridColumn colSize1Display;
        private DevExpress.XtraGrid.Columns.GridColumn colSize2Display;
        private DevExpress.XtraGrid.Columns.GridColumn colColorDisplay;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitPrice1;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantityDisplay;
        private DevExpress.XtraGrid.Columns.GridColumn colPriceExt;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repoReprintTransaction;
        private DevExpress.XtraGrid.Columns.GridColumn colWebCreateAt1;
        private RT_CoreUi.Controls.SimpleButton_Primary btnRefresh;
        private RT_CoreUi.Widgets.GeneralListSelectWidget glWebStatuses;
        private RT_CoreUi.Controls.RtGroupPanel groupDateRange;
        private DevExpress.Utils.Layout.TablePanel tablePanel2;
        private DevExpress.XtraEditors.DateEdit dateEnd;
        private DevExpress.XtraEditors.DateEdit dateStart;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderType;
    }
}
