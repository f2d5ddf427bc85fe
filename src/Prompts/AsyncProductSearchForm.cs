using DevExpress.XtraEditors;
using EntityServices.Api2Cart_v1_1.Models;
using EntityServices.Services;
using RT_CoreUi.Utilities;
using System;
using System.Windows.Forms;

namespace RT_WebModule.Prompts
{
    /// <summary>
    /// Finds the catalogue product to map a web product or variant to; closes with OK once one is picked.
    /// </summary>
    public partial class AsyncProductSearchForm : XtraForm
    {
        /// <summary>
        /// The product id of the catalogue product picked.
        /// </summary>
        public long ProductId { get; private set; }

        /// <summary>
        /// A search over the catalogue of the current company.
        /// </summary>
        public AsyncProductSearchForm()
        {
            InitializeComponent();
            try
            {
                asyncProductSearchUC1.SetupControl(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyLabel, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                asyncProductSearchUC1.SetWidth(PopupFormUtilities.GetPopupFormScreenSize(0.6M, 0.4M));
                asyncProductSearchUC1.ProductSelected += AsyncProductSearch_ProductSelected;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Shows the web variant being mapped.
        /// </summary>
        public void SetVariantInfo(a2cVariantViewModel variant)
        {
            lblInfo.Text = $"Web variant: {variant.Name}{Environment.NewLine}Sku: {variant.Sku}   " +
                $"Sizes: {variant.Size1ValueName} {variant.Size2ValueName}   Color: {variant.ColorValueName}";
        }

        /// <summary>
        /// Shows the web product being mapped.
        /// </summary>
        public void SetProductInfo(a2cProductViewModel product)
        {
            lblInfo.Text = $"Web product: {product.Name}{Environment.NewLine}Sku: {product.Sku}   Variants: {product.VariantCount}";
        }

        private void AsyncProductSearch_ProductSelected(long productId)
        {
            ProductId = productId;
            DialogResult = DialogResult.OK;
        }
    }
}
