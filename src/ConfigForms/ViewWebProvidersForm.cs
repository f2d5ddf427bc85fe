/*
 * Lets the user pick a web store provider, edit its settings in a property grid and, for the
 * "Api2Cart v1.1" provider, manage a grid of cart credentials whose detail rows are warehouses.
 * The constructor loads employees, providers, credentials, warehouses, carriers and inventory
 * groups and binds them to the binding sources the designer declares. Choosing a provider sets
 * _currentProps, which feeds the property grid and HandleFieldsVisible; the Test button fills a
 * credential's site details, warehouses and carriers from the cart API. All edits stay in the view
 * models until btnSave_Click copies them into entities and saves them with one SaveChanges call.
 */
using System;
using System.Collections.Generic;
using EntityServices.Api2Cart_v1_1.Models;
using EntityServices.DTO;
using EntityServices.Filtering;
using EntityServices.Queries;
using EntityServices.Services;
using EntityServices.Util;
using EntityServices.ViewModels;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraVerticalGrid.Events;
using IdeaBlade.Persistence.Rdb;
using DevExpress.XtraGrid.Views.Card.ViewInfo;
using System.Drawing;
using System.Linq;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Api2Cart_v1_1.Json;
using DialogResult = System.Windows.Forms.DialogResult;
using RT_WebModule.PropertyClasses;

namespace RT_WebModule.ConfigForms
{
	public partial class ViewWebProvidersForm : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Every provider entity loaded for the company, including ones not offered in the lookup;
		/// Save walks this list and matches each entry to a _propList item by Id.
		/// </summary>
		private EntityList<WebStoreProvider> _providerEntities;
		private List<WebStoreProviderViewModel> _providerList;
		/// <summary>
		/// One editable property object per valid provider. The property grid edits these objects
		/// in place, so changes live here until Save copies them to the entities.
		/// </summary>
		private List<EditWebStoreProviderProperties> _propList; 
		/// <summary>
		/// Property object of the provider chosen in the lookup, or null when the lookup value is
		/// empty or matches no entry; HandleFieldsVisible and Add WebStore read it.
		/// </summary>
		private EditWebStoreProviderProperties _currentProps;

		private EntityList<A2Cv1_1_Creds> _cartCredEntities;
		/// <summary>
		/// Rows of the credential grid. bsCartCreds points at this same list, so a data source row
		/// index from the grid indexes straight into it.
		/// </summary>
		private List<a2cCredViewModel> _cartCreds;

		private EntityList<A2Cv1_1_Warehouse> _a2cWarehouseEntities;
		/// <summary>
		/// Warehouse view models; the Test button appends newly found warehouses here as well as to
		/// the credential's own Warehouses list.
		/// </summary>
		private List<a2cWarehouseViewModel> _a2cWarehouses;
		/// <summary>
		/// Carriers for the pickup carrier lookup; gvWarehouses_ShownEditor narrows it to one
		/// credential each time that editor opens.
		/// </summary>
		private List<a2cCarrierViewModel> _a2cCarriers;

		private List<InvGroupViewModel> _invGroups;
		/// <summary>
		/// Fixed cart type choices. The lookup uses Display as both value and text, so CartType
		/// stores the name itself and the shared Id of 0 has no effect.
		/// </summary>
		private List<GeneralLookupViewModel> _cartTypes;

