namespace MelvinixCore
{
    partial class ctrlTempCustExcelAdd
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblCompName = new System.Windows.Forms.Label();
            this.txtCompName = new DevExpress.XtraEditors.TextEdit();
            this.btnOpenFile = new DevExpress.XtraEditors.SimpleButton();
            this.lblSheets = new System.Windows.Forms.Label();
            this.lstExcelIndex = new DevExpress.XtraEditors.ListBoxControl();
            this.lblIDField = new System.Windows.Forms.Label();
            this.cmbIDField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblNameField = new System.Windows.Forms.Label();
            this.cmbNameField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblSurnameField = new System.Windows.Forms.Label();
            this.cmbSurnameField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblMailField = new System.Windows.Forms.Label();
            this.cmbMailField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCell = new System.Windows.Forms.Label();
            this.cmbCell = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblMember = new System.Windows.Forms.Label();
            this.cmbMember = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblRowStart = new System.Windows.Forms.Label();
            this.seRowStart = new DevExpress.XtraEditors.SpinEdit();
            this.btnProcessFile = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblCompName
            // 
            this.lblCompName.Text = "Company Name";
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.Text = "Open Excel File";
            // 
            // lblSheets
            // 
            this.lblSheets.Text = "Sheets";
            // 
            // lstExcelIndex
            // 
            this.lstExcelIndex.Size = new System.Drawing.Size(250, 100);
            // 
            // lblIDField
            // 
            this.lblIDField.Text = "ID Number";
            // 
            // cmbIDField
            // 
            this.cmbIDField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblNameField
            // 
            this.lblNameField.Text = "Name";
            // 
            // cmbNameField
            // 
            this.cmbNameField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblSurnameField
            // 
            this.lblSurnameField.Text = "Surname";
            // 
            // cmbSurnameField
            // 
            this.cmbSurnameField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblMailField
            // 
            this.lblMailField.Text = "E-mail";
            // 
            // cmbMailField
            // 
            this.cmbMailField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblCell
            // 
            this.lblCell.Text = "Cell Number";
            // 
            // cmbCell
            // 
            this.cmbCell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblMember
            // 
            this.lblMember.Text = "Member Number";
            // 
            // cmbMember
            // 
            this.cmbMember.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblRowStart
            // 
            this.lblRowStart.Text = "First Row";
            // 
            // seRowStart
            // 
            this.seRowStart.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.seRowStart.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // btnProcessFile
            // 
            this.btnProcessFile.Text = "Process File";
            // 
            // ctrlTempCustExcelAdd
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnProcessFile, this.seRowStart,
                this.lblRowStart, this.cmbMember, this.lblMember, this.cmbCell, this.lblCell,
                this.cmbMailField, this.lblMailField, this.cmbSurnameField, this.lblSurnameField,
                this.cmbNameField, this.lblNameField, this.cmbIDField, this.lblIDField, this.lstExcelIndex,
                this.lblSheets, this.btnOpenFile, this.txtCompName, this.lblCompName });
            this.Name = "ctrlTempCustExcelAdd";
            this.Size = new System.Drawing.Size(268, 620);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblCompName;
        public DevExpress.XtraEditors.TextEdit txtCompName;
        public DevExpress.XtraEditors.SimpleButton btnOpenFile;
        private System.Windows.Forms.Label lblSheets;
        public DevExpress.XtraEditors.ListBoxControl lstExcelIndex;
        private System.Windows.Forms.Label lblIDField;
        public DevExpress.XtraEditors.ComboBoxEdit cmbIDField;
        private System.Windows.Forms.Label lblNameField;
        public DevExpress.XtraEditors.ComboBoxEdit cmbNameField;
        private System.Windows.Forms.Label lblSurnameField;
        public DevExpress.XtraEditors.ComboBoxEdit cmbSurnameField;
        private System.Windows.Forms.Label lblMailField;
        public DevExpress.XtraEditors.ComboBoxEdit cmbMailField;
        private System.Windows.Forms.Label lblCell;
        public DevExpress.XtraEditors.ComboBoxEdit cmbCell;
        private System.Windows.Forms.Label lblMember;
        public DevExpress.XtraEditors.ComboBoxEdit cmbMember;
        private System.Windows.Forms.Label lblRowStart;
        public DevExpress.XtraEditors.SpinEdit seRowStart;
        public DevExpress.XtraEditors.SimpleButton btnProcessFile;
    }
}
