namespace FrontEndV1_4.SalesForms
{
    partial class xReviewSales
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
            this.buttonDateRange = new DevExpress.XtraEditors.SimpleButton();
            this.labelDateRange = new DevExpress.XtraEditors.LabelControl();
            this.mReceiptHeaderBS = new System.Windows.Forms.BindingSource(this.components);
            this.mReceiptHeaderGC = new DevExpress.XtraGrid.GridControl();
            this.mReceiptHeaderGV = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colStoreName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWkstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReceiptNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReceiptDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReceiptDateTime1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSubTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonClose = new DevExpress.XtraEditors.SimpleButton();
            this.buttonPreview = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.mReceiptHeaderBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mReceiptHeaderGC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mReceiptHeaderGV)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonDateRange
            // 
            this.buttonDateRange.Location = new System.Drawing.Point(165, 9);
            this.buttonDateRange.Name = "buttonDateRange";
            this.buttonDateRange.Size = new System.Drawing.Size(86, 23);
            this.buttonDateRange.TabIndex = 7;
            this.buttonDateRange.Text = "Change Range";
            this.buttonDateRange.Click += new System.EventHandler(this.buttonDateRange_Click);
            // 
            // labelDateRange
            // 
            this.labelDateRange.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelDateRange.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelDateRange.Location = new System.Drawing.Point(12, 12);
            this.labelDateRange.Name = "labelDateRange";
            this.labelDateRange.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDateRange.Size = new System.Drawing.Size(147, 18);
            this.labelDateRange.TabIndex = 6;
            this.labelDateRange.Text = "No Date Set";
            // 
            // mReceiptHeaderBS
            // 
            this.mReceiptHeaderBS.DataSource = typeof(Model.ReceiptHeader);
            // 
            // mReceiptHeaderGC
            // 
            this.mReceiptHeaderGC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mReceiptHeaderGC.DataSource = this.mReceiptHeaderBS;
            this.mReceiptHeaderGC.Location = new System.Drawing.Point(12, 38);
            this.mReceiptHeaderGC.MainView = this.mReceiptHeaderGV;
            this.mReceiptHeaderGC.Name = "mReceiptHeaderGC";
            this.mReceiptHeaderGC.ShowOnlyPredefinedDetails = true;
            this.mReceiptHeaderGC.Size = new System.Drawing.Size(832, 490);
            this.mReceiptHeaderGC.TabIndex = 8;
            this.mReceiptHeaderGC.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mReceiptHeaderGV});
            // 
            // mReceiptHeaderGV
            // 
            this.mReceiptHeaderGV.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colStoreName,
            this.colWkstName,
            this.colReceiptNum,
            this.colReceiptDateTime,
            this.colReceiptDateTime1,
            this.colSubTotal,
            this.colTax,
            this.colTotal,
            this.colCustomerName});
            this.mReceiptHeaderGV.GridControl = this.mReceiptHeaderGC;
            this.mReceiptHeaderGV.Name = "mReceiptHeaderGV";
            this.mReceiptHeaderGV.OptionsView.ShowDetailButtons = false;
            this.mReceiptHeaderGV.OptionsView.ShowGroupPanel = false;
            this.mReceiptHeaderGV.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colReceiptDateTime, DevExpress.Data.ColumnSortOrder.Descending)});
            this.mReceiptHeaderGV.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.mReceiptHeaderGV_FocusedRowChanged);
            // 
            // colStoreName
            // 
            this.colStoreName.FieldName = "StoreName";
            this.colStoreName.Name = "colStoreName";
            this.colStoreName.OptionsColumn.AllowEdit = false;
            this.colStoreName.Visible = true;
            this.colStoreName.VisibleIndex = 0;
            // 
            // colWkstName
            // 
            this.colWkstName.FieldName = "WkstName";
            this.colWkstName.Name = "colWkstName";
            this.colWkstName.OptionsColumn.AllowEdit = false;
            this.colWkstName.Visible = true;
            this.colWkstName.VisibleIndex = 1;
            // 
            // colReceiptNum
            // 
            this.colReceiptNum.FieldName = "ReceiptNum";
            this.colReceiptNum.Name = "colReceiptNum";
            this.colReceiptNum.OptionsColumn.AllowEdit = false;
            this.colReceiptNum.Visible = true;
            this.colReceiptNum.VisibleIndex = 2;
            // 
            // colReceiptDateTime
            // 
            this.colReceiptDateTime.Caption = "Date";
            this.colReceiptDateTime.DisplayFormat.FormatString = "d";
            this.colReceiptDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colReceiptDateTime.FieldName = "ReceiptDateTime";
            this.colReceiptDateTime.Name = "colReceiptDateTime";
            this.colReceiptDateTime.OptionsColumn.AllowEdit = false;
            this.colReceiptDateTime.Visible = true;
            this.colReceiptDateTime.VisibleIndex = 3;
            // 
            // colReceiptDateTime1
            // 
            this.colReceiptDateTime1.Caption = "Time";
            this.colReceiptDateTime1.DisplayFormat.FormatString = "T";
            this.colReceiptDateTime1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colReceiptDateTime1.FieldName = "ReceiptDateTime";
            this.colReceiptDateTime1.Name = "colReceiptDateTime1";
            this.colReceiptDateTime1.OptionsColumn.AllowEdit = false;
            this.colReceiptDateTime1.Visible = true;
            this.colReceiptDateTime1.VisibleIndex = 4;
            // 
            // colSubTotal
            // 
            this.colSubTotal.FieldName = "SubTotal";
            this.colSubTotal.Name = "colSubTotal";
            this.colSubTotal.OptionsColumn.AllowEdit = false;
            this.colSubTotal.Visible = true;
            this.colSubTotal.VisibleIndex = 6;
            // 
            // colTax
            // 
            this.colTax.FieldName = "Tax";
            this.colTax.Name = "colTax";
            this.colTax.OptionsColumn.AllowEdit = false;
            this.colTax.Visible = true;
            this.colTax.VisibleIndex = 7;
            // 
            // colTotal
            // 
            this.colTotal.FieldName = "Total";
            this.colTotal.Name = "colTotal";
            this.colTotal.OptionsColumn.AllowEdit = false;
            this.colTotal.Visible = true;
            this.colTotal.VisibleIndex = 8;
            // 
            // colCustomerName
            // 
            this.colCustomerName.FieldName = "CustomerName";
            this.colCustomerName.Name = "colCustomerName";
            this.colCustomerName.OptionsColumn.AllowEdit = false;
            this.colCustomerName.Visible = true;
            this.colCustomerName.VisibleIndex = 5;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(769, 12);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 9;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonPreview
            // 
            this.buttonPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPreview.Location = new System.Drawing.Point(688, 12);
            this.buttonPreview.Name = "buttonPreview";
            this.buttonPreview.Size = new System.Drawing.Size(75, 23);
            this.buttonPreview.TabIndex = 10;
            this.buttonPreview.Text = "Preview";
            this.buttonPreview.Click += new System.EventHandler(this.buttonPreview_Click);
            // 
            // xReviewSales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(856, 540);
            this.ControlBox = false;
            this.Controls.Add(this.buttonPreview);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.mReceiptHeaderGC);
            this.Controls.Add(this.buttonDateRange);
            this.Controls.Add(this.labelDateRange);
            this.Name = "xReviewSales";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xReviewSales";
            this.Load += new System.EventHandler(this.xReviewSales_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mReceiptHeaderBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mReceiptHeaderGC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mReceiptHeaderGV)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.SimpleButton buttonDateRange;
        private System.Windows.Forms.BindingSource mReceiptHeaderBS;
        private DevExpress.XtraGrid.GridControl mReceiptHeaderGC;
        private DevExpress.XtraGrid.Views.Grid.GridView mReceiptHeaderGV;
        private DevExpress.XtraGrid.Columns.GridColumn colStoreName;
        private DevExpress.XtraGrid.Columns.GridColumn colWkstName;
        private DevExpress.XtraGrid.Columns.GridColumn colReceiptNum;
        private DevExpress.XtraGrid.Columns.GridColumn colReceiptDateTime;
        private DevExpress.XtraGrid.Columns.GridColumn colReceiptDateTime1;
        private DevExpress.XtraGrid.Columns.GridColumn colSubTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colTax;
        private DevExpress.XtraGrid.Columns.GridColumn colTotal;
        private DevExpress.XtraEditors.SimpleButton buttonClose;
        private DevExpress.XtraEditors.SimpleButton buttonPreview;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerName;
    }
}