        public ViewWebProvidersForm(Icon icon)
		{
			// Must run first: it creates the binding sources and grids that the rest of the
			// constructor assigns data to.
			InitializeComponent();

            Text = @"Configure Providers - " + GlobalPM.Instance.CompanyName;
            IconOptions.Icon = icon;
 
            _providerEntities = new EntityList<WebStoreProvider>();
		    _providerList = new List<WebStoreProviderViewModel>();

			_propList = new List<EditWebStoreProviderProperties>();
            
			_cartCredEntities = new EntityList<A2Cv1_1_Creds>();
			_cartCreds = new List<a2cCredViewModel>();

            _a2cWarehouseEntities = new EntityList<A2Cv1_1_Warehouse>();
            _a2cWarehouses = new List<a2cWarehouseViewModel>();

			_invGroups = new List<InvGroupViewModel>();
			
			_cartTypes = new List<GeneralLookupViewModel>
			{
				new GeneralLookupViewModel(0,"Shopify"), 
				new GeneralLookupViewModel(0,"Woocommerce"),
				new GeneralLookupViewModel(0,"Woocommerce API")
			};

			bsCartType.DataSource = _cartTypes;

			_a2cCarriers = new List<a2cCarrierViewModel>();

            // Builds an Id and user name pair for each employee of the company and registers the
            // list with EmployeeNameService before the provider property objects are created
            // below.
            List<FilterTypeBase> empList = new List<FilterTypeBase>();
            using (var empService = new viewEmployeeUsernameService())
            {
                var empSearch = new viewEmployeeUsernameSearchDTO();
                empSearch.CompanyCode = GlobalPM.Instance.CompanyCode;
                var employees = empService.SearchBy(GlobalPM.Instance.PersistenceManager, empSearch, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                foreach (var employee in employees)
                {
                    empList.Add(new FilterTypeBase { Id = employee.EmployeeId, Name = employee.UserName });
                }
            }
            EntityServices.Filtering.Services.EmployeeNameService.SetFilterList(empList);

			using (var providerService = new WebStoreProviderService())
			{
				var providerSearch = new WebStoreProviderSearchDTO(GlobalPM.Instance.CompanyCode);
				providerSearch.Selected = null; 
				_providerEntities = providerService.SearchBy(GlobalPM.Instance.PersistenceManager, providerSearch, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

				// With no providers returned, nothing in this block runs: the v1.1 provider is not
				// created, credentials are not loaded and the lookup stays empty.
				if(_providerEntities?.Count > 0)
				{
					//Add api2cart v1.1 if not yet created
					var a2cV1_1Provider = _providerEntities.FirstOrDefault(f => f.Name.Equals("Api2Cart v1.1"));
					// The v1.1 provider is created and saved at once with its own SaveChanges,
					// separate from the Save button, so it exists even when the form is cancelled.
					if (a2cV1_1Provider == null || a2cV1_1Provider.IsNullEntity)
					{
						a2cV1_1Provider = WebStoreProvider.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
						a2cV1_1Provider.Name = "Api2Cart v1.1";
						a2cV1_1Provider.Selected = false;
						a2cV1_1Provider.UseUrl = true;
						a2cV1_1Provider.WebStoreUrl = string.Empty;
						a2cV1_1Provider.PushStoreQuantities = false;
						a2cV1_1Provider.PullWebOrders = false;
						GlobalPM.Instance.PersistenceManager.SaveChanges(new EntityList<IdeaBlade.Persistence.Entity> {a2cV1_1Provider});
						_providerEntities.Add(a2cV1_1Provider);
					}
						

					// Credentials, warehouses and carriers are loaded only when at least one
					// provider exists.
					LoadCartCreds();

					var validList = GlobalWM.Instance.ValidProviderList();

					// Providers whose name is missing from the valid list get no lookup entry and
					// no property object; they stay in _providerEntities, but Save finds no match
					// for them and leaves them unchanged.
					var validProviders = _providerEntities.Where(w=> validList.Contains(w.Name));
					foreach (var provider in validProviders)
					{
						_providerList.Add(new WebStoreProviderViewModel(provider));
						_propList.Add(new EditWebStoreProviderProperties(provider));
					}
				}
			}

			bsProviders.DataSource = _providerList;
			// The first provider flagged Selected becomes the initial choice; setting EditValue
			// raises EditValueChanged, which fills the property grid and sets row visibility.
			var currProvider = _providerList.FirstOrDefault(f => f.Selected);
			lookupWebProvider.EditValue = currProvider?.Id;

			using (var viewInvDetailsSvc = new viewInvGroupDetailsService())
			{
				// The query has no criteria, so every row of viewInvGroupDetails becomes a lookup
				// entry.
				var query = new RdbQuery(typeof(viewInvGroupDetails));
				var invGroupRows = viewInvDetailsSvc.ToEntityList(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, query, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
				foreach (var ig in invGroupRows)
				{
					_invGroups.Add(new InvGroupViewModel(ig));
				}
			}
			bsInvGroups.DataSource = _invGroups; 
		}

		/// <summary>
		/// Replaces the credential, warehouse and carrier lists with fresh copies from
		/// GlobalWM.Instance. If one of them throws, the error is logged and the lists keep what
		/// they held: for example, a failure on Carriers leaves the new warehouses, an empty
		/// carrier list and a cleared credential list.
		/// </summary>
		private void LoadCartCreds()
		{
			_cartCreds.Clear();
			_a2cCarriers.Clear();
			try
			{
				_a2cWarehouses = GlobalWM.Instance.Warehouses.ToList();
				_a2cCarriers = GlobalWM.Instance.Carriers.ToList();
				_cartCreds = GlobalWM.Instance.CartCreds.ToList();
			}
			catch (Exception x)
			{
				LoggingService.Instance.LogException(x, GlobalPM.Instance.ExCoreInfo);
			}

			// Rebinding is needed because ToList produced new list objects that the binding
			// sources do not yet point at.
			bsCartCreds.DataSource = _cartCreds;
			bsCarriers.DataSource = _a2cCarriers;
		}

		/// <summary>
		/// Copies each provider's edited properties onto its entity, writing a field only when it
		/// differs, then pushes credential, warehouse and carrier view models into entities and
		/// saves everything in one call.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			try
			{
				foreach (var provider in _providerEntities)
				{
					var editProperties = _propList.FirstOrDefault(f => f.Id.Equals(provider.Id));
					if (editProperties != null)
					{
						if (provider.Selected != editProperties.Selected)
						{
							provider.Selected = editProperties.Selected;
						}

						if (provider.MerchantId != editProperties.MerchantId)
						{
							provider.MerchantId = editProperties.MerchantId;
						}

						if (provider.Password != editProperties.Password)
						{
							provider.Password = editProperties.Password;
						}

						if (provider.AccessId != editProperties.AccessId)
						{
							provider.AccessId = editProperties.AccessId;
						}

						if (provider.AccessToken != editProperties.AccessToken)
						{
							provider.AccessToken = editProperties.AccessToken;
						}

						if (provider.UseUrl != editProperties.UseURL)
						{
							provider.UseUrl = editProperties.UseURL;
						}

						if (provider.WebStoreUrl != editProperties.WebStoreURL)
						{
							provider.WebStoreUrl = editProperties.WebStoreURL;
						}

						if (provider.PollIntervalInMinutes != editProperties.PollIntervalInMinutes)
						{
							provider.PollIntervalInMinutes = editProperties.PollIntervalInMinutes;
						}

						if (provider.SyncOrderIntervalMinutes != editProperties.SyncOrderIntervalMinutes)
						{
							provider.SyncOrderIntervalMinutes = editProperties.SyncOrderIntervalMinutes;
						}

						if (provider.SyncQtyIntervalMinutes != editProperties.SyncQtyIntervalMinutes)
						{
							provider.SyncQtyIntervalMinutes = editProperties.SyncQtyIntervalMinutes;
						}

						if (provider.PushStoreQuantities != editProperties.PushStoreQuantities)
						{
							provider.PushStoreQuantities = editProperties.PushStoreQuantities;
						}

						if (provider.PullWebOrders != editProperties.PullWebOrders)
						{
							provider.PullWebOrders = editProperties.PullWebOrders;
						}

						if (provider.Disabled != editProperties.Disabled)
						{
							provider.Disabled = editProperties.Disabled;
						}

						if (provider.CartType != editProperties.CartType)
						{
							provider.CartType = editProperties.CartType;
						}

						// No employee chosen stores null rather than an id.
						var newValue = editProperties.EmployeeForNewTransactions?.Id_Nullable;
						if (provider.EmployeeForNewTransactions != newValue)
						{
							provider.EmployeeForNewTransactions = newValue;
						}

						// No start hour chosen stores 0; otherwise the choice's Id is cast to int,
						// so a choice with Id 14 stores 14. The end hour below works the same way.
						var startHr = editProperties.SyncHourStart?.Id ?? 0;
						if (provider.SyncHourStart != startHr)
						{
							provider.SyncHourStart = (int)startHr;
						}

						var endHr = editProperties.SyncHourEnd?.Id ?? 0;
						if (provider.SyncHourEnd != endHr)
						{
							provider.SyncHourEnd = (int)endHr;
						}
					}
				}

				// Credentials, warehouses and carriers are read from _cartCreds, which holds the
				// rows added with Add WebStore too.
				foreach (var cart in _cartCreds)
				{
					// Warehouses and carriers found by the Test button have no entity yet, so one
					// is created and tied to the credential's provider and Id before UpdateEntity
					// copies the values into it.
					cart.UpdateEntity();
					foreach (var warehouse in cart.Warehouses)
					{
						if (warehouse.Entity == null || warehouse.Entity.IsNullEntity)
						{
							warehouse.Entity = A2Cv1_1_Warehouse.Create(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
							warehouse.Entity.WebStoreProviderId = cart.WebStoreProviderId;
							warehouse.Entity.Api2CartCredId = cart.Id;
						}

						warehouse.UpdateEntity();
					}

					// Carriers added by the Test button already received an entity there, so only
					// rows still lacking one are created here.
					foreach (var carrier in cart.CarrierInfo)
					{
						if (carrier.Entity == null || carrier.Entity.IsNullEntity)
						{
							carrier.Entity = A2Cv1_1_Carrier.Create(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
							carrier.Entity.WebProviderId = cart.WebStoreProviderId;
							carrier.Entity.Api2CartCredId = cart.Id;
						}

						carrier.UpdateEntity();
					}
				}


                // All provider, credential, warehouse and carrier changes go through this one
                // SaveChanges call. If the result is not Ok, the form stays open and says so.
                var result = GlobalPM.Instance.PersistenceManager.SaveChanges();
                // A null result counts as a failure, the same as a result that is not Ok.
                if (result?.Ok ?? false)
                {
                    XtraMessageBox.Show("Changes Saved");
                    // Setting DialogResult closes the form when it was opened with ShowDialog.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    XtraMessageBox.Show("Problem saving changes");
                }

            }
			catch (Exception x)
			{
				// Any exception leaves the form open; values already copied onto entities stay on
				// them.
				LoggingService.Instance.LogException(x, GlobalPM.Instance.ExCoreInfo);
				XtraMessageBox.Show(x.Message);
			}
        }

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Nothing is copied to entities or saved here.
			DialogResult = DialogResult.Cancel;
		}

        /// <summary>
        /// Sets which property rows, and whether the credential grid and Add WebStore button, are
        /// shown, by provider name: "Api2Cart", "Api2Cart v1.1", "Shopify", or any other name. Only
        /// the v1.1 branch shows the grid and the button. Password follows UseURL as of this call;
        /// editing UseURL does not call this method, so the row updates only when a provider is
        /// chosen again.
        /// </summary>
        private void HandleFieldsVisible()
		{
			// A null _currentProps gives an empty name, which falls through to the last branch.
			var providerName = _currentProps?.Name ?? string.Empty;

			if (providerName.Equals("Api2Cart"))
			{
				propGridProvider.GetRowByFieldName("Selected").Visible = true;
				propGridProvider.GetRowByFieldName("MerchantId").Visible = true;
				propGridProvider.GetRowByFieldName("Password").Visible = _currentProps.UseURL;
				propGridProvider.GetRowByFieldName("AccessId").Visible = true;
				propGridProvider.GetRowByFieldName("AccessToken").Visible = false;
				propGridProvider.GetRowByFieldName("UseURL").Visible = false;
				propGridProvider.GetRowByFieldName("WebStoreURL").Visible = false;
				propGridProvider.GetRowByFieldName("PollIntervalInMinutes").Visible = true;
				propGridProvider.GetRowByFieldName("SyncOrderIntervalMinutes").Visible = false;
				propGridProvider.GetRowByFieldName("SyncQtyIntervalMinutes").Visible = false;
				propGridProvider.GetRowByFieldName("PushStoreQuantities").Visible = true;
				propGridProvider.GetRowByFieldName("PullWebOrders").Visible = true;
				propGridProvider.GetRowByFieldName("Disabled").Visible = false;
				propGridProvider.GetRowByFieldName("CartType").Visible = true;
				propGridProvider.GetRowByFieldName("EmployeeForNewTransactions").Visible = false;
				propGridProvider.GetRowByFieldName("SyncHourStart").Visible = false;
				propGridProvider.GetRowByFieldName("SyncHourEnd").Visible = false;
				
				// Hiding the grid raises gcCartCreds_VisibleChanged, which shows the "not in use"
				// label in its place.
				gcCartCreds.Visible = false;
				btnAddWebStore.Visible = false;
				return;
			}

			if (providerName.Equals("Api2Cart v1.1"))
			{
				propGridProvider.GetRowByFieldName("Selected").Visible = true;
				propGridProvider.GetRowByFieldName("MerchantId").Visible = false;
				propGridProvider.GetRowByFieldName("Password").Visible = false;
				propGridProvider.GetRowByFieldName("AccessId").Visible = false;
				propGridProvider.GetRowByFieldName("AccessToken").Visible = false;
				propGridProvider.GetRowByFieldName("UseURL").Visible = false;
				propGridProvider.GetRowByFieldName("WebStoreURL").Visible = false;
				propGridProvider.GetRowByFieldName("PollIntervalInMinutes").Visible = false;
				propGridProvider.GetRowByFieldName("SyncOrderIntervalMinutes").Visible = true;
				propGridProvider.GetRowByFieldName("SyncQtyIntervalMinutes").Visible = true;
				propGridProvider.GetRowByFieldName("PushStoreQuantities").Visible = true;
				propGridProvider.GetRowByFieldName("PullWebOrders").Visible = true;
				propGridProvider.GetRowByFieldName("Disabled").Visible = false;
				propGridProvider.GetRowByFieldName("CartType").Visible = false;
				propGridProvider.GetRowByFieldName("EmployeeForNewTransactions").Visible = true;
				propGridProvider.GetRowByFieldName("SyncHourStart").Visible = true;
				propGridProvider.GetRowByFieldName("SyncHourEnd").Visible = true;
				

				gcCartCreds.Visible = true;
				btnAddWebStore.Visible = true;
				return;
			}

			if (providerName.Equals("Shopify"))
			{
				propGridProvider.GetRowByFieldName("Selected").Visible = true;
				propGridProvider.GetRowByFieldName("MerchantId").Visible = true;
				propGridProvider.GetRowByFieldName("Password").Visible = _currentProps.UseURL;
				propGridProvider.GetRowByFieldName("AccessId").Visible = true;
				propGridProvider.GetRowByFieldName("AccessToken").Visible = true;
				propGridProvider.GetRowByFieldName("UseURL").Visible = true;
				propGridProvider.GetRowByFieldName("WebStoreURL").Visible = true;
				propGridProvider.GetRowByFieldName("PollIntervalInMinutes").Visible = true;
				propGridProvider.GetRowByFieldName("SyncOrderIntervalMinutes").Visible = false;
				propGridProvider.GetRowByFieldName("SyncQtyIntervalMinutes").Visible = false;
				propGridProvider.GetRowByFieldName("PushStoreQuantities").Visible = true;
				propGridProvider.GetRowByFieldName("PullWebOrders").Visible = true;
				propGridProvider.GetRowByFieldName("Disabled").Visible = false;
				propGridProvider.GetRowByFieldName("CartType").Visible = false;
				propGridProvider.GetRowByFieldName("EmployeeForNewTransactions").Visible = false;
				propGridProvider.GetRowByFieldName("SyncHourStart").Visible = false;
				propGridProvider.GetRowByFieldName("SyncHourEnd").Visible = false;
				
				gcCartCreds.Visible = false;
				btnAddWebStore.Visible = false;
				return;
			}

			// Branch for any other provider name, including the empty name when nothing is chosen;
			// Password is then hidden unless UseURL is set.
			propGridProvider.GetRowByFieldName("Selected").Visible = true;
			propGridProvider.GetRowByFieldName("MerchantId").Visible = true;
			propGridProvider.GetRowByFieldName("Password").Visible = _currentProps?.UseURL ?? false;
			propGridProvider.GetRowByFieldName("AccessId").Visible = true;
			propGridProvider.GetRowByFieldName("AccessToken").Visible = true;
			propGridProvider.GetRowByFieldName("UseURL").Visible = true;
			propGridProvider.GetRowByFieldName("WebStoreURL").Visible = true;
			propGridProvider.GetRowByFieldName("PollIntervalInMinutes").Visible = true;
			propGridProvider.GetRowByFieldName("SyncOrderIntervalMinutes").Visible = false;
			propGridProvider.GetRowByFieldName("SyncQtyIntervalMinutes").Visible = false;
			propGridProvider.GetRowByFieldName("PushStoreQuantities").Visible = true;
			propGridProvider.GetRowByFieldName("PullWebOrders").Visible = true;
			propGridProvider.GetRowByFieldName("Disabled").Visible = false;
			propGridProvider.GetRowByFieldName("CartType").Visible = false;
			propGridProvider.GetRowByFieldName("EmployeeForNewTransactions").Visible = false;
			propGridProvider.GetRowByFieldName("SyncHourStart").Visible = false;
			propGridProvider.GetRowByFieldName("SyncHourEnd").Visible = false;
			
			gcCartCreds.Visible = false;
			btnAddWebStore.Visible = false;
		}

		private void lookupWebProvider_EditValueChanged(object sender, EventArgs e)
		{

			try
			{
				// The lookup's value is the provider Id; an empty or non-numeric value clears the
				// property grid.
				string providerIdText = lookupWebProvider.EditValue?.ToString();
				
				if (long.TryParse(providerIdText, out var providerId))
				{
					_currentProps = _propList.FirstOrDefault(f => f.Id.Equals(providerId));
					if (_currentProps != null)
					{
						// The grid edits this object directly, so edits go into the _propList
						// entry.
						propGridProvider.SelectedObject = _currentProps;

					}
					else
					{
						propGridProvider.SelectedObject = null;
					}
				}
				else
				{
					propGridProvider.SelectedObject = null;
				}

			}
			catch (Exception x)
			{
				LoggingService.Instance.LogException(x, GlobalPM.Instance.ExCoreInfo);
			}

			// Runs outside the try so visibility is updated even after a logged exception.
			HandleFieldsVisible();
		}

		/// <summary>
		/// The button is shown only for the v1.1 provider, so _currentProps is that provider here.
		/// The new credential starts invalid, with MinOrderModifiedAt set to now so orders modified
		/// earlier are not pulled; it is saved only by Save.
		/// </summary>
		private void btnAddWebStore_Click(object sender, EventArgs e)
		{
			try
			{
				var cred = A2Cv1_1_Creds.Create(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
				cred.WebStoreProviderId = _currentProps.Id;
				cred.IsValid = false;

				cred.MinOrderModifiedAt = DateTime.Now;

				_cartCreds.Add(new a2cCredViewModel(cred));
				// A plain List does not notify the grid of added items, so the grid is refreshed
				// by hand.
				gvCartCreds.RefreshData();
			}
			catch (Exception x)
			{
				LoggingService.Instance.LogException(x, GlobalPM.Instance.ExCoreInfo);
			}
		}

		/// <summary>
		/// Tests the focused credential against the cart API and, on success, fills site name and
		/// url, marks it valid and merges the returned warehouses and carriers into the credential.
		/// </summary>
		private void repoTestButton_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			try
			{
				var cartIndex = gvCartCreds.GetFocusedDataSourceRowIndex();

				if (cartIndex > -1)
				{
					var cart = _cartCreds[cartIndex];

					// Both StoreKey and ApiKey must be non-blank, otherwise no call is made.
					if (cart != null && !string.IsNullOrWhiteSpace(cart.StoreKey) && !string.IsNullOrWhiteSpace(cart.ApiKey))
					{
						var response = EntityServices.Api2Cart_v1_1.a2cCart_v1_1.info(cart.API, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
						if (response != null)
						{
							// A return_code of 0 is success; any other code only shows
							// return_message when there is one.
							if (response.return_code == 0)
							{
								if (!string.IsNullOrWhiteSpace(response.result?.name))
									cart.SiteName = response.result.name;

								// The url is always overwritten and may become null; the name
								// above only when non-blank.
								cart.SiteUrl = response.result?.url;
								cart.IsValid = true;

								var warehouses = response.result?.warehouses?.ToList();
								if (warehouses?.Count > 0)
								{
									foreach (var item in warehouses)
									{
										// Each warehouse matches by WebId, else takes over the
										// default placeholder, else is new. Example: a credential
										// holding one default warehouse with WebId "1", answered
										// with warehouses "5" and "6": "5" takes over the default
										// and clears IsDefault, then "6" finds neither and is
										// added.
										var warehouseVm = cart.Warehouses.FirstOrDefault(f => f.WebId.Equals(item.id));
										if (warehouseVm == null)
										{
											warehouseVm = cart.Warehouses.FirstOrDefault(f => f.IsDefault);
										}

										if (warehouseVm == null)
										{
											warehouseVm = new a2cWarehouseViewModel(item);
											warehouseVm.IsDefault = false;
											warehouseVm.Api2CartCredId = cart.Id;
											_a2cWarehouses.Add(warehouseVm);
											cart.Warehouses.Add(warehouseVm);
										}
										else
										{
											warehouseVm.WebId = item.id;
											warehouseVm.WebName = item.name;
											warehouseVm.IsDefault = false;
										}
									}
								}
								else
								{ //legacy basic stores have a single store_id for _cart
									// Without a warehouse list, the first store fills the
									// credential's first warehouse, whether default or not, and is
									// flagged default so a later warehouse list can take it over.
									var store = response.result?.stores_info?.FirstOrDefault();
									if (store != null)
									{
										var warehouseVm = cart.Warehouses.FirstOrDefault();
										if (warehouseVm == null)
										{
											warehouseVm = new a2cWarehouseViewModel();
											warehouseVm.Api2CartCredId = cart.Id;
											_a2cWarehouses.Add(warehouseVm);
											cart.Warehouses.Add(warehouseVm);
										}

										warehouseVm.WebId = store.store_id.ToString();
										// A blank store name falls back to "Default".
										if (!string.IsNullOrWhiteSpace(store.name))
											warehouseVm.WebName = store.name;
										else
											warehouseVm.WebName = "Default";

										//legacy basic stores have a single store_id for _cart
										warehouseVm.IsDefault = true;
									}
								}
								//get the forwarding carriers (updates may occur without changing warehouses)
								var storesInfo = response.result?.stores_info?.ToList() ?? new List<Stores_Info>();
								// Carriers are gathered across every store; stores without
								// carrier_info add none.
								var carriers = storesInfo.SelectMany(s => s.carrier_info?.ToList() ?? new List<Carrier_Info>()).ToList() ?? new List<Carrier_Info>();

								if (carriers?.Count > 0)
								{
									foreach (var item in carriers)
									{
										// Carriers match on CarrierId; existing ones are left
										// unchanged and none are removed when absent from the
										// response.
										var carrierVm = cart.CarrierInfo.FirstOrDefault(f => f.CarrierId.Equals(item.id));
										if (carrierVm == null)
										{
											carrierVm = new a2cCarrierViewModel(item);
											cart.CarrierInfo.Add(carrierVm);
											// The pickup carrier dropdown lists _a2cCarriers of the
											// warehouse's credential and keeps the carrier's Id, so a
											// new carrier gets its entity and credential here.
											carrierVm.Entity = A2Cv1_1_Carrier.Create(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
											carrierVm.Entity.WebProviderId = cart.WebStoreProviderId;
											carrierVm.Entity.Api2CartCredId = carrierVm.Api2CartCredId = cart.Id;
											_a2cCarriers.Add(carrierVm);
										}
									}
								}
							}
							else if (!string.IsNullOrWhiteSpace(response.return_message))
							{
								XtraMessageBox.Show(response.return_message);
							}
						}
					}
					// Runs even when the keys were blank or the call failed, so the row always
					// shows the current values.
					gvCartCreds.RefreshRow(gvCartCreds.FocusedRowHandle);

				}
			}
			catch (Exception x)
			{
				LoggingService.Instance.LogException(x, GlobalPM.Instance.ExCoreInfo);
			}
		}

		/// <summary>
		/// Any cell edit in the credential grid marks the focused credential invalid, and the
		/// designer's format rules turn its IsValid cell from green to pink until it is tested
		/// again.
		/// </summary>
		private void gvCartCreds_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			try
			{
				var cartIndex = gvCartCreds.GetFocusedDataSourceRowIndex();

				if (cartIndex > -1)
				{
					var cart = _cartCreds[cartIndex];

					if (cart != null)
					{
						cart.IsValid = false;
					}

					gvCartCreds.RefreshRow(gvCartCreds.FocusedRowHandle);
				}
			}
			catch (Exception x)
			{
				LoggingService.Instance.LogException(x, GlobalPM.Instance.ExCoreInfo);
			}
		}

		/// <summary>
		/// Turning Selected on for the current provider clears it on all others, so at most one
		/// provider is selected; turning it off changes no other provider.
		/// </summary>
		private void propGridProvider_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
		{
			try
			{
				var focusedRow = propGridProvider.FocusedRow;
				// The property name comes from the focused row, which is the row just edited.
				var focusedProperty = propGridProvider.GetPropertyDescriptor(focusedRow);
				var name = focusedProperty.Name;
				
				if (name.Equals("Selected"))
				{
					if (_currentProps.Selected)
					{
						var otherProps = _propList.Where(w=> !w.Id.Equals(_currentProps.Id));
						foreach (var item in otherProps)
						{
							item.Selected = false;
						}
					}
				}
			}
			catch (Exception x)
			{
				LoggingService.Instance.LogException(x, GlobalPM.Instance.ExCoreInfo);
			}
		}

		private void gcCartCreds_VisibleChanged(object sender, EventArgs e)
		{
			// The label fills the area whenever the credential grid is hidden.
			lblAreaNotInUse.Visible = !gcCartCreds.Visible;
		}

		/// <summary>
		/// When the pickup carrier editor opens in a warehouse row, its list is narrowed to
		/// carriers whose Api2CartCredId equals the row's; a row with credential 12 lists only
		/// carriers fetched for credential 12.
		/// </summary>
		private void gvWarehouses_ShownEditor(object sender, EventArgs e)
		{
			try
			{
				var focusedView = (ColumnView)sender;

				if (focusedView.FocusedColumn.FieldName == colDefaultCarrierId.FieldName)
				{
					var lookupEdit = (LookUpEdit)focusedView.ActiveEditor;

					// Convert.ToInt64 turns a null cell value into 0, which matches no carrier.
					var cartCredId = Convert.ToInt64(focusedView.GetFocusedRowCellValue("Api2CartCredId"));

					lookupEdit.Properties.DataSource = _a2cCarriers.Where(w => w.Api2CartCredId.Equals(cartCredId));

				}
			}
			catch (Exception x)
			{
				LoggingService.Instance.LogException(x, GlobalPM.Instance.ExCoreInfo);
			}
		}
	}
}
