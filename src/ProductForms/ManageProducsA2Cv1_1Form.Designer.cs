namespace RT_WebModule.ProductForms
{
    partial class ManageProducsA2Cv1_1Form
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
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue1 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue2 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            this.colRTProductId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoSearchVariant = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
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
            this.colBarcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoUpdateQtyVariant = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colRTProductId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoRtProduct = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bsRtProducts = new System.Windows.Forms.BindingSource(this.components);
            this.gcProducts = new DevExpress.XtraGrid.GridControl();
            this.bsProducts = new System.Windows.Forms.BindingSource(this.components);
            this.gvProducts = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSku = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colU_Model = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnmappedVariantCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoSearchProduct = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoUpdateQtyProduct = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colSize1Count = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize2Count = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColorCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVariantCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoProductSearch = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.repositoryItemSearchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSku2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSkuExtended = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvInventories = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colwarehouse_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colquantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colin_stock = new DevExpress.XtraGrid.Columns.GridColumn();
            this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            this.btnSaveChanges = new RT_CoreUi.Controls.SimpleButton_Success(this.components);
            this.btnPullProducts = new RT_CoreUi.Controls.SimpleButton_Primary(this.components);
            this.btnAutoMatchProducts = new RT_CoreUi.Controls.SimpleButton_Primary(this.components);
            this.btnPushRtProducts = new RT_CoreUi.Controls.SimpleButton_Primary(this.components);
            this.btnPushAllQtys = new RT_CoreUi.Controls.SimpleButton_Primary(this.components);
            this.btnMatchBasedOnThis = new RT_CoreUi.Controls.SimpleButton_Primary(this.components);
            this.btnClose = new RT_CoreUi.Controls.SimpleButton_Danger(this.components);
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.progressLoadProducts = new DevExpress.XtraWaitForm.ProgressPanel();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.lookupCartCreds = new DevExpress.XtraEditors.LookUpEdit();
            this.bsCartCreds = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.bgwPullProducts = new System.ComponentModel.BackgroundWorker();
            this.bgwLoadRtproducts = new System.ComponentModel.BackgroundWorker();
            this.bgwMatchProducts = new System.ComponentModel.BackgroundWorker();
            this.bgwLoadA2CProducts = new System.ComponentModel.BackgroundWorker();
            this.bgwSaveChanges = new System.ComponentModel.BackgroundWorker();
            this.progressQtyPush = new DevExpress.XtraWaitForm.ProgressPanel();
            ((System.ComponentModel.ISupportInitialize)(this.repoSearchVariant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVariants)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoUpdateQtyVariant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoRtProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRtProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoSearchProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoUpdateQtyProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoProductSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInventories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).BeginInit();
            this.stackPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCartCreds.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCartCreds)).BeginInit();
            this.SuspendLayout();
            // 
            // colRTProductId
            // 
            this.colRTProductId.ColumnEdit = this.repoSearchVariant;
            this.colRTProductId.FieldName = "IsMapped";
            this.colRTProductId.MinWidth = 100;
            this.colRTProductId.Name = "colRTProductId";
            this.colRTProductId.Visible = true;
            this.colRTProductId.VisibleIndex = 0;
            this.colRTProductId.Width = 86;
            // 
            // repoSearchVariant
            // 
            this.repoSearchVariant.AutoHeight = false;
            this.repoSearchVariant.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.repoSearchVariant.Name = "repoSearchVariant";
            this.repoSearchVariant.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repoSearchVariant.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repoSearchVariant_ButtonClick);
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
            this.colRTProductId,
            this.colBarcode,
            this.gridColumn1,
            this.colRTProductId1});
            this.gvVariants.DetailHeight = 268;
            gridFormatRule1.Column = this.colRTProductId;
            gridFormatRule1.Name = "Format0";
            formatConditionRuleValue1.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            formatConditionRuleValue1.Appearance.Options.HighPriority = true;
            formatConditionRuleValue1.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue1.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            formatConditionRuleValue1.Value1 = false;
            gridFormatRule1.Rule = formatConditionRuleValue1;
            this.gvVariants.FormatRules.Add(gridFormatRule1);
            this.gvVariants.GridControl = this.gcProducts;
            this.gvVariants.Name = "gvVariants";
            this.gvVariants.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvVariants_RowClick);
            // 
            // colVariantId
            // 
            this.colVariantId.FieldName = "VariantId";
            this.colVariantId.MinWidth = 100;
            this.colVariantId.Name = "colVariantId";
            this.colVariantId.OptionsColumn.AllowEdit = false;
            this.colVariantId.Width = 86;
            // 
            // colVariantModel
            // 
            this.colVariantModel.FieldName = "VariantModel";
            this.colVariantModel.MinWidth = 100;
            this.colVariantModel.Name = "colVariantModel";
            this.colVariantModel.OptionsColumn.AllowEdit = false;
            this.colVariantModel.Width = 86;
            // 
            // colSku1
            // 
            this.colSku1.FieldName = "Sku";
            this.colSku1.MinWidth = 100;
            this.colSku1.Name = "colSku1";
            this.colSku1.OptionsColumn.AllowEdit = false;
            this.colSku1.Visible = true;
            this.colSku1.VisibleIndex = 2;
            this.colSku1.Width = 86;
            // 
            // colName1
            // 
            this.colName1.FieldName = "Name";
            this.colName1.MinWidth = 100;
            this.colName1.Name = "colName1";
            this.colName1.OptionsColumn.AllowEdit = false;
            this.colName1.Visible = true;
            this.colName1.VisibleIndex = 3;
            this.colName1.Width = 86;
            // 
            // colPrice
            // 
            this.colPrice.FieldName = "Price";
            this.colPrice.MinWidth = 100;
            this.colPrice.Name = "colPrice";
            this.colPrice.OptionsColumn.AllowEdit = false;
            this.colPrice.Visible = true;
            this.colPrice.VisibleIndex = 7;
            this.colPrice.Width = 86;
            // 
            // colSize1ValueId
            // 
            this.colSize1ValueId.FieldName = "Size1ValueId";
            this.colSize1ValueId.MinWidth = 100;
            this.colSize1ValueId.Name = "colSize1ValueId";
            this.colSize1ValueId.OptionsColumn.AllowEdit = false;
            this.colSize1ValueId.Width = 86;
            // 
            // colSize1ValueName
            // 
            this.colSize1ValueName.FieldName = "Size1ValueName";
            this.colSize1ValueName.MinWidth = 100;
            this.colSize1ValueName.Name = "colSize1ValueName";
            this.colSize1ValueName.OptionsColumn.AllowEdit = false;
            this.colSize1ValueName.Visible = true;
            this.colSize1ValueName.VisibleIndex = 4;
            this.colSize1ValueName.Width = 86;
            // 
            // colSize2ValueId
            // 
            this.colSize2ValueId.FieldName = "Size2ValueId";
            this.colSize2ValueId.MinWidth = 100;
            this.colSize2ValueId.Name = "colSize2ValueId";
            this.colSize2ValueId.OptionsColumn.AllowEdit = false;
            this.colSize2ValueId.Width = 86;
            // 
            // colSize2ValueName
            // 
            this.colSize2ValueName.FieldName = "Size2ValueName";
            this.colSize2ValueName.MinWidth = 100;
            this.colSize2ValueName.Name = "colSize2ValueName";
            this.colSize2ValueName.OptionsColumn.AllowEdit = false;
            this.colSize2ValueName.Visible = true;
            this.colSize2ValueName.VisibleIndex = 5;
            this.colSize2ValueName.Width = 86;
            // 
            // colColorValueId
            // 
            this.colColorValueId.FieldName = "ColorValueId";
            this.colColorValueId.MinWidth = 100;
            this.colColorValueId.Name = "colColorValueId";
            this.colColorValueId.OptionsColumn.AllowEdit = false;
            this.colColorValueId.Width = 86;
            // 
            // colColorValueName
            // 
            this.colColorValueName.FieldName = "ColorValueName";
            this.colColorValueName.MinWidth = 100;
            this.colColorValueName.Name = "colColorValueName";
            this.colColorValueName.OptionsColumn.AllowEdit = false;
            this.colColorValueName.Visible = true;
            this.colColorValueName.VisibleIndex = 6;
            this.colColorValueName.Width = 86;
            // 
            // colBarcode
            // 
            this.colBarcode.FieldName = "Barcode";
            this.colBarcode.MinWidth = 100;
            this.colBarcode.Name = "colBarcode";
            this.colBarcode.OptionsColumn.AllowEdit = false;
            this.colBarcode.Width = 86;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Update";
            this.gridColumn1.ColumnEdit = this.repoUpdateQtyVariant;
            this.gridColumn1.MaxWidth = 100;
            this.gridColumn1.MinWidth = 100;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn1.OptionsColumn.AllowShowHide = false;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 8;
            this.gridColumn1.Width = 86;
            // 
            // repoUpdateQtyVariant
            // 
            this.repoUpdateQtyVariant.AutoHeight = false;
            this.repoUpdateQtyVariant.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Push Qty", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repoUpdateQtyVariant.Name = "repoUpdateQtyVariant";
            this.repoUpdateQtyVariant.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repoUpdateQtyVariant.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repoUpdateQtyVariant_ButtonClick);
            // 
            // colRTProductId1
            // 
            this.colRTProductId1.Caption = "RT SkuExtended";
            this.colRTProductId1.ColumnEdit = this.repoRtProduct;
            this.colRTProductId1.FieldName = "RTProductId";
            this.colRTProductId1.MinWidth = 100;
            this.colRTProductId1.Name = "colRTProductId1";
            this.colRTProductId1.OptionsColumn.AllowEdit = false;
            this.colRTProductId1.Visible = true;
            this.colRTProductId1.VisibleIndex = 1;
            this.colRTProductId1.Width = 100;
            // 
            // repoRtProduct
            // 
            this.repoRtProduct.AutoHeight = false;
            this.repoRtProduct.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repoRtProduct.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Sku", "Sku", 17, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("SkuExtended", "SkuExtended", 17, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 17, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Size1", "Size1", 17, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Size2", "Size2", 17, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Color", "Color", 17, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.repoRtProduct.DataSource = this.bsRtProducts;
            this.repoRtProduct.DisplayMember = "SkuExtended";
            this.repoRtProduct.Name = "repoRtProduct";
            this.repoRtProduct.NullText = "[Not Set]";
            this.repoRtProduct.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.repoRtProduct.ValueMember = "ProductId";
            this.repoRtProduct.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repoSearchVariant_ButtonClick);
            // 
            // bsRtProducts
            // 
            this.bsRtProducts.DataSource = typeof(EntityServices.ViewModels.ProductViewModel);
            // 
            // gcProducts
            // 
            this.tablePanel1.SetColumn(this.gcProducts, 0);
            this.tablePanel1.SetColumnSpan(this.gcProducts, 3);
            this.gcProducts.DataSource = this.bsProducts;
            this.gcProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcProducts.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            gridLevelNode1.LevelTemplate = this.gvVariants;
            gridLevelNode2.LevelTemplate = this.gvInventories;
            gridLevelNode2.RelationName = "Inventories";
            gridLevelNode1.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode2});
            gridLevelNode1.RelationName = "Variants";
            this.gcProducts.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gcProducts.Location = new System.Drawing.Point(3, 26);
            this.gcProducts.MainView = this.gvProducts;
            this.gcProducts.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gcProducts.Name = "gcProducts";
            this.gcProducts.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoRtProduct,
            this.repoProductSearch,
            this.repoSearchVariant,
            this.repoSearchProduct,
            this.repoUpdateQtyVariant,
            this.repoUpdateQtyProduct});
            this.tablePanel1.SetRow(this.gcProducts, 1);
            this.gcProducts.ShowOnlyPredefinedDetails = true;
            this.gcProducts.Size = new System.Drawing.Size(822, 394);
            this.gcProducts.TabIndex = 2;
            this.gcProducts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvProducts,
            this.gvInventories,
            this.gvVariants});
            // 
            // bsProducts
            // 
            this.bsProducts.DataSource = typeof(EntityServices.Api2Cart_v1_1.Models.a2cProductViewModel);
            // 
            // gvProducts
            // 
            this.gvProducts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSku,
            this.colU_Model,
            this.colName,
            this.colDescription,
            this.colUnmappedVariantCount,
            this.gridColumn2,
            this.colSize1Count,
            this.colSize2Count,
            this.colColorCount,
            this.colVariantCount});
            this.gvProducts.DetailHeight = 268;
            gridFormatRule2.Column = this.colUnmappedVariantCount;
            gridFormatRule2.Name = "Format0";
            formatConditionRuleValue2.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            formatConditionRuleValue2.Appearance.Options.HighPriority = true;
            formatConditionRuleValue2.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue2.Condition = DevExpress.XtraEditors.FormatCondition.Greater;
            formatConditionRuleValue2.Value1 = 0;
            gridFormatRule2.Rule = formatConditionRuleValue2;
            this.gvProducts.FormatRules.Add(gridFormatRule2);
            this.gvProducts.GridControl = this.gcProducts;
            this.gvProducts.Name = "gvProducts";
            this.gvProducts.OptionsFind.AlwaysVisible = true;
            this.gvProducts.OptionsView.ShowGroupPanel = false;
            this.gvProducts.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvProducts_RowClick);
            // 
            // colSku
            // 
            this.colSku.FieldName = "Sku";
            this.colSku.MinWidth = 100;
            this.colSku.Name = "colSku";
            this.colSku.OptionsColumn.AllowEdit = false;
            this.colSku.Width = 99;
            // 
            // colU_Model
            // 
            this.colU_Model.FieldName = "U_Model";
            this.colU_Model.MinWidth = 100;
            this.colU_Model.Name = "colU_Model";
            this.colU_Model.OptionsColumn.AllowEdit = false;
            this.colU_Model.Visible = true;
            this.colU_Model.VisibleIndex = 1;
            this.colU_Model.Width = 100;
            // 
            // colName
            // 
            this.colName.FieldName = "Name";
            this.colName.MinWidth = 100;
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 2;
            this.colName.Width = 100;
            // 
            // colDescription
            // 
            this.colDescription.FieldName = "Description";
            this.colDescription.MinWidth = 100;
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 3;
            this.colDescription.Width = 100;
            // 
            // colUnmappedVariantCount
            // 
            this.colUnmappedVariantCount.Caption = "Unmapped Count";
            this.colUnmappedVariantCount.ColumnEdit = this.repoSearchProduct;
            this.colUnmappedVariantCount.FieldName = "UnmappedVariantCount";
            this.colUnmappedVariantCount.MaxWidth = 100;
            this.colUnmappedVariantCount.MinWidth = 100;
            this.colUnmappedVariantCount.Name = "colUnmappedVariantCount";
            this.colUnmappedVariantCount.Visible = true;
            this.colUnmappedVariantCount.VisibleIndex = 0;
            this.colUnmappedVariantCount.Width = 123;
            // 
            // repoSearchProduct
            // 
            this.repoSearchProduct.AutoHeight = false;
            this.repoSearchProduct.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repoSearchProduct.Name = "repoSearchProduct";
            this.repoSearchProduct.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repoSearchProduct.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repoSearchProduct_ButtonClick);
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Update Qty";
            this.gridColumn2.ColumnEdit = this.repoUpdateQtyProduct;
            this.gridColumn2.MaxWidth = 100;
            this.gridColumn2.MinWidth = 100;
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn2.OptionsColumn.AllowShowHide = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 8;
            this.gridColumn2.Width = 100;
            // 
            // repoUpdateQtyProduct
            // 
            this.repoUpdateQtyProduct.AutoHeight = false;
            this.repoUpdateQtyProduct.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Push Qty", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repoUpdateQtyProduct.Name = "repoUpdateQtyProduct";
            this.repoUpdateQtyProduct.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repoUpdateQtyProduct.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repoUpdateQtyProduct_ButtonClick);
            // 
            // colSize1Count
            // 
            this.colSize1Count.FieldName = "Size1Count";
            this.colSize1Count.MaxWidth = 100;
            this.colSize1Count.MinWidth = 100;
            this.colSize1Count.Name = "colSize1Count";
            this.colSize1Count.OptionsColumn.AllowEdit = false;
            this.colSize1Count.Visible = true;
            this.colSize1Count.VisibleIndex = 5;
            this.colSize1Count.Width = 100;
            // 
            // colSize2Count
            // 
            this.colSize2Count.FieldName = "Size2Count";
            this.colSize2Count.MaxWidth = 100;
            this.colSize2Count.MinWidth = 100;
            this.colSize2Count.Name = "colSize2Count";
            this.colSize2Count.OptionsColumn.AllowEdit = false;
            this.colSize2Count.Visible = true;
            this.colSize2Count.VisibleIndex = 6;
            this.colSize2Count.Width = 100;
            // 
            // colColorCount
            // 
            this.colColorCount.FieldName = "ColorCount";
            this.colColorCount.MaxWidth = 100;
            this.colColorCount.MinWidth = 100;
            this.colColorCount.Name = "colColorCount";
            this.colColorCount.OptionsColumn.AllowEdit = false;
            this.colColorCount.Visible = true;
            this.colColorCount.VisibleIndex = 7;
            this.colColorCount.Width = 100;
            // 
            // colVariantCount
            // 
            this.colVariantCount.FieldName = "VariantCount";
            this.colVariantCount.MaxWidth = 100;
            this.colVariantCount.MinWidth = 100;
            this.colVariantCount.Name = "colVariantCount";
            this.colVariantCount.OptionsColumn.AllowEdit = false;
            this.colVariantCount.Visible = true;
            this.colVariantCount.VisibleIndex = 4;
            this.colVariantCount.Width = 100;
            // 
            // repoProductSearch
            // 
            this.repoProductSearch.AutoHeight = false;
            this.repoProductSearch.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repoProductSearch.DataSource = this.bsRtProducts;
            this.repoProductSearch.DisplayMember = "SkuExtended";
            this.repoProductSearch.Name = "repoProductSearch";
            this.repoProductSearch.NullText = "[Not Set]";
            this.repoProductSearch.PopupView = this.repositoryItemSearchLookUpEdit1View;
            this.repoProductSearch.ValueMember = "ProductId";
            // 
            // repositoryItemSearchLookUpEdit1View
            // 
            this.repositoryItemSearchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSku2,
            this.colSkuExtended,
            this.colDescription1,
            this.colSize1,
            this.colSize2,
            this.colColor});
            this.repositoryItemSearchLookUpEdit1View.DetailHeight = 268;
            this.repositoryItemSearchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemSearchLookUpEdit1View.Name = "repositoryItemSearchLookUpEdit1View";
            this.repositoryItemSearchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemSearchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // colSku2
            // 
            this.colSku2.FieldName = "Sku";
            this.colSku2.MinWidth = 17;
            this.colSku2.Name = "colSku2";
            this.colSku2.OptionsColumn.AllowEdit = false;
            this.colSku2.Visible = true;
            this.colSku2.VisibleIndex = 0;
            this.colSku2.Width = 64;
            // 
            // colSkuExtended
            // 
            this.colSkuExtended.FieldName = "SkuExtended";
            this.colSkuExtended.MinWidth = 17;
            this.colSkuExtended.Name = "colSkuExtended";
            this.colSkuExtended.OptionsColumn.AllowEdit = false;
            this.colSkuExtended.Visible = true;
            this.colSkuExtended.VisibleIndex = 1;
            this.colSkuExtended.Width = 64;
            // 
            // colDescription1
            // 
            this.colDescription1.FieldName = "Description";
            this.colDescription1.MinWidth = 17;
            this.colDescription1.Name = "colDescription1";
            this.colDescription1.OptionsColumn.AllowEdit = false;
            this.colDescription1.Visible = true;
            this.colDescription1.VisibleIndex = 2;
            this.colDescription1.Width = 64;
            // 
            // colSize1
            // 
            this.colSize1.FieldName = "Size1";
            this.colSize1.MinWidth = 17;
            this.colSize1.Name = "colSize1";
            this.colSize1.OptionsColumn.AllowEdit = false;
            this.colSize1.Visible = true;
            this.colSize1.VisibleIndex = 3;
            this.colSize1.Width = 64;
            // 
            // colSize2
            // 
            this.colSize2.FieldName = "Size2";
            this.colSize2.MinWidth = 17;
            this.colSize2.Name = "colSize2";
            this.colSize2.OptionsColumn.AllowEdit = false;
            this.colSize2.Visible = true;
            this.colSize2.VisibleIndex = 4;
            this.colSize2.Width = 64;
            // 
            // colColor
            // 
            this.colColor.FieldName = "Color";
            this.colColor.MinWidth = 17;
            this.colColor.Name = "colColor";
            this.colColor.OptionsColumn.AllowEdit = false;
            this.colColor.Visible = true;
            this.colColor.VisibleIndex = 5;
            this.colColor.Width = 64;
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
            this.gvInventories.OptionsView.ShowGroupPanel = false;
            // 
            // colwarehouse_id
            // 
            this.colwarehouse_id.FieldName = "warehouse_id";
            this.colwarehouse_id.MinWidth = 17;
            this.colwarehouse_id.Name = "colwarehouse_id";
            this.colwarehouse_id.OptionsColumn.AllowEdit = false;
            this.colwarehouse_id.Visible = true;
            this.colwarehouse_id.VisibleIndex = 0;
            this.colwarehouse_id.Width = 64;
            // 
            // colquantity
            // 
            this.colquantity.FieldName = "quantity";
            this.colquantity.MinWidth = 17;
            this.colquantity.Name = "colquantity";
            this.colquantity.OptionsColumn.AllowEdit = false;
            this.colquantity.Visible = true;
            this.colquantity.VisibleIndex = 1;
            this.colquantity.Width = 64;
            // 
            // colin_stock
            // 
            this.colin_stock.FieldName = "in_stock";
            this.colin_stock.MinWidth = 17;
            this.colin_stock.Name = "colin_stock";
            this.colin_stock.OptionsColumn.AllowEdit = false;
            this.colin_stock.Visible = true;
            this.colin_stock.VisibleIndex = 2;
            this.colin_stock.Width = 64;
            // 
            // stackPanel1
            // 
            this.stackPanel1.Controls.Add(this.btnSaveChanges);
            this.stackPanel1.Controls.Add(this.btnPullProducts);
            this.stackPanel1.Controls.Add(this.btnAutoMatchProducts);
            this.stackPanel1.Controls.Add(this.btnPushRtProducts);
            this.stackPanel1.Controls.Add(this.btnPushAllQtys);
            this.stackPanel1.Controls.Add(this.btnMatchBasedOnThis);
            this.stackPanel1.Controls.Add(this.btnClose);
            this.stackPanel1.Controls.Add(this.progressPanel1);
            this.stackPanel1.Controls.Add(this.progressLoadProducts);
            this.stackPanel1.Controls.Add(this.progressQtyPush);
            this.stackPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stackPanel1.Location = new System.Drawing.Point(828, 0);
            this.stackPanel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.stackPanel1.Name = "stackPanel1";
            this.stackPanel1.Size = new System.Drawing.Size(154, 422);
            this.stackPanel1.TabIndex = 0;
            // 
            // btnSaveChanges
            // 
            this.btnSaveChanges.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            this.btnSaveChanges.Appearance.Options.UseBackColor = true;
            this.btnSaveChanges.Location = new System.Drawing.Point(4, 2);
            this.btnSaveChanges.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSaveChanges.Name = "btnSaveChanges";
            this.btnSaveChanges.Size = new System.Drawing.Size(146, 21);
            this.btnSaveChanges.TabIndex = 6;
            this.btnSaveChanges.Text = "Save Changes";
            this.btnSaveChanges.Click += new System.EventHandler(this.btnSaveChanges_Click);
            // 
            // btnPullProducts
            // 
            this.btnPullProducts.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnPullProducts.Appearance.Options.UseBackColor = true;
            this.btnPullProducts.Location = new System.Drawing.Point(4, 27);
            this.btnPullProducts.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnPullProducts.Name = "btnPullProducts";
            this.btnPullProducts.Size = new System.Drawing.Size(146, 21);
            this.btnPullProducts.TabIndex = 1;
            this.btnPullProducts.Text = "Pull Products";
            this.btnPullProducts.Click += new System.EventHandler(this.btnPullProducts_Click);
            // 
            // btnAutoMatchProducts
            // 
            this.btnAutoMatchProducts.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnAutoMatchProducts.Appearance.Options.UseBackColor = true;
            this.btnAutoMatchProducts.Location = new System.Drawing.Point(4, 52);
            this.btnAutoMatchProducts.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnAutoMatchProducts.Name = "btnAutoMatchProducts";
            this.btnAutoMatchProducts.Size = new System.Drawing.Size(146, 21);
            this.btnAutoMatchProducts.TabIndex = 4;
            this.btnAutoMatchProducts.Text = "Auto Match Products";
            this.btnAutoMatchProducts.Click += new System.EventHandler(this.btnAutoMatchProducts_Click);
            // 
            // btnPushRtProducts
            // 
            this.btnPushRtProducts.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnPushRtProducts.Appearance.Options.UseBackColor = true;
            this.btnPushRtProducts.Location = new System.Drawing.Point(4, 77);
            this.btnPushRtProducts.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnPushRtProducts.Name = "btnPushRtProducts";
            this.btnPushRtProducts.Size = new System.Drawing.Size(146, 21);
            this.btnPushRtProducts.TabIndex = 5;
            this.btnPushRtProducts.Text = "Push RT Products";
            this.btnPushRtProducts.Click += new System.EventHandler(this.btnPushRtProducts_Click);
            // 
            // btnPushAllQtys
            // 
            this.btnPushAllQtys.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnPushAllQtys.Appearance.Options.UseBackColor = true;
            this.btnPushAllQtys.Location = new System.Drawing.Point(4, 102);
            this.btnPushAllQtys.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnPushAllQtys.Name = "btnPushAllQtys";
            this.btnPushAllQtys.Size = new System.Drawing.Size(146, 21);
            this.btnPushAllQtys.TabIndex = 7;
            this.btnPushAllQtys.Text = "Push All Qtys";
            this.btnPushAllQtys.Click += new System.EventHandler(this.btnPushAllQtys_Click);
            // 
            // btnMatchBasedOnThis
            // 
            this.btnMatchBasedOnThis.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnMatchBasedOnThis.Appearance.Options.UseBackColor = true;
            this.btnMatchBasedOnThis.Location = new System.Drawing.Point(4, 127);
            this.btnMatchBasedOnThis.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnMatchBasedOnThis.Name = "btnMatchBasedOnThis";
            this.btnMatchBasedOnThis.Size = new System.Drawing.Size(146, 42);
            this.btnMatchBasedOnThis.TabIndex = 8;
            this.btnMatchBasedOnThis.Text = "Match Product By \r\nThis Variant";
            this.btnMatchBasedOnThis.Visible = false;
            this.btnMatchBasedOnThis.Click += new System.EventHandler(this.btnMatchBasedOnThis_Click);
            // 
            // btnClose
            // 
            this.btnClose.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            this.btnClose.Appearance.Options.UseBackColor = true;
            this.btnClose.Location = new System.Drawing.Point(4, 173);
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
            this.progressPanel1.Description = "Pulling Products...";
            this.progressPanel1.Location = new System.Drawing.Point(4, 198);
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
            this.progressLoadProducts.Location = new System.Drawing.Point(4, 238);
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
            this.tablePanel1.Controls.Add(this.gcProducts);
            this.tablePanel1.Controls.Add(this.lookupCartCreds);
            this.tablePanel1.Controls.Add(this.labelControl1);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 50F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
            this.tablePanel1.Size = new System.Drawing.Size(828, 422);
            this.tablePanel1.TabIndex = 1;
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
            // bsCartCreds
            // 
            this.bsCartCreds.DataSource = typeof(EntityServices.Api2Cart_v1_1.Models.a2cCredViewModel);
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
            // bgwPullProducts
            // 
            this.bgwPullProducts.WorkerReportsProgress = true;
            this.bgwPullProducts.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwPullProducts_DoWork);
            this.bgwPullProducts.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwPullProducts_ProgressChanged);
            this.bgwPullProducts.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwPullProducts_RunWorkerCompleted);
            // 
            // bgwLoadRtproducts
            // 
            this.bgwLoadRtproducts.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadRtproducts_DoWork);
            this.bgwLoadRtproducts.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLoadRtproducts_RunWorkerCompleted);
            // 
            // bgwMatchProducts
            // 
            this.bgwMatchProducts.WorkerReportsProgress = true;
            this.bgwMatchProducts.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwMatchProducts_DoWork);
            this.bgwMatchProducts.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwMatchProducts_ProgressChanged);
            this.bgwMatchProducts.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwMatchProducts_RunWorkerCompleted);
            // 
            // bgwLoadA2CProducts
            // 
            this.bgwLoadA2CProducts.WorkerReportsProgress = true;
            this.bgwLoadA2CProducts.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadA2CProducts_DoWork);
            this.bgwLoadA2CProducts.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwLoadA2CProducts_ProgressChanged);
            this.bgwLoadA2CProducts.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLoadA2CProducts_RunWorkerCompleted);
            // 
            // bgwSaveChanges
            // 
            this.bgwSaveChanges.WorkerReportsProgress = true;
            this.bgwSaveChanges.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwSaveChanges_DoWork);
            this.bgwSaveChanges.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwSaveChanges_ProgressChanged);
            this.bgwSaveChanges.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwSaveChanges_RunWorkerCompleted);
            // 
            // progressQtyPush
            // 
            this.progressQtyPush.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressQtyPush.Appearance.Options.UseBackColor = true;
            this.progressQtyPush.Caption = "Syncing";
            this.progressQtyPush.Description = "Syncing Qtys...";
            this.progressQtyPush.Location = new System.Drawing.Point(4, 278);
            this.progressQtyPush.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.progressQtyPush.Name = "progressQtyPush";
            this.progressQtyPush.Size = new System.Drawing.Size(146, 36);
            this.progressQtyPush.TabIndex = 9;
            this.progressQtyPush.Text = "progressPanel1";
            this.progressQtyPush.Visible = false;
            // 
            // ManageProducsA2Cv1_1Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(982, 422);
            this.Controls.Add(this.tablePanel1);
            this.Controls.Add(this.stackPanel1);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "ManageProducsA2Cv1_1Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Manage Products";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ManageProducsA2Cv1_1Form_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.repoSearchVariant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVariants)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoUpdateQtyVariant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoRtProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRtProducts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcProducts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsProducts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProducts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoSearchProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoUpdateQtyProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoProductSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInventories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).EndInit();
            this.stackPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCartCreds.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCartCreds)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.BindingSource bsCartCreds;
        private DevExpress.XtraEditors.LookUpEdit lookupCartCreds;
        private RT_CoreUi.Controls.SimpleButton_Danger btnClose;
        private RT_CoreUi.Controls.SimpleButton_Primary btnPullProducts;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private System.ComponentModel.BackgroundWorker bgwPullProducts;
        private System.Windows.Forms.BindingSource bsProducts;
        private DevExpress.XtraGrid.GridControl gcProducts;
        private DevExpress.XtraGrid.Views.Grid.GridView gvProducts;
        private DevExpress.XtraGrid.Columns.GridColumn colSku;
        private DevExpress.XtraGrid.Columns.GridColumn colU_Model;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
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
        private System.ComponentModel.BackgroundWorker bgwLoadRtproducts;
        private DevExpress.XtraWaitForm.ProgressPanel progressLoadProducts;
        private System.Windows.Forms.BindingSource bsRtProducts;
        private DevExpress.XtraGrid.Columns.GridColumn colRTProductId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repoRtProduct;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repoProductSearch;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colSku2;
        private DevExpress.XtraGrid.Columns.GridColumn colSkuExtended;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription1;
        private DevExpress.XtraGrid.Columns.GridColumn colSize1;
        private DevExpress.XtraGrid.Columns.GridColumn colSize2;
        private DevExpress.XtraGrid.Columns.GridColumn colColor;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repoSearchVariant;
        private RT_CoreUi.Controls.SimpleButton_Primary btnAutoMatchProducts;
        private System.ComponentModel.BackgroundWorker bgwMatchProducts;
        private DevExpress.XtraGrid.Columns.GridColumn colBarcode;
        private DevExpress.XtraGrid.Columns.GridColumn colUnmappedVariantCount;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repoSearchProduct;
        private RT_CoreUi.Controls.SimpleButton_Primary btnPushRtProducts;
        private RT_CoreUi.Controls.SimpleButton_Success btnSaveChanges;
        private System.ComponentModel.BackgroundWorker bgwLoadA2CProducts;
        private System.ComponentModel.BackgroundWorker bgwSaveChanges;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repoUpdateQtyVariant;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repoUpdateQtyProduct;
        private RT_CoreUi.Controls.SimpleButton_Primary btnPushAllQtys;
        private RT_CoreUi.Controls.SimpleButton_Primary btnMatchBasedOnThis;
        private DevExpress.XtraGrid.Columns.GridColumn colSize1Count;
        private DevExpress.XtraGrid.Columns.GridColumn colSize2Count;
        private DevExpress.XtraGrid.Columns.GridColumn colColorCount;
        private DevExpress.XtraGrid.Columns.GridColumn colVariantCount;
        private DevExpress.XtraGrid.Columns.GridColumn colRTProductId1;
        private DevExpress.XtraWaitForm.ProgressPanel progressQtyPush;
    }
}
