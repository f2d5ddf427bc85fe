namespace RT_WebModule.ConfigForms
{
	partial class ViewWebProvidersForm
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
			DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
			DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
			DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue1 = new DevExpress.XtraEditors.FormatConditionRuleValue();
			DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
			DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue2 = new DevExpress.XtraEditors.FormatConditionRuleValue();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
			this.gvWarehouses = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colWebId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colWebName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colInvGroupId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoInvGroups = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.bsInvGroups = new System.Windows.Forms.BindingSource(this.components);
			this.colDefaultCarrierId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoCarrier = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.bsCarriers = new System.Windows.Forms.BindingSource(this.components);
			this.gcCartCreds = new DevExpress.XtraGrid.GridControl();
			this.bsCartCreds = new System.Windows.Forms.BindingSource(this.components);
			this.gvCartCreds = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colApiKey = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colStoreKey = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCartType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoCartType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.bsCartType = new System.Windows.Forms.BindingSource(this.components);
			this.colSiteName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSiteUrl = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSyncQtysByWarehouse = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colTest = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoTestButton = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.colIsValid = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colMinOrderModifiedAt = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colIsWholesaleCart = new DevExpress.XtraGrid.Columns.GridColumn();
			this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
			this.btnSave = new RT_CoreUi.Controls.SimpleButton_Success(this.components);
			this.btnAddWebStore = new RT_CoreUi.Controls.SimpleButton_Primary(this.components);
			this.btnCancel = new RT_CoreUi.Controls.SimpleButton_Danger(this.components);
			this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
			this.lblAreaNotInUse = new DevExpress.XtraEditors.LabelControl();
			this.propGridProvider = new DevExpress.XtraVerticalGrid.PropertyGridControl();
			this.lookupWebProvider = new DevExpress.XtraEditors.LookUpEdit();
			this.bsProviders = new System.Windows.Forms.BindingSource(this.components);
			this.lblProvider = new DevExpress.XtraEditors.LabelControl();
			this.bsEmployee = new System.Windows.Forms.BindingSource(this.components);
			this.colPushProductsAsPublished = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.gvWarehouses)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoInvGroups)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsInvGroups)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoCarrier)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCarriers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gcCartCreds)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCartCreds)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvCartCreds)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoCartType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCartType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoTestButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).BeginInit();
			this.stackPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
			this.tablePanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.propGridProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lookupWebProvider.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsProviders)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsEmployee)).BeginInit();
			this.SuspendLayout();
			// 
			// gvWarehouses
			// 
			this.gvWarehouses.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colWebId,
			this.colWebName,
			this.colInvGroupId,
			this.colDefaultCarrierId});
			this.gvWarehouses.DetailHeight = 268;
			this.gvWarehouses.GridControl = this.gcCartCreds;
			this.gvWarehouses.Name = "gvWarehouses";
			this.gvWarehouses.OptionsView.ShowGroupPanel = false;
			this.gvWarehouses.ShownEditor += new System.EventHandler(this.gvWarehouses_ShownEditor);
			// 
			// colWebId
			// 
			this.colWebId.FieldName = "WebId";
			this.colWebId.MinWidth = 100;
			this.colWebId.Name = "colWebId";
			this.colWebId.Width = 64;
			// 
			// colWebName
			// 
			this.colWebName.FieldName = "WebName";
			this.colWebName.MinWidth = 100;
			this.colWebName.Name = "colWebName";
			this.colWebName.OptionsColumn.AllowEdit = false;
			this.colWebName.Visible = true;
			this.colWebName.VisibleIndex = 0;
			this.colWebName.Width = 100;
			// 
			// colInvGroupId
			// 
			this.colInvGroupId.Caption = "InvGroup";
			this.colInvGroupId.ColumnEdit = this.repoInvGroups;
			this.colInvGroupId.FieldName = "InvGroupId";
			this.colInvGroupId.MinWidth = 100;
			this.colInvGroupId.Name = "colInvGroupId";
			this.colInvGroupId.Visible = true;
			this.colInvGroupId.VisibleIndex = 1;
			this.colInvGroupId.Width = 100;
			// 
			// repoInvGroups
			// 
			this.repoInvGroups.AutoHeight = false;
			this.repoInvGroups.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repoInvGroups.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "InvGroup", 17, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
			this.repoInvGroups.DataSource = this.bsInvGroups;
			this.repoInvGroups.DisplayMember = "Name";
			this.repoInvGroups.Name = "repoInvGroups";
			this.repoInvGroups.ValueMember = "InvGroupId";
			// 
			// bsInvGroups
			// 
			this.bsInvGroups.DataSource = typeof(EntityServices.ViewModels.InvGroupViewModel);
			// 
			// colDefaultCarrierId
			// 
			this.colDefaultCarrierId.Caption = "Pickup Carrier";
			this.colDefaultCarrierId.ColumnEdit = this.repoCarrier;
			this.colDefaultCarrierId.FieldName = "DefaultCarrierId";
			this.colDefaultCarrierId.MinWidth = 100;
			this.colDefaultCarrierId.Name = "colDefaultCarrierId";
			this.colDefaultCarrierId.Visible = true;
			this.colDefaultCarrierId.VisibleIndex = 2;
			this.colDefaultCarrierId.Width = 100;
			// 
			// repoCarrier
			// 
			this.repoCarrier.AutoHeight = false;
			this.repoCarrier.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repoCarrier.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CarrierId", "Carrier")});
			this.repoCarrier.DataSource = this.bsCarriers;
			this.repoCarrier.DisplayMember = "CarrierId";
			this.repoCarrier.Name = "repoCarrier";
			this.repoCarrier.ValueMember = "Id";
			// 
			// bsCarriers
			// 
			this.bsCarriers.DataSource = typeof(EntityServices.Api2Cart_v1_1.Models.a2cCarrierViewModel);
			// 
			// gcCartCreds
			// 
			this.tablePanel1.SetColumn(this.gcCartCreds, 1);
			this.gcCartCreds.DataSource = this.bsCartCreds;
			this.gcCartCreds.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gcCartCreds.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			gridLevelNode1.LevelTemplate = this.gvWarehouses;
			gridLevelNode1.RelationName = "Warehouses";
			this.gcCartCreds.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
			gridLevelNode1});
			this.gcCartCreds.Location = new System.Drawing.Point(395, 47);
			this.gcCartCreds.MainView = this.gvCartCreds;
			this.gcCartCreds.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.gcCartCreds.Name = "gcCartCreds";
			this.gcCartCreds.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.repoTestButton,
			this.repoInvGroups,
			this.repoCartType,
			this.repoCarrier});
			this.tablePanel1.SetRow(this.gcCartCreds, 2);
			this.gcCartCreds.ShowOnlyPredefinedDetails = true;
			this.gcCartCreds.Size = new System.Drawing.Size(510, 387);
			this.gcCartCreds.TabIndex = 3;
			this.gcCartCreds.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gvCartCreds,
			this.gvWarehouses});
			this.gcCartCreds.VisibleChanged += new System.EventHandler(this.gcCartCreds_VisibleChanged);
			// 
			// bsCartCreds
			// 
			this.bsCartCreds.DataSource = typeof(EntityServices.Api2Cart_v1_1.Models.a2cCredViewModel);
			// 
			// gvCartCreds
			// 
			this.gvCartCreds.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colApiKey,
			this.colStoreKey,
			this.colCartType,
			this.colSiteName,
			this.colSiteUrl,
			this.colSyncQtysByWarehouse,
			this.colTest,
			this.colIsValid,
			this.colMinOrderModifiedAt,
			this.colIsWholesaleCart,
			this.colPushProductsAsPublished});
			this.gvCartCreds.DetailHeight = 268;
			gridFormatRule1.Column = this.colIsValid;
			gridFormatRule1.Name = "Format0";
			formatConditionRuleValue1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			formatConditionRuleValue1.Appearance.Options.HighPriority = true;
			formatConditionRuleValue1.Appearance.Options.UseBackColor = true;
			formatConditionRuleValue1.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
			formatConditionRuleValue1.Value1 = true;
			gridFormatRule1.Rule = formatConditionRuleValue1;
			gridFormatRule2.Column = this.colIsValid;
			gridFormatRule2.Name = "Format1";
			formatConditionRuleValue2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			formatConditionRuleValue2.Appearance.Options.HighPriority = true;
			formatConditionRuleValue2.Appearance.Options.UseBackColor = true;
			formatConditionRuleValue2.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
			formatConditionRuleValue2.Value1 = false;
			gridFormatRule2.Rule = formatConditionRuleValue2;
			this.gvCartCreds.FormatRules.Add(gridFormatRule1);
			this.gvCartCreds.FormatRules.Add(gridFormatRule2);
			this.gvCartCreds.GridControl = this.gcCartCreds;
			this.gvCartCreds.Name = "gvCartCreds";
			this.gvCartCreds.OptionsView.ShowGroupPanel = false;
			this.gvCartCreds.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvCartCreds_CellValueChanged);
			// 
			// colApiKey
			// 
			this.colApiKey.FieldName = "ApiKey";
			this.colApiKey.MinWidth = 100;
			this.colApiKey.Name = "colApiKey";
			this.colApiKey.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.colApiKey.OptionsColumn.AllowMove = false;
			this.colApiKey.OptionsColumn.AllowShowHide = false;
			this.colApiKey.Visible = true;
			this.colApiKey.VisibleIndex = 2;
			this.colApiKey.Width = 139;
			// 
			// colStoreKey
			// 
			this.colStoreKey.FieldName = "StoreKey";
			this.colStoreKey.MinWidth = 100;
			this.colStoreKey.Name = "colStoreKey";
			this.colStoreKey.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.colStoreKey.OptionsColumn.AllowMove = false;
			this.colStoreKey.OptionsColumn.AllowShowHide = false;
			this.colStoreKey.Visible = true;
			this.colStoreKey.VisibleIndex = 3;
			this.colStoreKey.Width = 139;
			// 
			// colCartType
			// 
			this.colCartType.ColumnEdit = this.repoCartType;
			this.colCartType.FieldName = "CartType";
			this.colCartType.MinWidth = 100;
			this.colCartType.Name = "colCartType";
			this.colCartType.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.colCartType.OptionsColumn.AllowMove = false;
			this.colCartType.OptionsColumn.AllowShowHide = false;
			this.colCartType.Visible = true;
			this.colCartType.VisibleIndex = 4;
			this.colCartType.Width = 139;
			// 
			// repoCartType
			// 
			this.repoCartType.AutoHeight = false;
			this.repoCartType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repoCartType.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Display", "CartType")});
			this.repoCartType.DataSource = this.bsCartType;
			this.repoCartType.DisplayMember = "Display";
			this.repoCartType.Name = "repoCartType";
			this.repoCartType.ValueMember = "Display";
			// 
			// bsCartType
			// 
			this.bsCartType.DataSource = typeof(EntityServices.ViewModels.GeneralLookupViewModel);
			// 
			// colSiteName
			// 
			this.colSiteName.FieldName = "SiteName";
			this.colSiteName.MinWidth = 100;
			this.colSiteName.Name = "colSiteName";
			this.colSiteName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.colSiteName.OptionsColumn.AllowMove = false;
			this.colSiteName.OptionsColumn.AllowShowHide = false;
			this.colSiteName.Visible = true;
			this.colSiteName.VisibleIndex = 5;
			this.colSiteName.Width = 139;
			// 
			// colSiteUrl
			// 
			this.colSiteUrl.FieldName = "SiteUrl";
			this.colSiteUrl.MinWidth = 100;
			this.colSiteUrl.Name = "colSiteUrl";
			this.colSiteUrl.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.colSiteUrl.OptionsColumn.AllowMove = false;
			this.colSiteUrl.OptionsColumn.AllowShowHide = false;
			this.colSiteUrl.Visible = true;
			this.colSiteUrl.VisibleIndex = 6;
			this.colSiteUrl.Width = 139;
			// 
			// colSyncQtysByWarehouse
			// 
			this.colSyncQtysByWarehouse.FieldName = "SyncQtysByWarehouse";
			this.colSyncQtysByWarehouse.MinWidth = 100;
			this.colSyncQtysByWarehouse.Name = "colSyncQtysByWarehouse";
			this.colSyncQtysByWarehouse.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.colSyncQtysByWarehouse.OptionsColumn.AllowMove = false;
			this.colSyncQtysByWarehouse.OptionsColumn.AllowShowHide = false;
			this.colSyncQtysByWarehouse.Width = 139;
			// 
			// colTest
			// 
			this.colTest.Caption = " ";
			this.colTest.ColumnEdit = this.repoTestButton;
			this.colTest.MaxWidth = 75;
			this.colTest.MinWidth = 75;
			this.colTest.Name = "colTest";
			this.colTest.ToolTip = "Click to test connection to this web store.";
			this.colTest.Visible = true;
			this.colTest.VisibleIndex = 1;
			// 
			// repoTestButton
			// 
			this.repoTestButton.AutoHeight = false;
			this.repoTestButton.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "TEST", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
			this.repoTestButton.Name = "repoTestButton";
			this.repoTestButton.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.repoTestButton.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repoTestButton_ButtonClick);
			// 
			// colIsValid
			// 
			this.colIsValid.FieldName = "IsValid";
			this.colIsValid.MaxWidth = 52;
			this.colIsValid.MinWidth = 52;
			this.colIsValid.Name = "colIsValid";
			this.colIsValid.OptionsColumn.AllowEdit = false;
			this.colIsValid.Visible = true;
			this.colIsValid.VisibleIndex = 0;
			// 
			// colMinOrderModifiedAt
			// 
			this.colMinOrderModifiedAt.FieldName = "MinOrderModifiedAt";
			this.colMinOrderModifiedAt.MinWidth = 100;
			this.colMinOrderModifiedAt.Name = "colMinOrderModifiedAt";
			this.colMinOrderModifiedAt.ToolTip = "No orders modified before this date will be pulled in from the webstore.";
			this.colMinOrderModifiedAt.Visible = true;
			this.colMinOrderModifiedAt.VisibleIndex = 7;
			this.colMinOrderModifiedAt.Width = 100;
			// 
			// colIsWholesaleCart
			// 
			this.colIsWholesaleCart.FieldName = "IsWholesaleCart";
			this.colIsWholesaleCart.MinWidth = 100;
			this.colIsWholesaleCart.Name = "colIsWholesaleCart";
			this.colIsWholesaleCart.ToolTip = "If checked when prices are updated the Wholesale Price will be pushed to the webstore.";
			this.colIsWholesaleCart.Visible = true;
			this.colIsWholesaleCart.VisibleIndex = 8;
			this.colIsWholesaleCart.Width = 100;
			// 
			// stackPanel1
			// 
			this.stackPanel1.Controls.Add(this.btnSave);
			this.stackPanel1.Controls.Add(this.btnAddWebStore);
			this.stackPanel1.Controls.Add(this.btnCancel);
			this.stackPanel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
			this.stackPanel1.Location = new System.Drawing.Point(908, 0);
			this.stackPanel1.Name = "stackPanel1";
			this.stackPanel1.Size = new System.Drawing.Size(150, 436);
			this.stackPanel1.TabIndex = 0;
			// 
			// btnSave
			// 
			this.btnSave.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
			this.btnSave.Appearance.Options.UseBackColor = true;
			this.btnSave.Location = new System.Drawing.Point(5, 3);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(140, 27);
			this.btnSave.TabIndex = 1;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnAddWebStore
			// 
			this.btnAddWebStore.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
			this.btnAddWebStore.Appearance.Options.UseBackColor = true;
			this.btnAddWebStore.Location = new System.Drawing.Point(5, 35);
			this.btnAddWebStore.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.btnAddWebStore.Name = "btnAddWebStore";
			this.btnAddWebStore.Size = new System.Drawing.Size(140, 27);
			this.btnAddWebStore.TabIndex = 3;
			this.btnAddWebStore.Text = "Add WebStore";
			this.btnAddWebStore.Click += new System.EventHandler(this.btnAddWebStore_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
			this.btnCancel.Appearance.Options.UseBackColor = true;
			this.btnCancel.Location = new System.Drawing.Point(5, 67);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(140, 27);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// tablePanel1
			// 
			this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
			new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 300F),
			new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
			this.tablePanel1.Controls.Add(this.lblAreaNotInUse);
			this.tablePanel1.Controls.Add(this.gcCartCreds);
			this.tablePanel1.Controls.Add(this.propGridProvider);
			this.tablePanel1.Controls.Add(this.lookupWebProvider);
			this.tablePanel1.Controls.Add(this.lblProvider);
			this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tablePanel1.Location = new System.Drawing.Point(0, 0);
			this.tablePanel1.Name = "tablePanel1";
			this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
			new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
			new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
			new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
			this.tablePanel1.Size = new System.Drawing.Size(908, 436);
			this.tablePanel1.TabIndex = 1;
			// 
			// lblAreaNotInUse
			// 
			this.tablePanel1.SetColumn(this.lblAreaNotInUse, 1);
			this.lblAreaNotInUse.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblAreaNotInUse.Location = new System.Drawing.Point(395, 22);
			this.lblAreaNotInUse.Name = "lblAreaNotInUse";
			this.tablePanel1.SetRow(this.lblAreaNotInUse, 1);
			this.lblAreaNotInUse.Size = new System.Drawing.Size(510, 20);
			this.lblAreaNotInUse.TabIndex = 4;
			this.lblAreaNotInUse.Text = "This area not in use for this provider.";
			this.lblAreaNotInUse.Visible = false;
			// 
			// propGridProvider
			// 
			this.tablePanel1.SetColumn(this.propGridProvider, 0);
			this.propGridProvider.Cursor = System.Windows.Forms.Cursors.Default;
			this.propGridProvider.Dock = System.Windows.Forms.DockStyle.Fill;
			this.propGridProvider.Location = new System.Drawing.Point(3, 48);
			this.propGridProvider.Name = "propGridProvider";
			this.propGridProvider.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
			this.propGridProvider.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
			this.tablePanel1.SetRow(this.propGridProvider, 2);
			this.propGridProvider.Size = new System.Drawing.Size(386, 385);
			this.propGridProvider.TabIndex = 2;
			this.propGridProvider.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.propGridProvider_CellValueChanged);
			// 
			// lookupWebProvider
			// 
			this.tablePanel1.SetColumn(this.lookupWebProvider, 0);
			this.lookupWebProvider.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lookupWebProvider.Location = new System.Drawing.Point(3, 22);
			this.lookupWebProvider.Name = "lookupWebProvider";
			this.lookupWebProvider.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookupWebProvider.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Provider")});
			this.lookupWebProvider.Properties.DataSource = this.bsProviders;
			this.lookupWebProvider.Properties.DisplayMember = "Name";
			this.lookupWebProvider.Properties.ValueMember = "Id";
			this.tablePanel1.SetRow(this.lookupWebProvider, 1);
			this.lookupWebProvider.Size = new System.Drawing.Size(386, 20);
			this.lookupWebProvider.TabIndex = 1;
			this.lookupWebProvider.EditValueChanged += new System.EventHandler(this.lookupWebProvider_EditValueChanged);
			// 
			// bsProviders
			// 
			this.bsProviders.DataSource = typeof(EntityServices.ViewModels.WebStoreProviderViewModel);
			// 
			// lblProvider
			// 
			this.tablePanel1.SetColumn(this.lblProvider, 0);
			this.lblProvider.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblProvider.Location = new System.Drawing.Point(3, 3);
			this.lblProvider.Name = "lblProvider";
			this.tablePanel1.SetRow(this.lblProvider, 0);
			this.lblProvider.Size = new System.Drawing.Size(386, 13);
			this.lblProvider.TabIndex = 0;
			this.lblProvider.Text = "Provider";
			// 
			// bsEmployee
			// 
			this.bsEmployee.DataSource = typeof(EntityServices.ViewModels.GeneralLookupViewModel);
			// 
			// colPushProductsAsPublished
			// 
			this.colPushProductsAsPublished.FieldName = "PushProductsAsPublished";
			this.colPushProductsAsPublished.MaxWidth = 100;
			this.colPushProductsAsPublished.MinWidth = 100;
			this.colPushProductsAsPublished.Name = "colPushProductsAsPublished";
			this.colPushProductsAsPublished.Visible = true;
			this.colPushProductsAsPublished.VisibleIndex = 9;
			this.colPushProductsAsPublished.Width = 100;
			// 
			// ViewWebProvidersForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1058, 436);
			this.Controls.Add(this.tablePanel1);
			this.Controls.Add(this.stackPanel1);
			this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.Name = "ViewWebProvidersForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Configure Providers";
			((System.ComponentModel.ISupportInitialize)(this.gvWarehouses)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoInvGroups)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsInvGroups)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoCarrier)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCarriers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gcCartCreds)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCartCreds)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvCartCreds)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoCartType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCartType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoTestButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).EndInit();
			this.stackPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
			this.tablePanel1.ResumeLayout(false);
			this.tablePanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.propGridProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lookupWebProvider.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsProviders)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsEmployee)).EndInit();
			this.ResumeLayout(false);

		}

		private DevExpress.Utils.Layout.StackPanel stackPanel1;
		private RT_CoreUi.Controls.SimpleButton_Success btnSave;
		private RT_CoreUi.Controls.SimpleButton_Danger btnCancel;
		private DevExpress.Utils.Layout.TablePanel tablePanel1;
		private DevExpress.XtraEditors.LabelControl lblProvider;
		private System.Windows.Forms.BindingSource bsProviders;
		private DevExpress.XtraEditors.LookUpEdit lookupWebProvider;
		private DevExpress.XtraVerticalGrid.PropertyGridControl propGridProvider;
		private System.Windows.Forms.BindingSource bsCartCreds;
		private RT_CoreUi.Controls.SimpleButton_Primary btnAddWebStore;
		private DevExpress.XtraGrid.GridControl gcCartCreds;
		private DevExpress.XtraGrid.Views.Grid.GridView gvCartCreds;
		private DevExpress.XtraGrid.Columns.GridColumn colApiKey;
		private DevExpress.XtraGrid.Columns.GridColumn colStoreKey;
		private DevExpress.XtraGrid.Columns.GridColumn colCartType;
		private DevExpress.XtraGrid.Columns.GridColumn colSiteName;
		private DevExpress.XtraGrid.Columns.GridColumn colSiteUrl;
		private DevExpress.XtraGrid.Columns.GridColumn colSyncQtysByWarehouse;
		private DevExpress.XtraGrid.Columns.GridColumn colTest;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repoTestButton;
		private DevExpress.XtraGrid.Columns.GridColumn colIsValid;
		private DevExpress.XtraGrid.Views.Grid.GridView gvWarehouses;
		private DevExpress.XtraGrid.Columns.GridColumn colWebId;
		private DevExpress.XtraGrid.Columns.GridColumn colWebName;
		private DevExpress.XtraGrid.Columns.GridColumn colInvGroupId;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repoInvGroups;
		private System.Windows.Forms.BindingSource bsInvGroups;
		private DevExpress.XtraEditors.LabelControl lblAreaNotInUse;
		private DevExpress.XtraGrid.Columns.GridColumn colMinOrderModifiedAt;
		private System.Windows.Forms.BindingSource bsCartType;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repoCartType;
		private System.Windows.Forms.BindingSource bsEmployee;
		private DevExpress.XtraGrid.Columns.GridColumn colIsWholesaleCart;
		private System.Windows.Forms.BindingSource bsCarriers;
		private DevExpress.XtraGrid.Columns.GridColumn colDefaultCarrierId;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repoCarrier;
		private DevExpress.XtraGrid.Columns.GridColumn colPushProductsAsPublished;
	}
}
