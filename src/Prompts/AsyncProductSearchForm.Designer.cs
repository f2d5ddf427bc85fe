namespace RT_WebModule.Prompts
{
    partial class AsyncProductSearchForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblInfo = new DevExpress.XtraEditors.LabelControl();
            this.lblSearch = new DevExpress.XtraEditors.LabelControl();
            this.asyncProductSearchUC1 = new RT_CoreUi.Controls.AsyncProductSearchUC();
            this.btnCancel = new RT_CoreUi.Controls.SimpleButton_Danger(this.components);
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = false;
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Padding = new System.Windows.Forms.Padding(6);
            this.lblInfo.Size = new System.Drawing.Size(500, 48);
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = false;
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblSearch.Size = new System.Drawing.Size(500, 20);
            this.lblSearch.Text = "Type a Sku, description or barcode, then pick the catalogue product:";
            // 
            // asyncProductSearchUC1
            // 
            this.asyncProductSearchUC1.Dock = System.Windows.Forms.DockStyle.Top;
            this.asyncProductSearchUC1.Name = "asyncProductSearchUC1";
            this.asyncProductSearchUC1.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(500, 28);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            // 
            // AsyncProductSearchForm
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(500, 130);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.asyncProductSearchUC1);
            this.Controls.Add(this.lblSearch);
            this.Controls.Add(this.lblInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AsyncProductSearchForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Find Catalogue Product";
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblInfo;
        private DevExpress.XtraEditors.LabelControl lblSearch;
        private RT_CoreUi.Controls.AsyncProductSearchUC asyncProductSearchUC1;
        private RT_CoreUi.Controls.SimpleButton_Danger btnCancel;
    }
}
