namespace FrontEndV1_4.SalesForms {
  partial class xSalesOptions {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
            DevExpress.XtraEditors.TileItemElement tileItemElement1 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement2 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement3 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement4 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement5 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement6 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement7 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement8 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement9 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement10 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement11 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement12 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement13 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement14 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement15 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement16 = new DevExpress.XtraEditors.TileItemElement();
            this.tileControl1 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup2 = new DevExpress.XtraEditors.TileGroup();
            this.tileClose = new DevExpress.XtraEditors.TileItem();
            this.tileReviewSales = new DevExpress.XtraEditors.TileItem();
            this.tileRecall = new DevExpress.XtraEditors.TileItem();
            this.tileDocNotes = new DevExpress.XtraEditors.TileItem();
            this.tileItemNotes = new DevExpress.XtraEditors.TileItem();
            this.tileCoupon = new DevExpress.XtraEditors.TileItem();
            this.tileCancelDiscounts = new DevExpress.XtraEditors.TileItem();
            this.tileXout = new DevExpress.XtraEditors.TileItem();
            this.tileZout = new DevExpress.XtraEditors.TileItem();
            this.tileMarkReturn = new DevExpress.XtraEditors.TileItem();
            this.tileTimeClock = new DevExpress.XtraEditors.TileItem();
            this.tileSetTaxRate = new DevExpress.XtraEditors.TileItem();
            this.tileTillAdjust = new DevExpress.XtraEditors.TileItem();
            this.tileItem1 = new DevExpress.XtraEditors.TileItem();
            this.tileReportList = new DevExpress.XtraEditors.TileItem();
            this.tileSwitchLayout = new DevExpress.XtraEditors.TileItem();
            this.SuspendLayout();
            // 
            // tileControl1
            // 
            this.tileControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tileControl1.AppearanceItem.Normal.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.tileControl1.AppearanceItem.Normal.ForeColor = System.Drawing.Color.Black;
            this.tileControl1.AppearanceItem.Normal.Options.UseBackColor = true;
            this.tileControl1.AppearanceItem.Normal.Options.UseForeColor = true;
            this.tileControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.tileControl1.Groups.Add(this.tileGroup2);
            this.tileControl1.ItemSize = 50;
            this.tileControl1.Location = new System.Drawing.Point(12, 12);
            this.tileControl1.MaxId = 17;
            this.tileControl1.Name = "tileControl1";
            this.tileControl1.RowCount = 20;
            this.tileControl1.Size = new System.Drawing.Size(487, 273);
            this.tileControl1.TabIndex = 0;
            this.tileControl1.Text = "tileControl1";
            // 
            // tileGroup2
            // 
            this.tileGroup2.Items.Add(this.tileClose);
            this.tileGroup2.Items.Add(this.tileReviewSales);
            this.tileGroup2.Items.Add(this.tileRecall);
            this.tileGroup2.Items.Add(this.tileDocNotes);
            this.tileGroup2.Items.Add(this.tileItemNotes);
            this.tileGroup2.Items.Add(this.tileCoupon);
            this.tileGroup2.Items.Add(this.tileCancelDiscounts);
            this.tileGroup2.Items.Add(this.tileXout);
            this.tileGroup2.Items.Add(this.tileZout);
            this.tileGroup2.Items.Add(this.tileMarkReturn);
            this.tileGroup2.Items.Add(this.tileTimeClock);
            this.tileGroup2.Items.Add(this.tileSetTaxRate);
            this.tileGroup2.Items.Add(this.tileTillAdjust);
            this.tileGroup2.Items.Add(this.tileItem1);
            this.tileGroup2.Items.Add(this.tileReportList);
            this.tileGroup2.Items.Add(this.tileSwitchLayout);
            this.tileGroup2.Name = "tileGroup2";
            this.tileGroup2.Text = null;
            // 
            // tileClose
            // 
            tileItemElement1.Text = "Close";
            this.tileClose.Elements.Add(tileItemElement1);
            this.tileClose.Id = 1;
            this.tileClose.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileClose.Name = "tileClose";
            this.tileClose.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileClose_ItemClick);
            // 
            // tileReviewSales
            // 
            tileItemElement2.Text = "Review Sales";
            this.tileReviewSales.Elements.Add(tileItemElement2);
            this.tileReviewSales.Id = 7;
            this.tileReviewSales.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileReviewSales.Name = "tileReviewSales";
            this.tileReviewSales.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileReviewSales_ItemClick);
            // 
            // tileRecall
            // 
            tileItemElement3.Text = "Recall Sale";
            this.tileRecall.Elements.Add(tileItemElement3);
            this.tileRecall.Id = 2;
            this.tileRecall.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileRecall.Name = "tileRecall";
            this.tileRecall.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileRecall_ItemClick);
            // 
            // tileDocNotes
            // 
            tileItemElement4.Text = "Receipt Notes";
            this.tileDocNotes.Elements.Add(tileItemElement4);
            this.tileDocNotes.Id = 3;
            this.tileDocNotes.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileDocNotes.Name = "tileDocNotes";
            this.tileDocNotes.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileDocNotes_ItemClick);
            // 
            // tileItemNotes
            // 
            tileItemElement5.Text = "Item Notes";
            this.tileItemNotes.Elements.Add(tileItemElement5);
            this.tileItemNotes.Id = 13;
            this.tileItemNotes.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileItemNotes.Name = "tileItemNotes";
            this.tileItemNotes.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItemNotes_ItemClick);
            // 
            // tileCoupon
            // 
            tileItemElement6.Text = "Select Coupon";
            this.tileCoupon.Elements.Add(tileItemElement6);
            this.tileCoupon.Id = 14;
            this.tileCoupon.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileCoupon.Name = "tileCoupon";
            this.tileCoupon.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileCoupon_ItemClick);
            // 
            // tileCancelDiscounts
            // 
            tileItemElement7.Text = "Cancel Discounts";
            this.tileCancelDiscounts.Elements.Add(tileItemElement7);
            this.tileCancelDiscounts.Id = 4;
            this.tileCancelDiscounts.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileCancelDiscounts.Name = "tileCancelDiscounts";
            this.tileCancelDiscounts.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileCancelDiscounts_ItemClick);
            // 
            // tileXout
            // 
            tileItemElement8.Text = "Run X Out";
            this.tileXout.Elements.Add(tileItemElement8);
            this.tileXout.Id = 5;
            this.tileXout.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileXout.Name = "tileXout";
            this.tileXout.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileXout_ItemClick);
            // 
            // tileZout
            // 
            tileItemElement9.Text = "Run Zout";
            this.tileZout.Elements.Add(tileItemElement9);
            this.tileZout.Id = 6;
            this.tileZout.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileZout.Name = "tileZout";
            this.tileZout.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileZout_ItemClick);
            // 
            // tileMarkReturn
            // 
            tileItemElement10.Text = "Mark Return";
            this.tileMarkReturn.Elements.Add(tileItemElement10);
            this.tileMarkReturn.Id = 8;
            this.tileMarkReturn.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileMarkReturn.Name = "tileMarkReturn";
            this.tileMarkReturn.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileMarkReturn_ItemClick);
            // 
            // tileTimeClock
            // 
            tileItemElement11.Text = "TimeClock";
            this.tileTimeClock.Elements.Add(tileItemElement11);
            this.tileTimeClock.Id = 9;
            this.tileTimeClock.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileTimeClock.Name = "tileTimeClock";
            this.tileTimeClock.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileTimeClock_ItemClick);
            // 
            // tileSetTaxRate
            // 
            tileItemElement12.Text = "Set Tax Rate";
            this.tileSetTaxRate.Elements.Add(tileItemElement12);
            this.tileSetTaxRate.Id = 10;
            this.tileSetTaxRate.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileSetTaxRate.Name = "tileSetTaxRate";
            this.tileSetTaxRate.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSetTaxRate_ItemClick);
            // 
            // tileTillAdjust
            // 
            tileItemElement13.Text = "Till Adjust";
            this.tileTillAdjust.Elements.Add(tileItemElement13);
            this.tileTillAdjust.Id = 11;
            this.tileTillAdjust.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileTillAdjust.Name = "tileTillAdjust";
            this.tileTillAdjust.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileTillAdjust_ItemClick);
            // 
            // tileItem1
            // 
            tileItemElement14.Text = "Print Pick Ticket";
            this.tileItem1.Elements.Add(tileItemElement14);
            this.tileItem1.Id = 12;
            this.tileItem1.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileItem1.Name = "tileItem1";
            this.tileItem1.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem1_ItemClick);
            // 
            // tileReportList
            // 
            tileItemElement15.Text = "Report List";
            this.tileReportList.Elements.Add(tileItemElement15);
            this.tileReportList.Id = 15;
            this.tileReportList.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileReportList.Name = "tileReportList";
            this.tileReportList.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileReportList_ItemClick);
            // 
            // tileSwitchLayout
            // 
            tileItemElement16.Text = "Switch Layout";
            this.tileSwitchLayout.Elements.Add(tileItemElement16);
            this.tileSwitchLayout.Id = 16;
            this.tileSwitchLayout.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileSwitchLayout.Name = "tileSwitchLayout";
            this.tileSwitchLayout.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSwitchLayout_ItemClick);
            // 
            // xSalesOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(511, 297);
            this.ControlBox = false;
            this.Controls.Add(this.tileControl1);
            this.Name = "xSalesOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xSalesOptions";
            this.Load += new System.EventHandler(this.xSalesOptions_Load);
            this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraEditors.TileControl tileControl1;
    private DevExpress.XtraEditors.TileGroup tileGroup2;
    private DevExpress.XtraEditors.TileItem tileClose;
    private DevExpress.XtraEditors.TileItem tileRecall;
    private DevExpress.XtraEditors.TileItem tileDocNotes;
    private DevExpress.XtraEditors.TileItem tileCancelDiscounts;
    private DevExpress.XtraEditors.TileItem tileXout;
    private DevExpress.XtraEditors.TileItem tileZout;
    private DevExpress.XtraEditors.TileItem tileReviewSales;
    private DevExpress.XtraEditors.TileItem tileMarkReturn;
    private DevExpress.XtraEditors.TileItem tileTimeClock;
    private DevExpress.XtraEditors.TileItem tileSetTaxRate;
    private DevExpress.XtraEditors.TileItem tileTillAdjust;
    private DevExpress.XtraEditors.TileItem tileItem1;
    private DevExpress.XtraEditors.TileItem tileItemNotes;
    private DevExpress.XtraEditors.TileItem tileCoupon;
    private DevExpress.XtraEditors.TileItem tileReportList;
    private DevExpress.XtraEditors.TileItem tileSwitchLayout;
  }
}
