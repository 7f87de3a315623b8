namespace SelnoDex.Forms.Main
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panelTabBar;
        private System.Windows.Forms.Panel panelCommand;
        private Telerik.WinControls.UI.RadLabelElement radLabelStatus;
        private CCWin.SkinControl.SkinLabel skinLabelUploadedBill;
        private CCWin.SkinControl.SkinLabel skinLabelUpload;
        private CCWin.SkinControl.SkinPanel skinPanel1;
        private System.Windows.Forms.ImageList imageListCustomerStatus;
        private CCWin.SkinControl.SkinButton skinButtonUpOrDown;
        private CCWin.SkinControl.SkinLabel skinLabel1;
        private CCWin.SkinControl.SkinLabel skinLabelCustomerNum;
        private CCWin.SkinControl.SkinButton skinButtonUserDown;
        private CCWin.SkinToolTip skinToolTipInfo;
        internal CCWin.SkinControl.SkinButton skinButtonAudit;
        internal CCWin.SkinControl.SkinButton skinButtonBillUpload;
        internal CCWin.SkinControl.SkinButton skinButtonBillScan;
        internal CCWin.SkinControl.SkinButton skinButtonLocalImage;
        private CCWin.SkinControl.SkinContextMenuStrip skinContextMenuStripUser;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDataAsyn;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemScanSettings;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemLoginExit;
        internal System.Windows.Forms.ContextMenuStrip radListViewMenuStrip;
        internal System.Windows.Forms.ToolStripMenuItem refreshMenu;
        internal System.Windows.Forms.ToolStripMenuItem selectAllMenu;
        internal System.Windows.Forms.ToolStripMenuItem leftRotationMenu;
        internal System.Windows.Forms.ToolStripMenuItem rightRotationMenu;
        internal System.Windows.Forms.ToolStripMenuItem deleteSelectedMenu;
        internal System.Windows.Forms.ToolStripMenuItem movePeriodMenu;
        private CCWin.SkinControl.SkinLabel skinLabelPeriod;
        internal CCWin.SkinControl.SkinLabel skinLabelCompany;
        internal System.Windows.Forms.ToolStripMenuItem reScanMenu;
        private System.Windows.Forms.Splitter splitter1;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private CCWin.SkinControl.SkinTextBox skinTextBoxSearch;
        internal System.Windows.Forms.ToolStripMenuItem moveOutMenu;
        internal System.Windows.Forms.ToolStripMenuItem deleteUploaded;
        public CCWin.SkinControl.SkinPictureBox pictureBoxUpload;
        private CCWin.SkinControl.SkinContextMenuStrip skinContextMenuStripCreateBills;
        private System.Windows.Forms.ToolStripMenuItem toolCreateReimbursement;
        private System.Windows.Forms.ToolStripMenuItem toolCreatePaymentBill;
        private System.Windows.Forms.ToolStripMenuItem toolCreateloanBill;
        private System.Windows.Forms.ToolStripMenuItem documentReuploadSelectedMenu;
        internal CCWin.SkinControl.SkinButton skinButton_Search;
        private Telerik.WinControls.UI.RadStatusStrip radStatusStrip;
        private SelnoDex.Controls.RadListViewEx radListViewBill;
        private SelnoDex.Controls.RadListViewEx radListViewCustomer;
        private Telerik.WinControls.UI.RadDropDownList radDropDownListPeriod;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemConnect;
        private CCWin.SkinControl.SkinContextMenuStrip skinContextMenuStripAddLocal;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemJpeg;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPdf;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemGetCompanyNumber;
        private CCWin.SkinControl.SkinPictureBox skinPictureBoxTitle;
        private SelnoDex.Controls.SearchBox searchBox;
    }
}
