/*
 * Builds a plain-text receipt for one transaction from the database and shows it in a modal,
 * monospace preview window. The shared Instance keeps the company, settings, label, logger and
 * query strategy that LoadRequiredData stores, so that call should come before PreviewReceipt.
 * Until then those fields are null and the strategy is Normal, and null entries are simply left
 * off the receipt. PreviewReceipt gets its lines from GetReceiptLines, which builds them through
 * Add, Label and Amount, all laid out against the 40-column Width.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EntityServices.Interfaces;
using IdeaBlade.Persistence;
using RT2_5.Models;
using static EntityServices.Queries.QueryBuilder;

namespace EntityServices.Utilities
{
    /// <summary>
    /// Builds a transaction's receipt from its stored lines and shows it in a preview window.
    /// </summary>
    public sealed class ReceiptPrintUtil
    {
        /// <summary>
        /// Column count of the receipt: each rule is this many dashes, and Amount right-aligns
        /// figures to end at this column.
        /// </summary>
        private const int Width = 40;
        private CompanyInfo _company;
        private CompanySettings _settings;
        private InvGroup _invGroup;
        private CompanyLabel _label;
        private ILoggingService _logger;
        private QueryStrategy _queryStrategy = QueryStrategy.Normal;
        private ExCoreInfo _exCoreInfo;

        /// <summary>
        /// One shared instance, so the data given to LoadRequiredData stays for every later
        /// preview.
        /// </summary>
        public static ReceiptPrintUtil Instance { get; } = new ReceiptPrintUtil();

        /// <summary>
        /// Keeps the company, its settings and labels and the home inventory group for the receipts.
        /// </summary>
        public void LoadRequiredData(PersistenceManager pm, CompanyInfo companyInfo, CompanySettings companySettings, InvGroup invGroup,
            Workstation workstation, CompanyLabel companyLabel, ILoggingService logger, QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            _company = companyInfo;
            _settings = companySettings;
            _invGroup = invGroup;
            _label = companyLabel;
            _logger = logger;
            _queryStrategy = queryStrategy;
            _exCoreInfo = exCoreInfo;
        }

        /// <summary>
        /// Shows the receipt of the transaction in a preview window.
        /// </summary>
        public void PreviewReceipt(PersistenceManager pm, long transactionId, CompanyLabel companyLabel)
        {
            // A label passed in wins over the stored one; when both are null, the names "Size 1",
            // "Size 2" and "Color" are used.
            var lines = GetReceiptLines(pm, transactionId, companyLabel ?? _label);
            // No lines means the transaction was not found, or reading it failed before anything
            // was added, so no window opens.
            if (lines.Count == 0)
            {
                return;
            }
            // The inner using ends first, so the form is disposed before the font and the text box
            // never holds a disposed font while shown.
            using (var font = new Font(FontFamily.GenericMonospace, 9))
            using (var form = new Form { Text = "Receipt Preview", Size = new Size(420, 600), StartPosition = FormStartPosition.CenterParent })
            {
                form.Controls.Add(new TextBox
                {
                    Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, Font = font,
                    Text = string.Join(Environment.NewLine, lines)
                });
                // Blocks until the user closes the window.
                form.ShowDialog();
            }
        }

        /// <summary>
        /// The receipt's text lines: header, store, transaction, customer, items, totals and footer;
        /// none when the transaction is not found.
        /// </summary>
        private List<string> GetReceiptLines(PersistenceManager pm, long transactionId, CompanyLabel companyLabel)
        {
            var lines = new List<string>();
            try
            {
                var trans = pm.GetEntities<Transaction>(Where<Transaction>(("Id", EntityQueryOp.EQ, transactionId)), _queryStrategy).FirstOrDefault();
                if (trans == null)
                {
                    return lines;
                }
                // Falls back to the home group kept by LoadRequiredData when the transaction's
                // group is not found.
                var store = pm.GetEntities<InvGroup>(Where<InvGroup>(("InvGroupId", EntityQueryOp.EQ, trans.InvGroupId)), _queryStrategy).FirstOrDefault() ?? _invGroup;
                string rule = new string('-', Width);
                // Null or blank entries drop out in Add, so a missing address line or phone leaves
                // no gap. The date is the first one set among end, start and create date, in the
                // short "g" format.
                Add(lines, _settings?.ReceiptHeader, _company?.CompanyName, store?.DisplayName, store?.Address1, store?.Address2,
                    $"{store?.City} {store?.State} {store?.Zip}".Trim(), store?.Phone, rule,
                    $"{trans.TransactionType} {trans.TransactionNumber}", trans.TransactionStatus, $"{trans.EndDate ?? trans.StartDate ?? trans.CreateDate:g}",
                    $"{trans.FirstName} {trans.LastName}".Trim(), trans.CustomerPhone, trans.CustomerEmail, rule);
                foreach (var d in trans.TransactionDetails)
                {
                    // Each item gives its SKU line, then only the non-empty size and colour lines,
                    // then quantity at unit price with the extended price right-aligned.
                    Add(lines, $"{d.Sku} {d.Description}",
                        Label(companyLabel?.Size1Label ?? "Size 1", d.Size1), Label(companyLabel?.Size2Label ?? "Size 2", d.Size2),
                        Label(companyLabel?.ColorLabel ?? "Color", d.Color), Amount($"  {d.Quantity:0.##} @ {d.UnitPrice:N2}", d.PriceExt));
                }
                Add(lines, rule, Amount("Subtotal", trans.Subtotal), Amount("Tax", trans.Taxes), Amount("Total", trans.Total), rule, _settings?.ReceiptFooter);
            }
            catch (Exception ex)
            {
                // Lines added before the failure are kept, so a partial receipt can still be
                // shown.
                _logger?.LogException(ex, _exCoreInfo);
            }
            return lines;
        }

        /// <summary>
        /// Drops null or blank entries and splits multi-line text into receipt lines; for example,
        /// a header "Shop\r\nMain St" becomes "Shop" and "Main St".
        /// </summary>
        private static void Add(List<string> lines, params string[] texts) =>
            lines.AddRange(texts.Where(w => !string.IsNullOrWhiteSpace(w)).SelectMany(s => s.Replace("\r", string.Empty).Split('\n')));

        /// <summary>
        /// Returns null for a blank value, so Add leaves the whole line out.
        /// </summary>
        private static string Label(string label, string value) => string.IsNullOrWhiteSpace(value) ? null : $"  {label}: {value}";

        /// <summary>
        /// Pads the amount so the line is Width long when the text fits: "Tax" (3 characters) and
        /// 12.5 give "Tax" plus "12.50" padded to 37, which is 40 in all.
        /// </summary>
        private static string Amount(string text, decimal amount) => text + amount.ToString("N2").PadLeft(Math.Max(1, Width - text.Length));
    }
}
