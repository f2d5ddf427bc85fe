/*
 * Lets a user build a list of shop products, grouped by style code, and creates the ones the store
 * lacks as products and variants in an Api2Cart store, returning what the store reports back.
 * Products enter the grid-bound _rtProducts list from the search control or the row menu's
 * add-style item, and leave it through the remove items. Every change is followed by RefreshData
 * so the grid shows the list. Pushing copies the checked rows into _selectedItems on the UI
 * thread. The background worker then creates each style, reads it back through
 * RetrieveNewProductInfo into _retrievedProducts and _retrievedVariants, and collects view models
 * in _uploadedItems, which the completion handler copies to UploadedItems before closing with OK.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices.Api2Cart_v1_1;
using EntityServices.Api2Cart_v1_1.Models;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Services;
using EntityServices.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Api2Cart_v1_1;
using RT2_5.Models.Api2Cart_v1_1.Json;
using RT2_5.Models.Api2Cart_v1_1.RequestJson;
using RT2_5.Models.Interfaces;
using RT_CoreUi;
using RT_CoreUi.Controls;
using RT_CoreUi.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace RT_WebModule.ProductForms
{
  public partial class SelectProductsToPushA2Cv1_1 : XtraForm
  {
    /// <summary>
    /// Store credentials and cart settings; its API object is passed to every store call, and its
    /// variant-paging methods hold the state RetrieveNewProductInfo reads.
    /// </summary>
    a2cCredViewModel _cartCred;
    /// <summary>
    /// Backing list of the grid through bsRtProducts; grid data-source row indexes point straight
    /// into it, which the menu handlers rely on.
    /// </summary>
    List<ProductViewModel> _rtProducts;
    /// <summary>
    /// Product ids that may not be added from the search control; LoadBlockRtProductIds must be
    /// called before the first search selection, because AsyncProductSearch_ProductSelected calls
    /// Contains on this list.
    /// </summary>
    List<long> _idsToBlock;
    /// <summary>
    /// The menu items are built once in BuildPopupMenuItems and the same instances are added to
    /// each row menu as it opens.
    /// </summary>
    DXMenuItem _popupAddFullStyle;
    DXMenuItem _popupRemoveItem;
    DXMenuItem _popupRemoveStyle;
    /// <summary>
    /// Snapshot of the checked rows taken on the UI thread when a push starts; the worker reads
    /// this list rather than _rtProducts.
    /// </summary>
    List<ProductViewModel> _selectedItems;
    /// <summary>
    /// Filled by the worker with one entry per store product read back, then copied to
    /// UploadedItems on completion.
    /// </summary>
    List<a2cProductViewModel> _uploadedItems;
    /// <summary>
    /// Result for the caller, set only in the completion handler; it stays null when the form is
    /// closed with Close.
    /// </summary>
    public List<a2cProductViewModel> UploadedItems;
    /// <summary>
    /// Written by RetrieveNewProductInfo for the style just created, then read in DoWork.
    /// </summary>
    List<Product> _retrievedProducts;
    List<Children> _retrievedVariants;

    public SelectProductsToPushA2Cv1_1(a2cCredViewModel cartCred)
    {
      InitializeComponent();
      _cartCred = cartCred;
      _rtProducts = new List<ProductViewModel>();
      // Binding the list itself means Add and Remove on _rtProducts reach the grid once
      // RefreshData is called.
      bsRtProducts.DataSource = _rtProducts;
      BuildPopupMenuItems();
      asyncProductSearchUC1.SetupControl(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyLabel, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
      asyncProductSearchUC1.SetWidth(PopupFormUtilities.GetPopupFormScreenSize(0.9M, 0.5M));
      // Each pick in the search control arrives as a product id.
      asyncProductSearchUC1.ProductSelected += AsyncProductSearch_ProductSelected;
    }

    /// <summary>
    /// Keeps the caller's list object, so later changes the caller makes to that list are seen
    /// here.
    /// </summary>
    public void LoadBlockRtProductIds(List<long> rtProductIds)
    {
      _idsToBlock = rtProductIds;
    }

    private void BuildPopupMenuItems()
    {
      _popupAddFullStyle = new DXMenuItem("Add All Items In Style", popupAddFullStyle_Click);
      _popupRemoveItem = new DXMenuItem("Remove This Item", popupRemoveItem_Click);
      _popupRemoveStyle = new DXMenuItem("Remove All Items In This Style", popupRemoveStyle_Click);
    }

    /// <summary>
    /// Adds every product sharing the focused row's Sku, for example all sizes and colours of one
    /// style, skipping any whose ProductId is already listed; new rows come in checked.
    /// </summary>
    private void popupAddFullStyle_Click(object sender, EventArgs e)
    {
      try
      {
        var pm = GlobalPM.Instance;
        // A data-source index rather than a row handle, so it maps to the right _rtProducts entry
        // even when the grid is sorted or filtered; -1 means no row is focused.
        var row = gvRtProducts.GetFocusedDataSourceRowIndex();
        if (row > -1)
        {
          var current = _rtProducts[row];
          if (current != null)
          {
            using (var service = new viewProductListHOService())
            {
              var searchDto = new viewProductListHOSearchDTO();
              searchDto.Sku = current.Sku;
              var rtProds = service.SearchBy(pm.PersistenceManager, searchDto, LoggingService.Instance, pm.GetQueryStrategy(), pm.LoggingLevel);
              foreach (var item in rtProds)
              {
                var inRtProducts = _rtProducts.FirstOrDefault(f => f.ProductId.Equals(item.Id));
                if (inRtProducts == null)
                {
                  var newVM = new ProductViewModel(item);
                  newVM.Selected = true;
                  _rtProducts.Add(newVM);
                }
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        // Failures are logged and swallowed; the grid is still refreshed below.
        LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
      }
      gvRtProducts.RefreshData();
    }

    /// <summary>
    /// Removes only the focused row's entry.
    /// </summary>
    private void popupRemoveItem_Click(object sender, EventArgs e)
    {
      try
      {
        var row = gvRtProducts.GetFocusedDataSourceRowIndex();
        if (row > -1)
        {
          var current = _rtProducts[row];
          if (current != null)
          {
            _rtProducts.Remove(current);
          }
        }
      }
      catch (Exception ex)
      {
        LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
      }
      gvRtProducts.RefreshData();
    }

    /// <summary>
    /// Removes every row whose Sku equals the focused row's, that is the whole style.
    /// </summary>
    private void popupRemoveStyle_Click(object sender, EventArgs e)
    {
      try
      {
        var row = gvRtProducts.GetFocusedDataSourceRowIndex();
        if (row > -1)
        {
          var current = _rtProducts[row];
          if (current != null)
          {
            // ToList builds a separate list first, so removing from _rtProducts inside the loop
            // does not disturb the enumeration.
            var toRemove = _rtProducts.Where(w => w.Sku.Equals(current.Sku)).ToList();
            foreach (var remove in toRemove)
            {
              _rtProducts.Remove(remove);
            }
          }
        }
      }
      catch (Exception ex)
      {
        LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
      }
      gvRtProducts.RefreshData();
    }

    /// <summary>
    /// Ids of zero or less are ignored, a blocked id shows a message, an id already in the grid is
    /// ignored, and any other product is loaded and added checked. The grid is refreshed in every
    /// case.
    /// </summary>
    private void AsyncProductSearch_ProductSelected(long productId)
    {
      var pm = GlobalPM.Instance;
      if (productId > 0)
      {
        if (_idsToBlock.Contains(productId))
        {
          XtraMessageBox.Show("This product is already mapped. Cannot add.");
        }
        else
        {
          var inRtProducts = _rtProducts.FirstOrDefault(f => f.ProductId.Equals(productId));
          if (inRtProducts == null)
          {
            using (var service = new viewProductListHOService())
            {
              var rtProduct = service.GetById(pm.PersistenceManager, productId, LoggingService.Instance, pm.GetQueryStrategy(), pm.LoggingLevel);
              // The product is added only when the lookup returns an entity that is not flagged
              // IsNullEntity.
              if (rtProduct != null && !rtProduct.IsNullEntity)
              {
                var newVM = new ProductViewModel(rtProduct);
                newVM.Selected = true;
                _rtProducts.Add(newVM);
              }
            }
          }
        }
      }
      gvRtProducts.RefreshData();
    }

    /// <summary>
    /// Only row menus get the three items; BeginGroup draws a separator when the grid has already
    /// put items in the menu.
    /// </summary>
    private void gvRtProducts_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
      if (e.MenuType == GridMenuType.Row)
      {
        _popupAddFullStyle.BeginGroup = e.Menu.Items.Count > 0;
        e.Menu.Items.Add(_popupAddFullStyle);
        e.Menu.Items.Add(_popupRemoveItem);
        e.Menu.Items.Add(_popupRemoveStyle);
      }
    }

    /// <summary>
    /// Setting DialogResult on a modally shown form closes it; the caller receives Cancel and
    /// UploadedItems stays unset.
    /// </summary>
    private void btnClose_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
    }

    private void btnPushItems_Click(object sender, EventArgs e)
    {
      try
      {
        // A click while a push runs is ignored, so the running push keeps its lists.
        if (bgwPushitems.IsBusy) return;
        // Only checked rows are pushed; with none checked the click does nothing and the form
        // stays open.
        _selectedItems = _rtProducts.Where(w => w.Selected).ToList();
        // A fresh list for each push, so results of an earlier run are not mixed in.
        _uploadedItems = new List<a2cProductViewModel>();
        if (_selectedItems?.Count > 0)
        {
          progressPanel1.Description = "Pushing Products...";
          progressPanel1.Show();
          bgwPushitems.RunWorkerAsync();
        }
      }
      catch (Exception ex)
      {
        LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
      }
    }

    /// <summary>
    /// Each Sku group is one style, and its first row stands for the parent. A parent found in the
    /// store by Sku, or failing that by name, is skipped; otherwise a product is created, its
    /// variants added and the result read back. Example: three rows with one Sku (S, M, L) give one
    /// product add, three variant adds and one read-back.
    /// </summary>
    private void bgwPushitems_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
      try
      {
        var grouped = _selectedItems.GroupBy(g => g.Sku);
        var lstParentIds = new List<string>();
        var styleNumber = 0;
        foreach (var group in grouped)
        {
          styleNumber++;
          // The percentage stays 0 and only the text is used, such as "Pushing 2 of 5" for the
          // second of five styles.
          bgwPushitems.ReportProgress(0, $"Pushing {styleNumber} of {grouped.Count()}");
          var variants = group.ToList();
          var main = group.FirstOrDefault();
          if (main != null)
          {
            //is the parent already uploaded?
            var conditions = new productFind();
            conditions.find_params = "whole_words";
            conditions.find_value = main.Sku;
            conditions.find_what = "";
            conditions.find_where = "sku";
            var resp = a2cProduct.find(_cartCred.API, conditions);
            if (resp.ProductList.Count == 0)
            {
              //try search by name
              conditions = new productFind();
              conditions.find_params = "whole_words";
              conditions.find_value = main.Description;
              conditions.find_what = "";
              conditions.find_where = "name";
              resp = a2cProduct.find(_cartCred.API, conditions);
            }
            // Still non-empty when either search found something; the style is then neither
            // created nor reported.
            if (resp.ProductList.Count == 0)
            {
              //after all search, not found, let's create it new
              var newProduct = new productAdd();
              newProduct.name = main.Description;
              newProduct.model = main.Sku;
              newProduct.price = main.Price;
              newProduct.barcode = main.Sku;
              // Stock is tracked unless the first row is non-inventory; the variants below reuse
              // this same flag.
              newProduct.manage_stock = !main.IsNonInventory;
              newProduct.taxable = main.IsTaxable;
              newProduct.cost_price = main.AverageCost;
              newProduct.description = main.Description;
              newProduct.status = a2cProductUtils.GetStatus(_cartCred.CartType, _cartCred.PushProductsAsPublished);
              // Only cart types accepted by ProductAddIncludeSku get a sku on add.
              if (a2cUtils.ProductAddIncludeSku(_cartCred.CartType))
              {
                newProduct.sku = main.Sku;
              }
              var newProdResp = a2cProduct.add(_cartCred.API, newProduct);
              // A null response or blank id skips the variants and the read-back, so the style
              // adds nothing to UploadedItems.
              var parentId = newProdResp?.product_id;
              if (!string.IsNullOrWhiteSpace(parentId))
              {
                //upload the variants if there are any
                if (variants?.Count > 1)
                {
                  // Runs only for styles of two or more rows, so a single-row style stays a simple
                  // product.
                  foreach (var variant in variants)
                  {
                    // Size1, Size2 and Color each become an attribute when non-blank and accepted
                    // by VariantAddValidSize, so a variant carries zero to three attributes, all
                    // with no extra price.
                    var attrs = new List<attributes>();
                    if (!string.IsNullOrWhiteSpace(variant.Size1) && a2cUtils.VariantAddValidSize(_cartCred.CartType, variant.Size1))
                    {
                      attrs.Add(new attributes()
                      {
                        attribute_name = "Size1",
                        attribute_value = variant.Size1,
                        attribute_price = 0.0M
                      });
                    }
                    if (!string.IsNullOrWhiteSpace(variant.Size2) && a2cUtils.VariantAddValidSize(_cartCred.CartType, variant.Size2))
                    {
                      attrs.Add(new attributes()
                      {
                        attribute_name = "Size2",
                        attribute_value = variant.Size2,
                        attribute_price = 0.0M
                      });
                    }
                    if (!string.IsNullOrWhiteSpace(variant.Color) && a2cUtils.VariantAddValidSize(_cartCred.CartType, variant.Color))
                    {
                      attrs.Add(new attributes()
                      {
                        attribute_name = "Color",
                        attribute_value = variant.Color,
                        attribute_price = 0.0M
                      });
                    }
                    var newVariant = new variantAdd();
                    newVariant.product_id = parentId;
                    // The extended sku identifies the variant as model and barcode, and also as
                    // sku where the cart allows it.
                    newVariant.model = variant.SkuExtended;
                    newVariant.barcode = variant.SkuExtended;
                    newVariant.attributes = attrs.ToArray();
                    newVariant.price = variant.Price;
                    newVariant.manage_stock = !main.IsNonInventory;
                    if (a2cUtils.ProductAddIncludeSku(_cartCred.CartType))
                    {
                      newVariant.sku = variant.SkuExtended;
                    }
                    // The add response is not read; variants are picked up later from the
                    // read-back.
                    a2cProductVariant.add(_cartCred.API, newVariant);
                  }
                }
                // A new list per style, so only this parent is read back.
                lstParentIds = new List<string>();
                lstParentIds.Add(parentId);
                // RetrieveNewProductInfo writes its results to fields instead of returning them.
                // It empties them first, so a failed read links nothing of the previous style.
                RetrieveNewProductInfo(lstParentIds);
                //loop through the products just created and read back from the store
                if (_retrievedProducts?.Count > 0)
                {
                  foreach (var webProduct in _retrievedProducts)
                  {
                    a2cProductViewModel product = new a2cProductViewModel(webProduct);
                    //build options
                    var options = a2cUtilities.ExtractOptionVMs(webProduct.product_options);
                    //load variants
                    var variantsOfParent = _retrievedVariants.Where(w => w.parent_id.Equals(webProduct.id))?.ToList() ??
                                           new List<Children>();
                    // Only the store variants whose parent_id matches this product are converted.
                    var webVariants = a2cUtilities.ExtractVariantVMs(webProduct, variantsOfParent);
                    if (webVariants.Count > 0)
                    {
                      foreach (var variant in webVariants)
                      {
                        // A store variant is linked to a shop row only when Size1, Size2 and Color
                        // all match exactly. A null value counts as an empty one.
                        var vmVariant = variants.FirstOrDefault(f =>
                          (f.Size1 ?? string.Empty).Equals(variant.Size1ValueName ?? string.Empty) &&
                          (f.Size2 ?? string.Empty).Equals(variant.Size2ValueName ?? string.Empty) && (f.Color ?? string.Empty).Equals(variant.ColorValueName ?? string.Empty));
                        // Unmatched store variants are still added, just without an RTProductId.
                        if (vmVariant != null)
                        {
                          variant.RTProductId = vmVariant.ProductId;
                        }
                        product.Variants.Add(variant);
                      }
                    }
                    else
                    {//regular product, 1 variant only... since in a2cProVM we do not have a product.price, 
                     //we will create a variant with the simple product info
                      var defaultVariant = product.Variants.FirstOrDefault(f => f.IsDefaultVariant);
                      // When the store reports no variants, the view model's default variant is
                      // filled from the product and linked to the style's first row; if there is
                      // none, one is built from the product instead.
                      if (defaultVariant != null)
                      {
                        defaultVariant.Barcode = webProduct.u_upc;
                        defaultVariant.Model = webProduct.name;
                        defaultVariant.Price = webProduct.price;
                        defaultVariant.Sku = webProduct.u_sku;
                        defaultVariant.RTProductId = main.ProductId;
                      }
                      else
                      {//use the simple product then
                        a2cVariantViewModel newVariant = new a2cVariantViewModel()
                        {
                          VariantId = string.Empty,
                          Barcode = webProduct.u_upc,
                          Brand = string.Empty,
                          BrandId = string.Empty,
                          Model = webProduct.u_model,
                          Name = webProduct.name,
                          Price = webProduct.price,
                          ProductId = webProduct.id,
                          Sku = webProduct.u_sku,
                          RTProductId = main.ProductId,
                          IsDefaultVariant = true
                        };
                        product.Variants.Add(newVariant);
                      }
                    }
                    // One entry per product read back; with a single parent id that is at most the
                    // one just created.
                    _uploadedItems.Add(product);
                  }
                }
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
      }
    }
  
    /// <summary>
    /// Empties both result fields first, then reads the products by id, one page of up to 20, and
    /// pages through their variants; after an exception the fields keep what was set before it.
    /// </summary>
    private void RetrieveNewProductInfo(List<string> webIds)
    {
      _retrievedProducts = new List<Product>();
      _retrievedVariants = new List<Children>();
      try
      {
        var IdsCSV = string.Join(",", webIds);
        productListParams listParam = new productListParams()
        {
          UseCursor = true,
          Start = 0,
          Count = 20,
          PageCursor = string.Empty,
          product_ids = IdsCSV
        };
        _retrievedProducts = a2cProduct.list(_cartCred.API, listParam)?.ProductList ?? new List<Product>();
        // Initialize, QueryStart and the GetPage loop must run in this order; GetPage returns true
        // while more pages remain, and Results then holds all variants gathered.
        _cartCred.PullVariants_Initialize();
        var moreResults = false;
        _cartCred.PullVariants_QueryStart(webIds);
        do
        {
          moreResults = _cartCred.PullVariants_GetPage(LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
        } while (moreResults);
        _retrievedVariants = _cartCred.PullVariants_Results;
      }
      catch (Exception ex)
      {
        LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
      }
    }

    /// <summary>
    /// Runs on the UI thread with the text passed to ReportProgress.
    /// </summary>
    private void bgwPushitems_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
    {
      progressPanel1.Description = $"{e.UserState}";
    }

    /// <summary>
    /// Runs even after DoWork logged an error, so UploadedItems holds whatever styles finished;
    /// setting OK closes the modal form.
    /// </summary>
    private void bgwPushitems_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
      try
      {
        UploadedItems = _uploadedItems.ToList();
        progressPanel1.Hide();
        DialogResult = DialogResult.OK;
      }
      catch (Exception ex)
      {
        LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
      }
    }
  }
}
