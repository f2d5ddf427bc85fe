namespace RT_WebModule.Api2Cart_v1_1
{
    partial class Api2CartV1_1TestForm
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
            DevExpress.XtraGrid.GridLevelNode gridLevelNode5 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode6 = new DevExpress.XtraGrid.GridLevelNode();
            this.gvVariants = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colVariantId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVariantModel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSku1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize1ValueId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize1ValueName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize2ValueId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize2ValueName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColorValueId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColorValueName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRTProductId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcProducts = new DevExpress.XtraGrid.GridControl();
            this.bsProducts = new System.Windows.Forms.BindingSource(this.components);
            this.gvProducts = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebStoreProviderId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colApi2CartCredId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSku = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colU_Model = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize1OptionId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize2OptionId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColorOptionId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvInventories = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colwarehouse_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colquantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colin_stock = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvRtProduct = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSku2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSkuExtended = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvOrderItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colWebProductId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebVariantId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscountAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTax_Percent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTax_Amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippedQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcOrders = new DevExpress.XtraGrid.GridControl();
            this.bsOrders = new System.Windows.Forms.BindingSource(this.components);
            this.gvOrderCustomer = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colWebCustomerId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebCustomerEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebCustomerFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebCustomerLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvFulfillments = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colWebId3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebTrackingCompany = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebTrackingNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebTrackingUrl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvOrders = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebStoreProviderId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colApi2CartCredId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colA2CCustomerId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebCreateAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebModifiedAt = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.colShippingTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFinancialStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFulfillmentStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.memoRequest = new DevExpress.XtraEditors.MemoEdit();
            this.memoResult = new DevExpress.XtraEditors.MemoEdit();
            this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            this.btnClose = new RT_CoreUi.Controls.SimpleButton_Danger(this.components);
            this.btnCartInfo = new RT_CoreUi.Controls.SimpleButton_Question(this.components);
            this.btnGetShippingMethods = new RT_CoreUi.Controls.SimpleButton_Question(this.components);
            this.btnGetWarehouses = new RT_CoreUi.Controls.SimpleButton_Question(this.components);
            this.btnGetOrders = new RT_CoreUi.Controls.SimpleButton_Question(this.components);
            this.btnGetProducts = new RT_CoreUi.Controls.SimpleButton_Question(this.components);
            this.btnGetProductSingle = new RT_CoreUi.Controls.SimpleButton_Question(this.components);
            this.btnProductMatchSelected = new RT_CoreUi.Controls.SimpleButton_Question(this.components);
            this.btnProductUpdate = new RT_CoreUi.Controls.SimpleButton_Question(this.components);
            this.btnQtyUpdateTest = new RT_CoreUi.Controls.SimpleButton_Question(this.components);
            this.btnQtyUpdateBatch = new RT_CoreUi.Controls.SimpleButton_Question(this.components);
            this.btnShipmentTest = new RT_CoreUi.Controls.SimpleButton_Question(this.components);
            this.btnOrderStatusTest = new RT_CoreUi.Controls.SimpleButton_Question(this.components);
            this.btnMethodsList = new RT_CoreUi.Controls.SimpleButton_Question(this.components);
            this.btnCustomerTest = new RT_CoreUi.Controls.SimpleButton_Question(this.components);
            this.btnChildtemTest = new RT_CoreUi.Controls.SimpleButton_Question(this.components);
            this.xtraTabControl2 = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageMain = new DevExpress.XtraTab.XtraTabPage();
            this.tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            this.tabPageOrder = new DevExpress.XtraTab.XtraTabPage();
            this.tabpageProducts = new DevExpress.XtraTab.XtraTabPage();
            this.tabpageWarehouse = new DevExpress.XtraTab.XtraTabPage();
            this.gcWarehouse = new DevExpress.XtraGrid.GridControl();
            this.bsWarehouses = new System.Windows.Forms.BindingSource(this.components);
            this.gvWarehouse = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colWebId2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bgwLoadRtProducts = new System.ComponentModel.BackgroundWorker();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lookupCartCreds = new DevExpress.XtraEditors.LookUpEdit();
            this.bsCartCreds = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gvVariants)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInventories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRtProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOrderItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOrderCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFulfillments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoRequest.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoResult.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).BeginInit();
            this.stackPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).BeginInit();
            this.xtraTabControl2.SuspendLayout();
            this.tabPageMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).BeginInit();
            this.tablePanel2.SuspendLayout();
            this.tabPageOrder.SuspendLayout();
            this.tabpageProducts.SuspendLayout();
            this.tabpageWarehouse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcWarehouse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWarehouses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWarehouse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCartCreds.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCartCreds)).BeginInit();
            this.SuspendLayout();
            // 
            // gvVariants
            // 
            this.gvVariants.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colVariantId,
            this.colVariantModel,
            this.colSku1,
            this.colName1,
            this.colPrice,
            this.colSize1ValueId,
            this.colSize1ValueName,
            this.colSize2ValueId,
            this.colSize2ValueName,
            this.colColorValueId,
            this.colColorValueName,
            this.colRTProductId});
            this.gvVariants.DetailHeight = 268;
            this.gvVariants.GridControl = this.gcProducts;
            this.gvVariants.Name = "gvVariants";
            // 
            // colVariantId
            // 
            this.colVariantId.FieldName = "VariantId";
            this.colVariantId.MinWidth = 86;
            this.colVariantId.Name = "colVariantId";
            this.colVariantId.OptionsColumn.AllowEdit = false;
            this.colVariantId.Visible = true;
            this.colVariantId.VisibleIndex = 1;
            this.colVariantId.Width = 86;
            // 
            // colVariantModel
            // 
            this.colVariantModel.FieldName = "VariantModel";
            this.colVariantModel.MinWidth = 86;
            this.colVariantModel.Name = "colVariantModel";
            this.colVariantModel.OptionsColumn.AllowEdit = false;
            this.colVariantModel.Visible = true;
            this.colVariantModel.VisibleIndex = 2;
            this.colVariantModel.Width = 86;
            // 
            // colSku1
            // 
            this.colSku1.FieldName = "Sku";
            this.colSku1.MinWidth = 86;
            this.colSku1.Name = "colSku1";
            this.colSku1.OptionsColumn.AllowEdit = false;
            this.colSku1.Visible = true;
            this.colSku1.VisibleIndex = 3;
            this.colSku1.Width = 86;
            // 
            // colName1
            // 
            this.colName1.FieldName = "Name";
            this.colName1.MinWidth = 86;
            this.colName1.Name = "colName1";
            this.colName1.OptionsColumn.AllowEdit = false;
            this.colName1.Visible = true;
            this.colName1.VisibleIndex = 4;
            this.colName1.Width = 86;
            // 
            // colPrice
            // 
            this.colPrice.FieldName = "Price";
            this.colPrice.MinWidth = 86;
            this.colPrice.Name = "colPrice";
            this.colPrice.OptionsColumn.AllowEdit = false;
            this.colPrice.Visible = true;
            this.colPrice.VisibleIndex = 5;
            this.colPrice.Width = 86;
            // 
            // colSize1ValueId
            // 
            this.colSize1ValueId.FieldName = "Size1ValueId";
            this.colSize1ValueId.MinWidth = 86;
            this.colSize1ValueId.Name = "colSize1ValueId";
            this.colSize1ValueId.OptionsColumn.AllowEdit = false;
            this.colSize1ValueId.Visible = true;
            this.colSize1ValueId.VisibleIndex = 6;
            this.colSize1ValueId.Width = 86;
            // 
            // colSize1ValueName
            // 
            this.colSize1ValueName.FieldName = "Size1ValueName";
            this.colSize1ValueName.MinWidth = 86;
            this.colSize1ValueName.Name = "colSize1ValueName";
            this.colSize1ValueName.OptionsColumn.AllowEdit = false;
            this.colSize1ValueName.Visible = true;
            this.colSize1ValueName.VisibleIndex = 7;
            this.colSize1ValueName.Width = 86;
            // 
            // colSize2ValueId
            // 
            this.colSize2ValueId.FieldName = "Size2ValueId";
            this.colSize2ValueId.MinWidth = 86;
            this.colSize2ValueId.Name = "colSize2ValueId";
            this.colSize2ValueId.OptionsColumn.AllowEdit = false;
            this.colSize2ValueId.Visible = true;
            this.colSize2ValueId.VisibleIndex = 8;
            this.colSize2ValueId.Width = 86;
            // 
            // colSize2ValueName
            // 
            this.colSize2ValueName.FieldName = "Size2ValueName";
            this.colSize2ValueName.MinWidth = 86;
            this.colSize2ValueName.Name = "colSize2ValueName";
            this.colSize2ValueName.OptionsColumn.AllowEdit = false;
            this.colSize2ValueName.Visible = true;
            this.colSize2ValueName.VisibleIndex = 9;
            this.colSize2ValueName.Width = 86;
            // 
            // colColorValueId
            // 
            this.colColorValueId.FieldName = "ColorValueId";
            this.colColorValueId.MinWidth = 86;
            this.colColorValueId.Name = "colColorValueId";
            this.colColorValueId.OptionsColumn.AllowEdit = false;
            this.colColorValueId.Visible = true;
            this.colColorValueId.VisibleIndex = 10;
            this.colColorValueId.Width = 86;
            // 
            // colColorValueName
            // 
            this.colColorValueName.FieldName = "ColorValueName";
            this.colColorValueName.MinWidth = 86;
            this.colColorValueName.Name = "colColorValueName";
            this.colColorValueName.OptionsColumn.AllowEdit = false;
            this.colColorValueName.Visible = true;
            this.colColorValueName.VisibleIndex = 11;
            this.colColorValueName.Width = 86;
            // 
            // colRTProductId
            // 
            this.colRTProductId.FieldName = "RTProductId";
            this.colRTProductId.MinWidth = 86;
            this.colRTProductId.Name = "colRTProductId";
            this.colRTProductId.OptionsColumn.AllowEdit = false;
            this.colRTProductId.Visible = true;
            this.colRTProductId.VisibleIndex = 0;
            this.colRTProductId.Width = 86;
            // 
            // gcProducts
            // 
            this.gcProducts.DataSource = this.bsProducts;
            this.gcProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcProducts.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            gridLevelNode1.LevelTemplate = this.gvVariants;
            gridLevelNode2.LevelTemplate = this.gvInventories;
            gridLevelNode2.RelationName = "Inventories";
            gridLevelNode3.LevelTemplate = this.gvRtProduct;
            gridLevelNode3.RelationName = "RTProduct";
            gridLevelNode1.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode2,
            gridLevelNode3});
            gridLevelNode1.RelationName = "Variants";
            this.gcProducts.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gcProducts.Location = new System.Drawing.Point(0, 0);
            this.gcProducts.MainView = this.gvProducts;
            this.gcProducts.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gcProducts.Name = "gcProducts";
            this.gcProducts.Size = new System.Drawing.Size(777, 478);
            this.gcProducts.TabIndex = 0;
            this.gcProducts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvProducts,
            this.gvInventories,
            this.gvRtProduct,
            this.gvVariants});
            // 
            // bsProducts
            // 
            this.bsProducts.DataSource = typeof(EntityServices.Api2Cart_v1_1.Models.a2cProductViewModel);
            // 
            // gvProducts
            // 
            this.gvProducts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colId1,
            this.colWebStoreProviderId1,
            this.colApi2CartCredId1,
            this.colWebId1,
            this.colSku,
            this.colU_Model,
            this.colName,
            this.colDescription,
            this.colSize1OptionId,
            this.colSize2OptionId,
            this.colColorOptionId});
            this.gvProducts.DetailHeight = 268;
            this.gvProducts.GridControl = this.gcProducts;
            this.gvProducts.Name = "gvProducts";
            // 
            // colId1
            // 
            this.colId1.FieldName = "Id";
            this.colId1.MinWidth = 86;
            this.colId1.Name = "colId1";
            this.colId1.OptionsColumn.AllowEdit = false;
            this.colId1.Width = 64;
            // 
            // colWebStoreProviderId1
            // 
            this.colWebStoreProviderId1.FieldName = "WebStoreProviderId";
            this.colWebStoreProviderId1.MinWidth = 86;
            this.colWebStoreProviderId1.Name = "colWebStoreProviderId1";
            this.colWebStoreProviderId1.OptionsColumn.AllowEdit = false;
            this.colWebStoreProviderId1.Width = 64;
            // 
            // colApi2CartCredId1
            // 
            this.colApi2CartCredId1.FieldName = "Api2CartCredId";
            this.colApi2CartCredId1.MinWidth = 86;
            this.colApi2CartCredId1.Name = "colApi2CartCredId1";
            this.colApi2CartCredId1.OptionsColumn.AllowEdit = false;
            this.colApi2CartCredId1.Width = 64;
            // 
            // colWebId1
            // 
            this.colWebId1.FieldName = "WebId";
            this.colWebId1.MinWidth = 86;
            this.colWebId1.Name = "colWebId1";
            this.colWebId1.OptionsColumn.AllowEdit = false;
            this.colWebId1.Visible = true;
            this.colWebId1.VisibleIndex = 0;
            this.colWebId1.Width = 109;
            // 
            // colSku
            // 
            this.colSku.FieldName = "Sku";
            this.colSku.MinWidth = 86;
            this.colSku.Name = "colSku";
            this.colSku.OptionsColumn.AllowEdit = false;
            this.colSku.Visible = true;
            this.colSku.VisibleIndex = 1;
            this.colSku.Width = 86;
            // 
            // colU_Model
            // 
            this.colU_Model.FieldName = "U_Model";
            this.colU_Model.MinWidth = 86;
            this.colU_Model.Name = "colU_Model";
            this.colU_Model.OptionsColumn.AllowEdit = false;
            this.colU_Model.Visible = true;
            this.colU_Model.VisibleIndex = 2;
            this.colU_Model.Width = 86;
            // 
            // colName
            // 
            this.colName.FieldName = "Name";
            this.colName.MinWidth = 86;
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 3;
            this.colName.Width = 86;
            // 
            // colDescription
            // 
            this.colDescription.FieldName = "Description";
            this.colDescription.MinWidth = 86;
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 4;
            this.colDescription.Width = 86;
            // 
            // colSize1OptionId
            // 
            this.colSize1OptionId.FieldName = "Size1OptionId";
            this.colSize1OptionId.MinWidth = 86;
            this.colSize1OptionId.Name = "colSize1OptionId";
            this.colSize1OptionId.OptionsColumn.AllowEdit = false;
            this.colSize1OptionId.Visible = true;
            this.colSize1OptionId.VisibleIndex = 5;
            this.colSize1OptionId.Width = 86;
            // 
            // colSize2OptionId
            // 
            this.colSize2OptionId.FieldName = "Size2OptionId";
            this.colSize2OptionId.MinWidth = 86;
            this.colSize2OptionId.Name = "colSize2OptionId";
            this.colSize2OptionId.OptionsColumn.AllowEdit = false;
            this.colSize2OptionId.Visible = true;
            this.colSize2OptionId.VisibleIndex = 6;
            this.colSize2OptionId.Width = 86;
            // 
            // colColorOptionId
            // 
            this.colColorOptionId.FieldName = "ColorOptionId";
            this.colColorOptionId.MinWidth = 86;
            this.colColorOptionId.Name = "colColorOptionId";
            this.colColorOptionId.OptionsColumn.AllowEdit = false;
            this.colColorOptionId.Visible = true;
            this.colColorOptionId.VisibleIndex = 7;
            this.colColorOptionId.Width = 86;
            // 
            // gvInventories
            // 
            this.gvInventories.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colwarehouse_id,
            this.colquantity,
            this.colin_stock});
            this.gvInventories.DetailHeight = 268;
            this.gvInventories.GridControl = this.gcProducts;
            this.gvInventories.Name = "gvInventories";
            // 
            // colwarehouse_id
            // 
            this.colwarehouse_id.FieldName = "warehouse_id";
            this.colwarehouse_id.MinWidth = 86;
            this.colwarehouse_id.Name = "colwarehouse_id";
            this.colwarehouse_id.OptionsColumn.AllowEdit = false;
            this.colwarehouse_id.Visible = true;
            this.colwarehouse_id.VisibleIndex = 0;
            this.colwarehouse_id.Width = 86;
            // 
            // colquantity
            // 
            this.colquantity.FieldName = "quantity";
            this.colquantity.MinWidth = 86;
            this.colquantity.Name = "colquantity";
            this.colquantity.OptionsColumn.AllowEdit = false;
            this.colquantity.Visible = true;
            this.colquantity.VisibleIndex = 1;
            this.colquantity.Width = 86;
            // 
            // colin_stock
            // 
            this.colin_stock.FieldName = "in_stock";
            this.colin_stock.MinWidth = 86;
            this.colin_stock.Name = "colin_stock";
            this.colin_stock.OptionsColumn.AllowEdit = false;
            this.colin_stock.Visible = true;
            this.colin_stock.VisibleIndex = 2;
            this.colin_stock.Width = 86;
            // 
            // gvRtProduct
            // 
            this.gvRtProduct.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSku2,
            this.colSkuExtended,
            this.colDescription1,
            this.colSize1,
            this.colSize2,
            this.colColor});
            this.gvRtProduct.DetailHeight = 268;
            this.gvRtProduct.GridControl = this.gcProducts;
            this.gvRtProduct.Name = "gvRtProduct";
            // 
            // colSku2
            // 
            this.colSku2.FieldName = "Sku";
            this.colSku2.MinWidth = 86;
            this.colSku2.Name = "colSku2";
            this.colSku2.OptionsColumn.AllowEdit = false;
            this.colSku2.Visible = true;
            this.colSku2.VisibleIndex = 0;
            this.colSku2.Width = 64;
            // 
            // colSkuExtended
            // 
            this.colSkuExtended.FieldName = "SkuExtended";
            this.colSkuExtended.MinWidth = 86;
            this.colSkuExtended.Name = "colSkuExtended";
            this.colSkuExtended.OptionsColumn.AllowEdit = false;
            this.colSkuExtended.Visible = true;
            this.colSkuExtended.VisibleIndex = 1;
            this.colSkuExtended.Width = 64;
            // 
            // colDescription1
            // 
            this.colDescription1.FieldName = "Description";
            this.colDescription1.MinWidth = 86;
            this.colDescription1.Name = "colDescription1";
            this.colDescription1.OptionsColumn.AllowEdit = false;
            this.colDescription1.Visible = true;
            this.colDescription1.VisibleIndex = 2;
            this.colDescription1.Width = 64;
            // 
            // colSize1
            // 
            this.colSize1.FieldName = "Size1";
            this.colSize1.MinWidth = 86;
            this.colSize1.Name = "colSize1";
            this.colSize1.OptionsColumn.AllowEdit = false;
            this.colSize1.Visible = true;
            this.colSize1.VisibleIndex = 3;
            this.colSize1.Width = 64;
            // 
            // colSize2
            // 
            this.colSize2.FieldName = "Size2";
            this.colSize2.MinWidth = 86;
            this.colSize2.Name = "colSize2";
            this.colSize2.OptionsColumn.AllowEdit = false;
            this.colSize2.Visible = true;
            this.colSize2.VisibleIndex = 4;
            this.colSize2.Width = 64;
            // 
            // colColor
            // 
            this.colColor.FieldName = "Color";
            this.colColor.MinWidth = 86;
            this.colColor.Name = "colColor";
            this.colColor.OptionsColumn.AllowEdit = false;
            this.colColor.Visible = true;
            this.colColor.VisibleIndex = 5;
            this.colColor.Width = 64;
            // 
            // gvOrderItems
            // 
            this.gvOrderItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colWebProductId,
            this.colWebVariantId,
            this.colUnitPrice,
            this.colQuantity1,
            this.colDiscountAmount,
            this.colTotalPrice,
            this.colTax_Percent,
            this.colTax_Amount,
            this.colShippedQty});
            this.gvOrderItems.DetailHeight = 268;
            this.gvOrderItems.GridControl = this.gcOrders;
            this.gvOrderItems.Name = "gvOrderItems";
            // 
            // colWebProductId
            // 
            this.colWebProductId.FieldName = "WebProductId";
            this.colWebProductId.MinWidth = 86;
            this.colWebProductId.Name = "colWebProductId";
            this.colWebProductId.OptionsColumn.AllowEdit = false;
            this.colWebProductId.Visible = true;
            this.colWebProductId.VisibleIndex = 0;
            this.colWebProductId.Width = 86;
            // 
            // colWebVariantId
            // 
            this.colWebVariantId.FieldName = "WebVariantId";
            this.colWebVariantId.MinWidth = 86;
            this.colWebVariantId.Name = "colWebVariantId";
            this.colWebVariantId.OptionsColumn.AllowEdit = false;
            this.colWebVariantId.Visible = true;
            this.colWebVariantId.VisibleIndex = 1;
            this.colWebVariantId.Width = 86;
            // 
            // colUnitPrice
            // 
            this.colUnitPrice.FieldName = "UnitPrice";
            this.colUnitPrice.MinWidth = 86;
            this.colUnitPrice.Name = "colUnitPrice";
            this.colUnitPrice.OptionsColumn.AllowEdit = false;
            this.colUnitPrice.Visible = true;
            this.colUnitPrice.VisibleIndex = 2;
            this.colUnitPrice.Width = 86;
            // 
            // colQuantity1
            // 
            this.colQuantity1.FieldName = "Quantity";
            this.colQuantity1.MinWidth = 86;
            this.colQuantity1.Name = "colQuantity1";
            this.colQuantity1.OptionsColumn.AllowEdit = false;
            this.colQuantity1.Visible = true;
            this.colQuantity1.VisibleIndex = 3;
            this.colQuantity1.Width = 86;
            // 
            // colDiscountAmount
            // 
            this.colDiscountAmount.FieldName = "DiscountAmount";
            this.colDiscountAmount.MinWidth = 86;
            this.colDiscountAmount.Name = "colDiscountAmount";
            this.colDiscountAmount.OptionsColumn.AllowEdit = false;
            this.colDiscountAmount.Visible = true;
            this.colDiscountAmount.VisibleIndex = 4;
            this.colDiscountAmount.Width = 86;
            // 
            // colTotalPrice
            // 
            this.colTotalPrice.FieldName = "TotalPrice";
            this.colTotalPrice.MinWidth = 86;
            this.colTotalPrice.Name = "colTotalPrice";
            this.colTotalPrice.OptionsColumn.AllowEdit = false;
            this.colTotalPrice.Visible = true;
            this.colTotalPrice.VisibleIndex = 5;
            this.colTotalPrice.Width = 86;
            // 
            // colTax_Percent
            // 
            this.colTax_Percent.FieldName = "Tax_Percent";
            this.colTax_Percent.MinWidth = 86;
            this.colTax_Percent.Name = "colTax_Percent";
            this.colTax_Percent.OptionsColumn.AllowEdit = false;
            this.colTax_Percent.Visible = true;
            this.colTax_Percent.VisibleIndex = 6;
            this.colTax_Percent.Width = 86;
            // 
            // colTax_Amount
            // 
            this.colTax_Amount.FieldName = "Tax_Amount";
            this.colTax_Amount.MinWidth = 86;
            this.colTax_Amount.Name = "colTax_Amount";
            this.colTax_Amount.OptionsColumn.AllowEdit = false;
            this.colTax_Amount.Visible = true;
            this.colTax_Amount.VisibleIndex = 7;
            this.colTax_Amount.Width = 86;
            // 
            // colShippedQty
            // 
            this.colShippedQty.FieldName = "ShippedQty";
            this.colShippedQty.MinWidth = 86;
            this.colShippedQty.Name = "colShippedQty";
            this.colShippedQty.OptionsColumn.AllowEdit = false;
            this.colShippedQty.Visible = true;
            this.colShippedQty.VisibleIndex = 8;
            this.colShippedQty.Width = 86;
            // 
            // gcOrders
            // 
            this.gcOrders.DataSource = this.bsOrders;
            this.gcOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcOrders.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            gridLevelNode4.LevelTemplate = this.gvOrderItems;
            gridLevelNode4.RelationName = "OrderItems";
            gridLevelNode5.LevelTemplate = this.gvOrderCustomer;
            gridLevelNode5.RelationName = "Customer";
            gridLevelNode6.LevelTemplate = this.gvFulfillments;
            gridLevelNode6.RelationName = "Fulfillments";
            this.gcOrders.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode4,
            gridLevelNode5,
            gridLevelNode6});
            this.gcOrders.Location = new System.Drawing.Point(0, 0);
            this.gcOrders.MainView = this.gvOrders;
            this.gcOrders.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gcOrders.Name = "gcOrders";
            this.gcOrders.Size = new System.Drawing.Size(777, 478);
            this.gcOrders.TabIndex = 0;
            this.gcOrders.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvOrderCustomer,
            this.gvFulfillments,
            this.gvOrders,
            this.gvOrderItems});
            // 
            // bsOrders
            // 
            this.bsOrders.DataSource = typeof(EntityServices.Api2Cart_v1_1.Models.a2cOrderViewModel);
            // 
            // gvOrderCustomer
            // 
            this.gvOrderCustomer.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colWebCustomerId,
            this.colWebCustomerEmail,
            this.colWebCustomerFirstName,
            this.colWebCustomerLastName});
            this.gvOrderCustomer.DetailHeight = 268;
            this.gvOrderCustomer.GridControl = this.gcOrders;
            this.gvOrderCustomer.Name = "gvOrderCustomer";
            // 
            // colWebCustomerId
            // 
            this.colWebCustomerId.FieldName = "WebCustomerId";
            this.colWebCustomerId.MinWidth = 86;
            this.colWebCustomerId.Name = "colWebCustomerId";
            this.colWebCustomerId.OptionsColumn.AllowEdit = false;
            this.colWebCustomerId.Visible = true;
            this.colWebCustomerId.VisibleIndex = 0;
            this.colWebCustomerId.Width = 86;
            // 
            // colWebCustomerEmail
            // 
            this.colWebCustomerEmail.FieldName = "WebCustomerEmail";
            this.colWebCustomerEmail.MinWidth = 86;
            this.colWebCustomerEmail.Name = "colWebCustomerEmail";
            this.colWebCustomerEmail.OptionsColumn.AllowEdit = false;
            this.colWebCustomerEmail.Visible = true;
            this.colWebCustomerEmail.VisibleIndex = 1;
            this.colWebCustomerEmail.Width = 86;
            // 
            // colWebCustomerFirstName
            // 
            this.colWebCustomerFirstName.FieldName = "WebCustomerFirstName";
            this.colWebCustomerFirstName.MinWidth = 86;
            this.colWebCustomerFirstName.Name = "colWebCustomerFirstName";
            this.colWebCustomerFirstName.OptionsColumn.AllowEdit = false;
            this.colWebCustomerFirstName.Visible = true;
            this.colWebCustomerFirstName.VisibleIndex = 2;
            this.colWebCustomerFirstName.Width = 86;
            // 
            // colWebCustomerLastName
            // 
            this.colWebCustomerLastName.FieldName = "WebCustomerLastName";
            this.colWebCustomerLastName.MinWidth = 86;
            this.colWebCustomerLastName.Name = "colWebCustomerLastName";
            this.colWebCustomerLastName.OptionsColumn.AllowEdit = false;
            this.colWebCustomerLastName.Visible = true;
            this.colWebCustomerLastName.VisibleIndex = 3;
            this.colWebCustomerLastName.Width = 86;
            // 
            // gvFulfillments
            // 
            this.gvFulfillments.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colWebId3,
            this.colWebName1,
            this.colWebTrackingCompany,
            this.colWebTrackingNumber,
            this.colWebTrackingUrl});
            this.gvFulfillments.DetailHeight = 268;
            this.gvFulfillments.GridControl = this.gcOrders;
            this.gvFulfillments.Name = "gvFulfillments";
            // 
            // colWebId3
            // 
            this.colWebId3.FieldName = "WebId";
            this.colWebId3.MinWidth = 86;
            this.colWebId3.Name = "colWebId3";
            this.colWebId3.OptionsColumn.AllowEdit = false;
            this.colWebId3.Visible = true;
            this.colWebId3.VisibleIndex = 0;
            this.colWebId3.Width = 86;
            // 
            // colWebName1
            // 
            this.colWebName1.FieldName = "WebName";
            this.colWebName1.MinWidth = 86;
            this.colWebName1.Name = "colWebName1";
            this.colWebName1.OptionsColumn.AllowEdit = false;
            this.colWebName1.Visible = true;
            this.colWebName1.VisibleIndex = 1;
            this.colWebName1.Width = 86;
            // 
            // colWebTrackingCompany
            // 
            this.colWebTrackingCompany.FieldName = "WebTrackingCompany";
            this.colWebTrackingCompany.MinWidth = 86;
            this.colWebTrackingCompany.Name = "colWebTrackingCompany";
            this.colWebTrackingCompany.OptionsColumn.AllowEdit = false;
            this.colWebTrackingCompany.Visible = true;
            this.colWebTrackingCompany.VisibleIndex = 2;
            this.colWebTrackingCompany.Width = 86;
            // 
            // colWebTrackingNumber
            // 
            this.colWebTrackingNumber.FieldName = "WebTrackingNumber";
            this.colWebTrackingNumber.MinWidth = 86;
            this.colWebTrackingNumber.Name = "colWebTrackingNumber";
            this.colWebTrackingNumber.OptionsColumn.AllowEdit = false;
            this.colWebTrackingNumber.Visible = true;
            this.colWebTrackingNumber.VisibleIndex = 3;
            this.colWebTrackingNumber.Width = 86;
            // 
            // colWebTrackingUrl
            // 
            this.colWebTrackingUrl.FieldName = "WebTrackingUrl";
            this.colWebTrackingUrl.MinWidth = 86;
            this.colWebTrackingUrl.Name = "colWebTrackingUrl";
            this.colWebTrackingUrl.OptionsColumn.AllowEdit = false;
            this.colWebTrackingUrl.Visible = true;
            this.colWebTrackingUrl.VisibleIndex = 4;
            this.colWebTrackingUrl.Width = 86;
            // 
            // gvOrders
            // 
            this.gvOrders.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colId,
            this.colWebStoreProviderId,
            this.colApi2CartCredId,
            this.colWebId,
            this.colOrderId,
            this.colStatus,
            this.colA2CCustomerId,
            this.colWebCreateAt,
            this.colWebModifiedAt,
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
            this.colShippingTotal,
            this.colFinancialStatus,
            this.colFulfillmentStatus});
            this.gvOrders.DetailHeight = 268;
            this.gvOrders.GridControl = this.gcOrders;
            this.gvOrders.Name = "gvOrders";
            // 
            // colId
            // 
            this.colId.FieldName = "Id";
            this.colId.MinWidth = 86;
            this.colId.Name = "colId";
            this.colId.OptionsColumn.AllowEdit = false;
            this.colId.Width = 86;
            // 
            // colWebStoreProviderId
            // 
            this.colWebStoreProviderId.FieldName = "WebStoreProviderId";
            this.colWebStoreProviderId.MinWidth = 86;
            this.colWebStoreProviderId.Name = "colWebStoreProviderId";
            this.colWebStoreProviderId.OptionsColumn.AllowEdit = false;
            this.colWebStoreProviderId.Width = 86;
            // 
            // colApi2CartCredId
            // 
            this.colApi2CartCredId.FieldName = "Api2CartCredId";
            this.colApi2CartCredId.MinWidth = 86;
            this.colApi2CartCredId.Name = "colApi2CartCredId";
            this.colApi2CartCredId.OptionsColumn.AllowEdit = false;
            this.colApi2CartCredId.Width = 86;
            // 
            // colWebId
            // 
            this.colWebId.FieldName = "WebId";
            this.colWebId.MinWidth = 86;
            this.colWebId.Name = "colWebId";
            this.colWebId.OptionsColumn.AllowEdit = false;
            this.colWebId.Visible = true;
            this.colWebId.VisibleIndex = 0;
            this.colWebId.Width = 109;
            // 
            // colOrderId
            // 
            this.colOrderId.FieldName = "OrderId";
            this.colOrderId.MinWidth = 86;
            this.colOrderId.Name = "colOrderId";
            this.colOrderId.OptionsColumn.AllowEdit = false;
            this.colOrderId.Visible = true;
            this.colOrderId.VisibleIndex = 1;
            this.colOrderId.Width = 86;
            // 
            // colStatus
            // 
            this.colStatus.FieldName = "Status";
            this.colStatus.MinWidth = 86;
            this.colStatus.Name = "colStatus";
            this.colStatus.OptionsColumn.AllowEdit = false;
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 2;
            this.colStatus.Width = 86;
            // 
            // colA2CCustomerId
            // 
            this.colA2CCustomerId.FieldName = "A2CCustomerId";
            this.colA2CCustomerId.MinWidth = 86;
            this.colA2CCustomerId.Name = "colA2CCustomerId";
            this.colA2CCustomerId.OptionsColumn.AllowEdit = false;
            this.colA2CCustomerId.Visible = true;
            this.colA2CCustomerId.VisibleIndex = 3;
            this.colA2CCustomerId.Width = 86;
            // 
            // colWebCreateAt
            // 
            this.colWebCreateAt.FieldName = "WebCreateAt";
            this.colWebCreateAt.MinWidth = 86;
            this.colWebCreateAt.Name = "colWebCreateAt";
            this.colWebCreateAt.OptionsColumn.AllowEdit = false;
            this.colWebCreateAt.Visible = true;
            this.colWebCreateAt.VisibleIndex = 4;
            this.colWebCreateAt.Width = 86;
            // 
            // colWebModifiedAt
            // 
            this.colWebModifiedAt.FieldName = "WebModifiedAt";
            this.colWebModifiedAt.MinWidth = 86;
            this.colWebModifiedAt.Name = "colWebModifiedAt";
            this.colWebModifiedAt.OptionsColumn.AllowEdit = false;
            this.colWebModifiedAt.Visible = true;
            this.colWebModifiedAt.VisibleIndex = 5;
            this.colWebModifiedAt.Width = 86;
            // 
            // colShippingFirstName
            // 
            this.colShippingFirstName.FieldName = "ShippingFirstName";
            this.colShippingFirstName.MinWidth = 86;
            this.colShippingFirstName.Name = "colShippingFirstName";
            this.colShippingFirstName.OptionsColumn.AllowEdit = false;
            this.colShippingFirstName.Visible = true;
            this.colShippingFirstName.VisibleIndex = 6;
            this.colShippingFirstName.Width = 86;
            // 
            // colShippingLastName
            // 
            this.colShippingLastName.FieldName = "ShippingLastName";
            this.colShippingLastName.MinWidth = 86;
            this.colShippingLastName.Name = "colShippingLastName";
            this.colShippingLastName.OptionsColumn.AllowEdit = false;
            this.colShippingLastName.Visible = true;
            this.colShippingLastName.VisibleIndex = 7;
            this.colShippingLastName.Width = 86;
            // 
            // colShippingAddress1
            // 
            this.colShippingAddress1.FieldName = "ShippingAddress1";
            this.colShippingAddress1.MinWidth = 86;
            this.colShippingAddress1.Name = "colShippingAddress1";
            this.colShippingAddress1.OptionsColumn.AllowEdit = false;
            this.colShippingAddress1.Visible = true;
            this.colShippingAddress1.VisibleIndex = 8;
            this.colShippingAddress1.Width = 86;
            // 
            // colShippingAddress2
            // 
            this.colShippingAddress2.FieldName = "ShippingAddress2";
            this.colShippingAddress2.MinWidth = 86;
            this.colShippingAddress2.Name = "colShippingAddress2";
            this.colShippingAddress2.OptionsColumn.AllowEdit = false;
            this.colShippingAddress2.Visible = true;
            this.colShippingAddress2.VisibleIndex = 9;
            this.colShippingAddress2.Width = 86;
            // 
            // colShippingCity
            // 
            this.colShippingCity.FieldName = "ShippingCity";
            this.colShippingCity.MinWidth = 86;
            this.colShippingCity.Name = "colShippingCity";
            this.colShippingCity.OptionsColumn.AllowEdit = false;
            this.colShippingCity.Visible = true;
            this.colShippingCity.VisibleIndex = 10;
            this.colShippingCity.Width = 86;
            // 
            // colShippingState
            // 
            this.colShippingState.FieldName = "ShippingState";
            this.colShippingState.MinWidth = 86;
            this.colShippingState.Name = "colShippingState";
            this.colShippingState.OptionsColumn.AllowEdit = false;
            this.colShippingState.Visible = true;
            this.colShippingState.VisibleIndex = 11;
            this.colShippingState.Width = 86;
            // 
            // colShippingZip
            // 
            this.colShippingZip.FieldName = "ShippingZip";
            this.colShippingZip.MinWidth = 86;
            this.colShippingZip.Name = "colShippingZip";
            this.colShippingZip.OptionsColumn.AllowEdit = false;
            this.colShippingZip.Visible = true;
            this.colShippingZip.VisibleIndex = 12;
            this.colShippingZip.Width = 86;
            // 
            // colBillingFirstName
            // 
            this.colBillingFirstName.FieldName = "BillingFirstName";
            this.colBillingFirstName.MinWidth = 86;
            this.colBillingFirstName.Name = "colBillingFirstName";
            this.colBillingFirstName.OptionsColumn.AllowEdit = false;
            this.colBillingFirstName.Visible = true;
            this.colBillingFirstName.VisibleIndex = 13;
            this.colBillingFirstName.Width = 86;
            // 
            // colBillingLastName
            // 
            this.colBillingLastName.FieldName = "BillingLastName";
            this.colBillingLastName.MinWidth = 86;
            this.colBillingLastName.Name = "colBillingLastName";
            this.colBillingLastName.OptionsColumn.AllowEdit = false;
            this.colBillingLastName.Visible = true;
            this.colBillingLastName.VisibleIndex = 14;
            this.colBillingLastName.Width = 86;
            // 
            // colBillingAddress1
            // 
            this.colBillingAddress1.FieldName = "BillingAddress1";
            this.colBillingAddress1.MinWidth = 86;
            this.colBillingAddress1.Name = "colBillingAddress1";
            this.colBillingAddress1.OptionsColumn.AllowEdit = false;
            this.colBillingAddress1.Visible = true;
            this.colBillingAddress1.VisibleIndex = 15;
            this.colBillingAddress1.Width = 86;
            // 
            // colBillingAddress2
            // 
            this.colBillingAddress2.FieldName = "BillingAddress2";
            this.colBillingAddress2.MinWidth = 86;
            this.colBillingAddress2.Name = "colBillingAddress2";
            this.colBillingAddress2.OptionsColumn.AllowEdit = false;
            this.colBillingAddress2.Visible = true;
            this.colBillingAddress2.VisibleIndex = 16;
            this.colBillingAddress2.Width = 86;
            // 
            // colBillingCity
            // 
            this.colBillingCity.FieldName = "BillingCity";
            this.colBillingCity.MinWidth = 86;
            this.colBillingCity.Name = "colBillingCity";
            this.colBillingCity.OptionsColumn.AllowEdit = false;
            this.colBillingCity.Visible = true;
            this.colBillingCity.VisibleIndex = 17;
            this.colBillingCity.Width = 86;
            // 
            // colBillingState
            // 
            this.colBillingState.FieldName = "BillingState";
            this.colBillingState.MinWidth = 86;
            this.colBillingState.Name = "colBillingState";
            this.colBillingState.OptionsColumn.AllowEdit = false;
            this.colBillingState.Visible = true;
            this.colBillingState.VisibleIndex = 18;
            this.colBillingState.Width = 86;
            // 
            // colBillingZip
            // 
            this.colBillingZip.FieldName = "BillingZip";
            this.colBillingZip.MinWidth = 86;
            this.colBillingZip.Name = "colBillingZip";
            this.colBillingZip.OptionsColumn.AllowEdit = false;
            this.colBillingZip.Visible = true;
            this.colBillingZip.VisibleIndex = 19;
            this.colBillingZip.Width = 86;
            // 
            // colSubTotal
            // 
            this.colSubTotal.FieldName = "SubTotal";
            this.colSubTotal.MinWidth = 86;
            this.colSubTotal.Name = "colSubTotal";
            this.colSubTotal.OptionsColumn.AllowEdit = false;
            this.colSubTotal.Visible = true;
            this.colSubTotal.VisibleIndex = 20;
            this.colSubTotal.Width = 86;
            // 
            // colTax
            // 
            this.colTax.FieldName = "Tax";
            this.colTax.MinWidth = 86;
            this.colTax.Name = "colTax";
            this.colTax.OptionsColumn.AllowEdit = false;
            this.colTax.Visible = true;
            this.colTax.VisibleIndex = 21;
            this.colTax.Width = 86;
            // 
            // colTotal
            // 
            this.colTotal.FieldName = "Total";
            this.colTotal.MinWidth = 86;
            this.colTotal.Name = "colTotal";
            this.colTotal.OptionsColumn.AllowEdit = false;
            this.colTotal.Visible = true;
            this.colTotal.VisibleIndex = 22;
            this.colTotal.Width = 86;
            // 
            // colShippingTotal
            // 
            this.colShippingTotal.FieldName = "ShippingTotal";
            this.colShippingTotal.MinWidth = 86;
            this.colShippingTotal.Name = "colShippingTotal";
            this.colShippingTotal.OptionsColumn.AllowEdit = false;
            this.colShippingTotal.Visible = true;
            this.colShippingTotal.VisibleIndex = 23;
            this.colShippingTotal.Width = 86;
            // 
            // colFinancialStatus
            // 
            this.colFinancialStatus.FieldName = "FinancialStatus";
            this.colFinancialStatus.MinWidth = 86;
            this.colFinancialStatus.Name = "colFinancialStatus";
            this.colFinancialStatus.OptionsColumn.AllowEdit = false;
            this.colFinancialStatus.Visible = true;
            this.colFinancialStatus.VisibleIndex = 24;
            this.colFinancialStatus.Width = 86;
            // 
            // colFulfillmentStatus
            // 
            this.colFulfillmentStatus.FieldName = "FulfillmentStatus";
            this.colFulfillmentStatus.MinWidth = 86;
            this.colFulfillmentStatus.Name = "colFulfillmentStatus";
            this.colFulfillmentStatus.OptionsColumn.AllowEdit = false;
            this.colFulfillmentStatus.Visible = true;
            this.colFulfillmentStatus.VisibleIndex = 25;
            this.colFulfillmentStatus.Width = 86;
            // 
            // memoRequest
            // 
            this.tablePanel2.SetColumn(this.memoRequest, 0);
            this.memoRequest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoRequest.Location = new System.Drawing.Point(3, 3);
            this.memoRequest.Name = "memoRequest";
            this.tablePanel2.SetRow(this.memoRequest, 0);
            this.memoRequest.Size = new System.Drawing.Size(383, 472);
            this.memoRequest.TabIndex = 2;
            // 
            // memoResult
            // 
            this.tablePanel2.SetColumn(this.memoResult, 1);
            this.memoResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoResult.Location = new System.Drawing.Point(392, 3);
            this.memoResult.Name = "memoResult";
            this.tablePanel2.SetRow(this.memoResult, 0);
            this.memoResult.Size = new System.Drawing.Size(383, 472);
            this.memoResult.TabIndex = 1;
            // 
            // stackPanel1
            // 
            this.stackPanel1.Controls.Add(this.btnClose);
            this.stackPanel1.Controls.Add(this.btnCartInfo);
            this.stackPanel1.Controls.Add(this.btnGetShippingMethods);
            this.stackPanel1.Controls.Add(this.btnGetWarehouses);
            this.stackPanel1.Controls.Add(this.btnGetOrders);
            this.stackPanel1.Controls.Add(this.btnGetProducts);
            this.stackPanel1.Controls.Add(this.btnGetProductSingle);
            this.stackPanel1.Controls.Add(this.btnProductMatchSelected);
            this.stackPanel1.Controls.Add(this.btnProductUpdate);
            this.stackPanel1.Controls.Add(this.btnQtyUpdateTest);
            this.stackPanel1.Controls.Add(this.btnQtyUpdateBatch);
            this.stackPanel1.Controls.Add(this.btnShipmentTest);
            this.stackPanel1.Controls.Add(this.btnOrderStatusTest);
            this.stackPanel1.Controls.Add(this.btnMethodsList);
            this.stackPanel1.Controls.Add(this.btnCustomerTest);
            this.stackPanel1.Controls.Add(this.btnChildtemTest);
            this.stackPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stackPanel1.Location = new System.Drawing.Point(0, 0);
            this.stackPanel1.Name = "stackPanel1";
            this.stackPanel1.Size = new System.Drawing.Size(144, 527);
            this.stackPanel1.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            this.btnClose.Appearance.Options.UseBackColor = true;
            this.btnClose.Location = new System.Drawing.Point(7, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(130, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnCartInfo
            // 
            this.btnCartInfo.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnCartInfo.Appearance.Options.UseBackColor = true;
            this.btnCartInfo.Location = new System.Drawing.Point(7, 32);
            this.btnCartInfo.Name = "btnCartInfo";
            this.btnCartInfo.Size = new System.Drawing.Size(130, 23);
            this.btnCartInfo.TabIndex = 5;
            this.btnCartInfo.Text = "Cart Info";
            this.btnCartInfo.Click += new System.EventHandler(this.btnCartInfo_Click);
            // 
            // btnGetShippingMethods
            // 
            this.btnGetShippingMethods.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnGetShippingMethods.Appearance.Options.UseBackColor = true;
            this.btnGetShippingMethods.Location = new System.Drawing.Point(7, 61);
            this.btnGetShippingMethods.Name = "btnGetShippingMethods";
            this.btnGetShippingMethods.Size = new System.Drawing.Size(130, 23);
            this.btnGetShippingMethods.TabIndex = 6;
            this.btnGetShippingMethods.Text = "Get Shipping Methods";
            this.btnGetShippingMethods.Click += new System.EventHandler(this.btnGetShippingMethods_Click);
            // 
            // btnGetWarehouses
            // 
            this.btnGetWarehouses.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnGetWarehouses.Appearance.Options.UseBackColor = true;
            this.btnGetWarehouses.Location = new System.Drawing.Point(7, 90);
            this.btnGetWarehouses.Name = "btnGetWarehouses";
            this.btnGetWarehouses.Size = new System.Drawing.Size(130, 23);
            this.btnGetWarehouses.TabIndex = 12;
            this.btnGetWarehouses.Text = "Get Warehouses";
            this.btnGetWarehouses.Click += new System.EventHandler(this.btnGetWarehouses_Click);
            // 
            // btnGetOrders
            // 
            this.btnGetOrders.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnGetOrders.Appearance.Options.UseBackColor = true;
            this.btnGetOrders.Location = new System.Drawing.Point(7, 119);
            this.btnGetOrders.Name = "btnGetOrders";
            this.btnGetOrders.Size = new System.Drawing.Size(130, 23);
            this.btnGetOrders.TabIndex = 1;
            this.btnGetOrders.Text = "Get Orders";
            this.btnGetOrders.Click += new System.EventHandler(this.btnGetOrders_Click);
            // 
            // btnGetProducts
            // 
            this.btnGetProducts.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnGetProducts.Appearance.Options.UseBackColor = true;
            this.btnGetProducts.Location = new System.Drawing.Point(7, 148);
            this.btnGetProducts.Name = "btnGetProducts";
            this.btnGetProducts.Size = new System.Drawing.Size(130, 23);
            this.btnGetProducts.TabIndex = 2;
            this.btnGetProducts.Text = "Get Products";
            this.btnGetProducts.Click += new System.EventHandler(this.btnGetProducts_Click);
            // 
            // btnGetProductSingle
            // 
            this.btnGetProductSingle.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnGetProductSingle.Appearance.Options.UseBackColor = true;
            this.btnGetProductSingle.Location = new System.Drawing.Point(7, 177);
            this.btnGetProductSingle.Name = "btnGetProductSingle";
            this.btnGetProductSingle.Size = new System.Drawing.Size(130, 23);
            this.btnGetProductSingle.TabIndex = 19;
            this.btnGetProductSingle.Text = "Get Product Single";
            this.btnGetProductSingle.Click += new System.EventHandler(this.btnGetProductSingle_Click);
            // 
            // btnProductMatchSelected
            // 
            this.btnProductMatchSelected.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnProductMatchSelected.Appearance.Options.UseBackColor = true;
            this.btnProductMatchSelected.Location = new System.Drawing.Point(7, 206);
            this.btnProductMatchSelected.Name = "btnProductMatchSelected";
            this.btnProductMatchSelected.Size = new System.Drawing.Size(130, 23);
            this.btnProductMatchSelected.TabIndex = 20;
            this.btnProductMatchSelected.Text = "Product Match Selected";
            this.btnProductMatchSelected.Click += new System.EventHandler(this.btnProductMatchSelected_Click);
            // 
            // btnProductUpdate
            // 
            this.btnProductUpdate.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnProductUpdate.Appearance.Options.UseBackColor = true;
            this.btnProductUpdate.Enabled = false;
            this.btnProductUpdate.Location = new System.Drawing.Point(7, 235);
            this.btnProductUpdate.Name = "btnProductUpdate";
            this.btnProductUpdate.Size = new System.Drawing.Size(130, 23);
            this.btnProductUpdate.TabIndex = 18;
            this.btnProductUpdate.Text = "Update Product Test";
            this.btnProductUpdate.Click += new System.EventHandler(this.btnProductUpdate_Click);
            // 
            // btnQtyUpdateTest
            // 
            this.btnQtyUpdateTest.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnQtyUpdateTest.Appearance.Options.UseBackColor = true;
            this.btnQtyUpdateTest.Enabled = false;
            this.btnQtyUpdateTest.Location = new System.Drawing.Point(7, 264);
            this.btnQtyUpdateTest.Name = "btnQtyUpdateTest";
            this.btnQtyUpdateTest.Size = new System.Drawing.Size(130, 23);
            this.btnQtyUpdateTest.TabIndex = 11;
            this.btnQtyUpdateTest.Text = "Qty Update Test";
            this.btnQtyUpdateTest.Click += new System.EventHandler(this.btnQtyUpdateTest_Click);
            // 
            // btnQtyUpdateBatch
            // 
            this.btnQtyUpdateBatch.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnQtyUpdateBatch.Appearance.Options.UseBackColor = true;
            this.btnQtyUpdateBatch.Enabled = false;
            this.btnQtyUpdateBatch.Location = new System.Drawing.Point(7, 293);
            this.btnQtyUpdateBatch.Name = "btnQtyUpdateBatch";
            this.btnQtyUpdateBatch.Size = new System.Drawing.Size(130, 23);
            this.btnQtyUpdateBatch.TabIndex = 17;
            this.btnQtyUpdateBatch.Text = "Qty Update Batch";
            this.btnQtyUpdateBatch.Click += new System.EventHandler(this.btnQtyUpdateBatch_Click);
            // 
            // btnShipmentTest
            // 
            this.btnShipmentTest.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnShipmentTest.Appearance.Options.UseBackColor = true;
            this.btnShipmentTest.Location = new System.Drawing.Point(7, 322);
            this.btnShipmentTest.Name = "btnShipmentTest";
            this.btnShipmentTest.Size = new System.Drawing.Size(130, 23);
            this.btnShipmentTest.TabIndex = 13;
            this.btnShipmentTest.Text = "Shipment Test";
            this.btnShipmentTest.Click += new System.EventHandler(this.btnShipmentTest_Click);
            // 
            // btnOrderStatusTest
            // 
            this.btnOrderStatusTest.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnOrderStatusTest.Appearance.Options.UseBackColor = true;
            this.btnOrderStatusTest.Location = new System.Drawing.Point(7, 351);
            this.btnOrderStatusTest.Name = "btnOrderStatusTest";
            this.btnOrderStatusTest.Size = new System.Drawing.Size(130, 23);
            this.btnOrderStatusTest.TabIndex = 14;
            this.btnOrderStatusTest.Text = "Order Status Test";
            this.btnOrderStatusTest.Click += new System.EventHandler(this.btnOrderStatusTest_Click);
            // 
            // btnMethodsList
            // 
            this.btnMethodsList.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnMethodsList.Appearance.Options.UseBackColor = true;
            this.btnMethodsList.Location = new System.Drawing.Point(7, 380);
            this.btnMethodsList.Name = "btnMethodsList";
            this.btnMethodsList.Size = new System.Drawing.Size(130, 23);
            this.btnMethodsList.TabIndex = 15;
            this.btnMethodsList.Text = "Methods List";
            this.btnMethodsList.Click += new System.EventHandler(this.btnMethodsList_Click);
            // 
            // btnCustomerTest
            // 
            this.btnCustomerTest.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnCustomerTest.Appearance.Options.UseBackColor = true;
            this.btnCustomerTest.Location = new System.Drawing.Point(7, 409);
            this.btnCustomerTest.Name = "btnCustomerTest";
            this.btnCustomerTest.Size = new System.Drawing.Size(130, 23);
            this.btnCustomerTest.TabIndex = 16;
            this.btnCustomerTest.Text = "Customer Test";
            this.btnCustomerTest.Click += new System.EventHandler(this.btnCustomerTest_Click);
            // 
            // btnChildtemTest
            // 
            this.btnChildtemTest.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnChildtemTest.Appearance.Options.UseBackColor = true;
            this.btnChildtemTest.Location = new System.Drawing.Point(7, 438);
            this.btnChildtemTest.Name = "btnChildtemTest";
            this.btnChildtemTest.Size = new System.Drawing.Size(130, 23);
            this.btnChildtemTest.TabIndex = 21;
            this.btnChildtemTest.Text = "Child Item Test";
            this.btnChildtemTest.Click += new System.EventHandler(this.btnChildtemTest_Click);
            // 
            // xtraTabControl2
            // 
            this.xtraTabControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControl2.Location = new System.Drawing.Point(149, 24);
            this.xtraTabControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.xtraTabControl2.Name = "xtraTabControl2";
            this.xtraTabControl2.SelectedTabPage = this.tabPageMain;
            this.xtraTabControl2.Size = new System.Drawing.Size(779, 503);
            this.xtraTabControl2.TabIndex = 2;
            this.xtraTabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageMain,
            this.tabPageOrder,
            this.tabpageProducts,
            this.tabpageWarehouse});
            // 
            // tabPageMain
            // 
            this.tabPageMain.Controls.Add(this.tablePanel2);
            this.tabPageMain.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPageMain.Name = "tabPageMain";
            this.tabPageMain.Size = new System.Drawing.Size(777, 478);
            this.tabPageMain.Text = "Main";
            // 
            // tablePanel2
            // 
            this.tablePanel2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
            this.tablePanel2.Controls.Add(this.memoRequest);
            this.tablePanel2.Controls.Add(this.memoResult);
            this.tablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel2.Location = new System.Drawing.Point(0, 0);
            this.tablePanel2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tablePanel2.Name = "tablePanel2";
            this.tablePanel2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
            this.tablePanel2.Size = new System.Drawing.Size(777, 478);
            this.tablePanel2.TabIndex = 0;
            // 
            // tabPageOrder
            // 
            this.tabPageOrder.Controls.Add(this.gcOrders);
            this.tabPageOrder.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPageOrder.Name = "tabPageOrder";
            this.tabPageOrder.Size = new System.Drawing.Size(777, 478);
            this.tabPageOrder.Text = "Orders";
            // 
            // tabpageProducts
            // 
            this.tabpageProducts.Controls.Add(this.gcProducts);
            this.tabpageProducts.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabpageProducts.Name = "tabpageProducts";
            this.tabpageProducts.Size = new System.Drawing.Size(777, 478);
            this.tabpageProducts.Text = "Products";
            // 
            // tabpageWarehouse
            // 
            this.tabpageWarehouse.Controls.Add(this.gcWarehouse);
            this.tabpageWarehouse.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabpageWarehouse.Name = "tabpageWarehouse";
            this.tabpageWarehouse.Size = new System.Drawing.Size(777, 478);
            this.tabpageWarehouse.Text = "Warehouses";
            // 
            // gcWarehouse
            // 
            this.gcWarehouse.DataSource = this.bsWarehouses;
            this.gcWarehouse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcWarehouse.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gcWarehouse.Location = new System.Drawing.Point(0, 0);
            this.gcWarehouse.MainView = this.gvWarehouse;
            this.gcWarehouse.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gcWarehouse.Name = "gcWarehouse";
            this.gcWarehouse.Size = new System.Drawing.Size(777, 478);
            this.gcWarehouse.TabIndex = 0;
            this.gcWarehouse.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvWarehouse});
            // 
            // bsWarehouses
            // 
            this.bsWarehouses.DataSource = typeof(EntityServices.Api2Cart_v1_1.Models.a2cWarehouseViewModel);
            // 
            // gvWarehouse
            // 
            this.gvWarehouse.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colWebId2,
            this.colWebName});
            this.gvWarehouse.DetailHeight = 268;
            this.gvWarehouse.GridControl = this.gcWarehouse;
            this.gvWarehouse.Name = "gvWarehouse";
            // 
            // colWebId2
            // 
            this.colWebId2.FieldName = "WebId";
            this.colWebId2.MinWidth = 86;
            this.colWebId2.Name = "colWebId2";
            this.colWebId2.OptionsColumn.AllowEdit = false;
            this.colWebId2.Visible = true;
            this.colWebId2.VisibleIndex = 0;
            this.colWebId2.Width = 86;
            // 
            // colWebName
            // 
            this.colWebName.FieldName = "WebName";
            this.colWebName.MinWidth = 86;
            this.colWebName.Name = "colWebName";
            this.colWebName.OptionsColumn.AllowEdit = false;
            this.colWebName.Visible = true;
            this.colWebName.VisibleIndex = 1;
            this.colWebName.Width = 86;
            // 
            // bgwLoadRtProducts
            // 
            this.bgwLoadRtProducts.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadRtProducts_DoWork);
            this.bgwLoadRtProducts.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLoadRtProducts_RunWorkerCompleted);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(153, 3);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(21, 13);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "Cart";
            // 
            // lookupCartCreds
            // 
            this.lookupCartCreds.Location = new System.Drawing.Point(180, 0);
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
            this.lookupCartCreds.Size = new System.Drawing.Size(294, 20);
            this.lookupCartCreds.TabIndex = 4;
            this.lookupCartCreds.EditValueChanged += new System.EventHandler(this.lookupCartCreds_EditValueChanged);
            // 
            // bsCartCreds
            // 
            this.bsCartCreds.DataSource = typeof(EntityServices.Api2Cart_v1_1.Models.a2cCredViewModel);
            // 
            // Api2CartV1_1TestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(939, 527);
            this.Controls.Add(this.lookupCartCreds);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.stackPanel1);
            this.Controls.Add(this.xtraTabControl2);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "Api2CartV1_1TestForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Api2CartV1_1TestForm";
            this.Load += new System.EventHandler(this.Api2CartV1_1TestForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvVariants)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcProducts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsProducts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProducts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInventories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRtProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOrderItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOrderCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFulfillments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoRequest.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoResult.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).EndInit();
            this.stackPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).EndInit();
            this.xtraTabControl2.ResumeLayout(false);
            this.tabPageMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).EndInit();
            this.tablePanel2.ResumeLayout(false);
            this.tabPageOrder.ResumeLayout(false);
            this.tabpageProducts.ResumeLayout(false);
            this.tabpageWarehouse.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcWarehouse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWarehouses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWarehouse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCartCreds.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCartCreds)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtraTabControl2;
        private DevExpress.XtraTab.XtraTabPage tabPageMain;
        private DevExpress.XtraTab.XtraTabPage tabPageOrder;
        private DevExpress.Utils.Layout.TablePanel tablePanel2;
        private DevExpress.XtraGrid.GridControl gcOrders;
        private DevExpress.XtraGrid.Views.Grid.GridView gvOrders;
        private System.Windows.Forms.BindingSource bsOrders;
        private DevExpress.XtraGrid.Columns.GridColumn colId;
        private DevExpress.XtraGrid.Columns.GridColumn colWebStoreProviderId;
        private DevExpress.XtraGrid.Columns.GridColumn colApi2CartCredId;
        private DevExpress.XtraGrid.Columns.GridColumn colWebId;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderId;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colA2CCustomerId;
        private DevExpress.XtraGrid.Columns.GridColumn colWebCreateAt;
        private DevExpress.XtraGrid.Columns.GridColumn colWebModifiedAt;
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
        private DevExpress.XtraGrid.Columns.GridColumn colShippingTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colFinancialStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colFulfillmentStatus;
        private DevExpress.XtraTab.XtraTabPage tabpageProducts;
        private DevExpress.XtraGrid.GridControl gcProducts;
        private DevExpress.XtraGrid.Views.Grid.GridView gvProducts;
        private System.Windows.Forms.BindingSource bsProducts;
        private DevExpress.XtraGrid.Views.Grid.GridView gvVariants;
        private DevExpress.XtraGrid.Columns.GridColumn colVariantId;
        private DevExpress.XtraGrid.Columns.GridColumn colVariantModel;
        private DevExpress.XtraGrid.Columns.GridColumn colSku1;
        private DevExpress.XtraGrid.Columns.GridColumn colName1;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colSize1ValueId;
        private DevExpress.XtraGrid.Columns.GridColumn colSize1ValueName;
        private DevExpress.XtraGrid.Columns.GridColumn colSize2ValueId;
        private DevExpress.XtraGrid.Columns.GridColumn colSize2ValueName;
        private DevExpress.XtraGrid.Columns.GridColumn colColorValueId;
        private DevExpress.XtraGrid.Columns.GridColumn colColorValueName;
        private DevExpress.XtraGrid.Views.Grid.GridView gvInventories;
        private DevExpress.XtraGrid.Columns.GridColumn colwarehouse_id;
        private DevExpress.XtraGrid.Columns.GridColumn colquantity;
        private DevExpress.XtraGrid.Columns.GridColumn colin_stock;
        private DevExpress.XtraGrid.Columns.GridColumn colId1;
        private DevExpress.XtraGrid.Columns.GridColumn colWebStoreProviderId1;
        private DevExpress.XtraGrid.Columns.GridColumn colApi2CartCredId1;
        private DevExpress.XtraGrid.Columns.GridColumn colWebId1;
        private DevExpress.XtraGrid.Columns.GridColumn colSku;
        private DevExpress.XtraGrid.Columns.GridColumn colU_Model;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Views.Grid.GridView gvOrderItems;
        private DevExpress.XtraGrid.Columns.GridColumn colWebProductId;
        private DevExpress.XtraGrid.Columns.GridColumn colWebVariantId;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity1;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscountAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colTax_Percent;
        private DevExpress.XtraGrid.Columns.GridColumn colTax_Amount;
        private DevExpress.XtraGrid.Columns.GridColumn colShippedQty;
        private DevExpress.XtraGrid.Views.Grid.GridView gvOrderCustomer;
        private DevExpress.XtraGrid.Columns.GridColumn colWebCustomerId;
        private DevExpress.XtraGrid.Columns.GridColumn colWebCustomerEmail;
        private DevExpress.XtraGrid.Columns.GridColumn colWebCustomerFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn colWebCustomerLastName;
        private DevExpress.XtraTab.XtraTabPage tabpageWarehouse;
        private DevExpress.XtraGrid.GridControl gcWarehouse;
        private System.Windows.Forms.BindingSource bsWarehouses;
        private DevExpress.XtraGrid.Views.Grid.GridView gvWarehouse;
        private DevExpress.XtraGrid.Columns.GridColumn colWebId2;
        private DevExpress.XtraGrid.Columns.GridColumn colWebName;
        private DevExpress.XtraGrid.Views.Grid.GridView gvFulfillments;
        private DevExpress.XtraGrid.Columns.GridColumn colWebId3;
        private DevExpress.XtraGrid.Columns.GridColumn colWebName1;
        private DevExpress.XtraGrid.Columns.GridColumn colWebTrackingCompany;
        private DevExpress.XtraGrid.Columns.GridColumn colWebTrackingNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colWebTrackingUrl;
        private DevExpress.XtraGrid.Columns.GridColumn colSize1OptionId;
        private DevExpress.XtraGrid.Columns.GridColumn colSize2OptionId;
        private DevExpress.XtraGrid.Columns.GridColumn colColorOptionId;
        private RT_CoreUi.Controls.SimpleButton_Question btnGetProductSingle;
        private DevExpress.XtraGrid.Columns.GridColumn colRTProductId;
        private RT_CoreUi.Controls.SimpleButton_Question btnProductMatchSelected;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRtProduct;
        private DevExpress.XtraGrid.Columns.GridColumn colSku2;
        private DevExpress.XtraGrid.Columns.GridColumn colSkuExtended;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription1;
        private DevExpress.XtraGrid.Columns.GridColumn colSize1;
        private DevExpress.XtraGrid.Columns.GridColumn colSize2;
        private DevExpress.XtraGrid.Columns.GridColumn colColor;
        private System.ComponentModel.BackgroundWorker bgwLoadRtProducts;
        private RT_CoreUi.Controls.SimpleButton_Question btnChildtemTest;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LookUpEdit lookupCartCreds;
        private System.Windows.Forms.BindingSource bsCartCreds;
    }
}
