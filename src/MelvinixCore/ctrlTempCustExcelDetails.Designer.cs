namespace MelvinixCore
{
    partial class ctrlTempCustExcelDetails
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.ExclControl = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.grdTempCust = new System.Windows.Forms.DataGridView();
            this.bsTempCust = new System.Windows.Forms.BindingSource();
            this.btnSaveFile = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdTempCust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTempCust)).BeginInit();
            this.SuspendLayout();
            // 
            // ExclControl
            // 
            this.ExclControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ExclControl.Name = "ExclControl";
            // 
            // grdTempCust
            // 
            this.grdTempCust.AllowUserToAddRows = false;
            this.grdTempCust.DataSource = this.bsTempCust;
            this.grdTempCust.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdTempCust.Name = "grdTempCust";
            this.grdTempCust.ReadOnly = true;
            this.grdTempCust.Size = new System.Drawing.Size(965, 250);
            // 
            // bsTempCust
            // 
            this.bsTempCust.DataSource = typeof(MelvinixDataLib.clsAssociations.TempClient);
            // 
            // btnSaveFile
            // 
            this.btnSaveFile.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnSaveFile.Name = "btnSaveFile";
            this.btnSaveFile.Size = new System.Drawing.Size(965, 28);
            this.btnSaveFile.Text = "Save Members";
            // 
            // ctrlTempCustExcelDetails
            // 
            this.Controls.Add(this.ExclControl);
            this.Controls.Add(this.grdTempCust);
            this.Controls.Add(this.btnSaveFile);
            this.Name = "ctrlTempCustExcelDetails";
            this.Size = new System.Drawing.Size(965, 644);
            ((System.ComponentModel.ISupportInitialize)(this.grdTempCust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTempCust)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public DevExpress.XtraSpreadsheet.SpreadsheetControl ExclControl;
        private System.Windows.Forms.DataGridView grdTempCust;
        public System.Windows.Forms.BindingSource bsTempCust;
        public DevExpress.XtraEditors.SimpleButton btnSaveFile;
    }
}
