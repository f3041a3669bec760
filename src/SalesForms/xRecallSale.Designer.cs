namespace FrontEndV1_4.SalesForms {
  partial class xRecallSale {
    /// <summary>
    /// Private Variables
    /// </summary>
    private IdeaBlade.Persistence.EntityList<Model.ReceiptHeader> mReceiptHeader;
    private IdeaBlade.Persistence.EntityList<Model.ReceiptDetail> mReceiptDetail;
    private static FrontEndV1_4.Helper_Classes.cDocHeaderTemp mReturn;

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
    private DevExpress.XtraEditors.SimpleButton buttonRecall;
    private System.Windows.Forms.BindingSource mReceiptDetailBS;
    private DevExpress.XtraGrid.Columns.GridColumn colCustomerName;
    private DevExpress.XtraGrid.GridControl mReceiptDetailGC;
    private DevExpress.XtraGrid.Views.Grid.GridView mReceiptDetailGV;
    private DevExpress.XtraGrid.Columns.GridColumn colBarcode;
    private DevExpress.XtraGrid.Columns.GridColumn colDescription;
    private DevExpress.XtraGrid.Columns.GridColumn colDescription2;
    private DevExpress.XtraGrid.Columns.GridColumn colSize;
    private DevExpress.XtraGrid.Columns.GridColumn colAttribute;
    private DevExpress.XtraGrid.Columns.GridColumn colPrice;
    private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
    private DevExpress.XtraGrid.Columns.GridColumn colExtPrice;

    #region Component Designer generated code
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
      if(disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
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
      this.buttonRecall = new DevExpress.XtraEditors.SimpleButton();
      this.mReceiptDetailBS = new System.Windows.Forms.BindingSource(this.components);
      this.mReceiptDetailGC = new DevExpress.XtraGrid.GridControl();
      this.mReceiptDetailGV = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.colBarcode = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colDescription2 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colSize = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colAttribute = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colExtPrice = new DevExpress.XtraGrid.Columns.GridColumn();
      ((System.ComponentModel.ISupportInitialize)(this.mReceiptHeaderBS)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mReceiptHeaderGC)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mReceiptHeaderGV)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mReceiptDetailBS)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mReceiptDetailGC)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mReceiptDetailGV)).BeginInit();
      this.SuspendLayout();
      //
      // mReceiptHeaderBS
      //
      this.mReceiptHeaderBS.DataSource = typeof(Model.ReceiptHeader);
      //
      // mReceiptHeaderGC
      //
      this.mReceiptHeaderGC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.mReceiptHeaderGC.DataSource = this.mReceiptHeaderBS;
      this.mReceiptHeaderGC.Location = new System.Drawing.Point(12, 41);
      this.mReceiptHeaderGC.MainView = this.mReceiptHeaderGV;
      this.mReceiptHeaderGC.Name = "mReceiptHeaderGC";
      this.mReceiptHeaderGC.ShowOnlyPredefinedDetails = true;
      this.mReceiptHeaderGC.Size = new System.Drawing.Size(735, 203);
      this.mReceiptHeaderGC.TabIndex = 9;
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
      this.colReceiptNum.MaxWidth = 75;
      this.colReceiptNum.MinWidth = 75;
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
      this.colReceiptDateTime.MaxWidth = 75;
      this.colReceiptDateTime.MinWidth = 75;
      this.colReceiptDateTime.Name = "colReceiptDateTime";
      this.colReceiptDateTime.OptionsColumn.AllowEdit = false;
      this.colReceiptDateTime.Visible = true;
      this.colReceiptDateTime.VisibleIndex = 4;
      //
      // colReceiptDateTime1
      //
      this.colReceiptDateTime1.Caption = "Time";
      this.colReceiptDateTime1.DisplayFormat.FormatString = "T";
      this.colReceiptDateTime1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.colReceiptDateTime1.FieldName = "ReceiptDateTime";
      this.colReceiptDateTime1.MaxWidth = 75;
      this.colReceiptDateTime1.MinWidth = 75;
      this.colReceiptDateTime1.Name = "colReceiptDateTime1";
      this.colReceiptDateTime1.OptionsColumn.AllowEdit = false;
      this.colReceiptDateTime1.Visible = true;
      this.colReceiptDateTime1.VisibleIndex = 5;
      //
      // colSubTotal
      //
      this.colSubTotal.FieldName = "SubTotal";
      this.colSubTotal.MaxWidth = 75;
      this.colSubTotal.MinWidth = 75;
      this.colSubTotal.Name = "colSubTotal";
      this.colSubTotal.OptionsColumn.AllowEdit = false;
      this.colSubTotal.Visible = true;
      this.colSubTotal.VisibleIndex = 6;
      //
      // colTax
      //
      this.colTax.FieldName = "Tax";
      this.colTax.MaxWidth = 75;
      this.colTax.MinWidth = 75;
      this.colTax.Name = "colTax";
      this.colTax.OptionsColumn.AllowEdit = false;
      this.colTax.Visible = true;
      this.colTax.VisibleIndex = 7;
      //
      // colTotal
      //
      this.colTotal.FieldName = "Total";
      this.colTotal.MaxWidth = 75;
      this.colTotal.MinWidth = 75;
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
      this.colCustomerName.VisibleIndex = 3;
      //
      // buttonClose
      //
      this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonClose.Location = new System.Drawing.Point(672, 12);
      this.buttonClose.Name = "buttonClose";
      this.buttonClose.Size = new System.Drawing.Size(75, 23);
      this.buttonClose.TabIndex = 10;
      this.buttonClose.Text = "Close";
      this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
      //
      // buttonRecall
      //
      this.buttonRecall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonRecall.Location = new System.Drawing.Point(591, 12);
      this.buttonRecall.Name = "buttonRecall";
      this.buttonRecall.Size = new System.Drawing.Size(75, 23);
      this.buttonRecall.TabIndex = 11;
      this.buttonRecall.Text = "Recall";
      this.buttonRecall.Click += new System.EventHandler(this.buttonRecall_Click);
      //
      // mReceiptDetailBS
      //
      this.mReceiptDetailBS.DataSource = typeof(Model.ReceiptDetail);
      //
      // mReceiptDetailGC
      //
      this.mReceiptDetailGC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.mReceiptDetailGC.DataSource = this.mReceiptDetailBS;
      this.mReceiptDetailGC.Location = new System.Drawing.Point(12, 250);
      this.mReceiptDetailGC.MainView = this.mReceiptDetailGV;
      this.mReceiptDetailGC.Name = "mReceiptDetailGC";
      this.mReceiptDetailGC.ShowOnlyPredefinedDetails = true;
      this.mReceiptDetailGC.Size = new System.Drawing.Size(735, 232);
      this.mReceiptDetailGC.TabIndex = 12;
      this.mReceiptDetailGC.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mReceiptDetailGV});
      //
      // mReceiptDetailGV
      //
      this.mReceiptDetailGV.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colBarcode,
            this.colDescription,
            this.colDescription2,
            this.colSize,
            this.colAttribute,
            this.colPrice,
            this.colQuantity,
            this.colExtPrice});
      this.mReceiptDetailGV.GridControl = this.mReceiptDetailGC;
      this.mReceiptDetailGV.Name = "mReceiptDetailGV";
      this.mReceiptDetailGV.OptionsView.ShowDetailButtons = false;
      this.mReceiptDetailGV.OptionsView.ShowGroupPanel = false;
      //
      // colBarcode
      //
      this.colBarcode.FieldName = "Barcode";
      this.colBarcode.Name = "colBarcode";
      this.colBarcode.OptionsColumn.AllowEdit = false;
      this.colBarcode.Visible = true;
      this.colBarcode.VisibleIndex = 0;
      //
      // colDescription
      //
      this.colDescription.FieldName = "Description";
      this.colDescription.Name = "colDescription";
      this.colDescription.OptionsColumn.AllowEdit = false;
      this.colDescription.Visible = true;
      this.colDescription.VisibleIndex = 1;
      //
      // colDescription2
      //
      this.colDescription2.FieldName = "Description2";
      this.colDescription2.Name = "colDescription2";
      this.colDescription2.OptionsColumn.AllowEdit = false;
      this.colDescription2.Visible = true;
      this.colDescription2.VisibleIndex = 2;
      //
      // colSize
      //
      this.colSize.FieldName = "Size";
      this.colSize.Name = "colSize";
      this.colSize.OptionsColumn.AllowEdit = false;
      this.colSize.Visible = true;
      this.colSize.VisibleIndex = 3;
      //
      // colAttribute
      //
      this.colAttribute.FieldName = "Attribute";
      this.colAttribute.Name = "colAttribute";
      this.colAttribute.OptionsColumn.AllowEdit = false;
      this.colAttribute.Visible = true;
      this.colAttribute.VisibleIndex = 4;
      //
      // colPrice
      //
      this.colPrice.FieldName = "Price";
      this.colPrice.MaxWidth = 75;
      this.colPrice.MinWidth = 75;
      this.colPrice.Name = "colPrice";
      this.colPrice.OptionsColumn.AllowEdit = false;
      this.colPrice.Visible = true;
      this.colPrice.VisibleIndex = 5;
      //
      // colQuantity
      //
      this.colQuantity.FieldName = "Quantity";
      this.colQuantity.MaxWidth = 75;
      this.colQuantity.MinWidth = 75;
      this.colQuantity.Name = "colQuantity";
      this.colQuantity.OptionsColumn.AllowEdit = false;
      this.colQuantity.Visible = true;
      this.colQuantity.VisibleIndex = 6;
      //
      // colExtPrice
      //
      this.colExtPrice.FieldName = "ExtPrice";
      this.colExtPrice.MaxWidth = 75;
      this.colExtPrice.MinWidth = 75;
      this.colExtPrice.Name = "colExtPrice";
      this.colExtPrice.OptionsColumn.AllowEdit = false;
      this.colExtPrice.Visible = true;
      this.colExtPrice.VisibleIndex = 7;
      //
      // xRecallSale
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(759, 494);
      this.Controls.Add(this.mReceiptDetailGC);
      this.Controls.Add(this.buttonRecall);
      this.Controls.Add(this.buttonClose);
      this.Controls.Add(this.mReceiptHeaderGC);
      this.Name = "xRecallSale";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "xRecallSale";
      this.Load += new System.EventHandler(this.xRecallSale_Load);
      ((System.ComponentModel.ISupportInitialize)(this.mReceiptHeaderBS)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mReceiptHeaderGC)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mReceiptHeaderGV)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mReceiptDetailBS)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mReceiptDetailGC)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mReceiptDetailGV)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
