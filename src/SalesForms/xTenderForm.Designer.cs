namespace FrontEndV1_4.SalesForms
{
    partial class xTenderForm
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelTenders = new DevExpress.XtraEditors.PanelControl();
            this.tileControl1 = new DevExpress.XtraEditors.TileControl();
            this.tileTenderGroup = new DevExpress.XtraEditors.TileGroup();
            this.mTenderListBS = new System.Windows.Forms.BindingSource(this.components);
            this.mTenderListGC = new DevExpress.XtraGrid.GridControl();
            this.mTenderListGV = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTenderType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.textAmountDue = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textTotalPayments = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.textTotal = new DevExpress.XtraEditors.TextEdit();
            this.buttonAccept = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonRemove = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelTenders)).BeginInit();
            this.panelTenders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mTenderListBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTenderListGC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTenderListGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAmountDue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTotalPayments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTotal.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTenders
            // 
            this.panelTenders.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTenders.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelTenders.Controls.Add(this.tileControl1);
            this.panelTenders.Location = new System.Drawing.Point(12, 12);
            this.panelTenders.Name = "panelTenders";
            this.panelTenders.Size = new System.Drawing.Size(125, 490);
            this.panelTenders.TabIndex = 3;
            // 
            // tileControl1
            // 
            this.tileControl1.AppearanceItem.Normal.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.tileControl1.AppearanceItem.Normal.ForeColor = System.Drawing.Color.Black;
            this.tileControl1.AppearanceItem.Normal.Options.UseBackColor = true;
            this.tileControl1.AppearanceItem.Normal.Options.UseForeColor = true;
            this.tileControl1.ColumnCount = 1;
            this.tileControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl1.DragSize = new System.Drawing.Size(0, 0);
            this.tileControl1.Groups.Add(this.tileTenderGroup);
            this.tileControl1.ItemSize = 50;
            this.tileControl1.Location = new System.Drawing.Point(0, 0);
            this.tileControl1.MaxId = 8;
            this.tileControl1.Name = "tileControl1";
            this.tileControl1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tileControl1.Padding = new System.Windows.Forms.Padding(5, 1, 1, 1);
            this.tileControl1.Size = new System.Drawing.Size(125, 490);
            this.tileControl1.TabIndex = 0;
            this.tileControl1.Text = "tileControl1";
            // 
            // tileTenderGroup
            // 
            this.tileTenderGroup.Name = "tileTenderGroup";
            this.tileTenderGroup.Text = null;
            // 
            // mTenderListBS
            // 
            this.mTenderListBS.DataSource = typeof(FrontEndV1_4.Helper_Classes.cDocTenderItem);
            // 
            // mTenderListGC
            // 
            this.mTenderListGC.DataSource = this.mTenderListBS;
            this.mTenderListGC.Location = new System.Drawing.Point(143, 12);
            this.mTenderListGC.MainView = this.mTenderListGV;
            this.mTenderListGC.Name = "mTenderListGC";
            this.mTenderListGC.ShowOnlyPredefinedDetails = true;
            this.mTenderListGC.Size = new System.Drawing.Size(400, 384);
            this.mTenderListGC.TabIndex = 4;
            this.mTenderListGC.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mTenderListGV});
            // 
            // mTenderListGV
            // 
            this.mTenderListGV.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTenderType,
            this.colAmount});
            this.mTenderListGV.GridControl = this.mTenderListGC;
            this.mTenderListGV.Name = "mTenderListGV";
            this.mTenderListGV.OptionsView.ShowDetailButtons = false;
            this.mTenderListGV.OptionsView.ShowGroupPanel = false;
            // 
            // colTenderType
            // 
            this.colTenderType.FieldName = "TenderType";
            this.colTenderType.Name = "colTenderType";
            this.colTenderType.OptionsColumn.AllowEdit = false;
            this.colTenderType.Visible = true;
            this.colTenderType.VisibleIndex = 0;
            // 
            // colAmount
            // 
            this.colAmount.FieldName = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.OptionsColumn.AllowEdit = false;
            this.colAmount.Visible = true;
            this.colAmount.VisibleIndex = 1;
            // 
            // textAmountDue
            // 
            this.textAmountDue.Enabled = false;
            this.textAmountDue.Location = new System.Drawing.Point(226, 428);
            this.textAmountDue.Name = "textAmountDue";
            this.textAmountDue.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.textAmountDue.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.textAmountDue.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.textAmountDue.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textAmountDue.Size = new System.Drawing.Size(100, 20);
            this.textAmountDue.TabIndex = 5;
            this.textAmountDue.TabStop = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(161, 431);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(59, 13);
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = "Amount Due";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(146, 405);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(74, 13);
            this.labelControl2.TabIndex = 8;
            this.labelControl2.Text = "Total Payments";
            // 
            // textTotalPayments
            // 
            this.textTotalPayments.Enabled = false;
            this.textTotalPayments.Location = new System.Drawing.Point(226, 402);
            this.textTotalPayments.Name = "textTotalPayments";
            this.textTotalPayments.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.textTotalPayments.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.textTotalPayments.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.textTotalPayments.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textTotalPayments.Size = new System.Drawing.Size(100, 20);
            this.textTotalPayments.TabIndex = 7;
            this.textTotalPayments.TabStop = false;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(196, 457);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(24, 13);
            this.labelControl3.TabIndex = 10;
            this.labelControl3.Text = "Total";
            // 
            // textTotal
            // 
            this.textTotal.Enabled = false;
            this.textTotal.Location = new System.Drawing.Point(226, 454);
            this.textTotal.Name = "textTotal";
            this.textTotal.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.textTotal.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.textTotal.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.textTotal.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textTotal.Size = new System.Drawing.Size(100, 20);
            this.textTotal.TabIndex = 9;
            this.textTotal.TabStop = false;
            // 
            // buttonAccept
            // 
            this.buttonAccept.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.buttonAccept.Appearance.Options.UseFont = true;
            this.buttonAccept.Location = new System.Drawing.Point(411, 402);
            this.buttonAccept.Name = "buttonAccept";
            this.buttonAccept.Size = new System.Drawing.Size(63, 58);
            this.buttonAccept.TabIndex = 12;
            this.buttonAccept.TabStop = false;
            this.buttonAccept.Text = "Accept";
            this.buttonAccept.Click += new System.EventHandler(this.buttonAccept_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.Location = new System.Drawing.Point(480, 402);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(63, 58);
            this.buttonCancel.TabIndex = 13;
            this.buttonCancel.TabStop = false;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.buttonRemove.Appearance.Options.UseFont = true;
            this.buttonRemove.Location = new System.Drawing.Point(342, 402);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(63, 58);
            this.buttonRemove.TabIndex = 14;
            this.buttonRemove.TabStop = false;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // xTenderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(608, 514);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonAccept);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.textTotal);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.textTotalPayments);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.textAmountDue);
            this.Controls.Add(this.mTenderListGC);
            this.Controls.Add(this.panelTenders);
            this.Name = "xTenderForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xTenderForm";
            this.Load += new System.EventHandler(this.xTenderForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelTenders)).EndInit();
            this.panelTenders.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mTenderListBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTenderListGC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTenderListGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAmountDue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTotalPayments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTotal.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelTenders;
        private DevExpress.XtraEditors.TileControl tileControl1;
        private DevExpress.XtraEditors.TileGroup tileTenderGroup;
        private System.Windows.Forms.BindingSource mTenderListBS;
        private DevExpress.XtraGrid.GridControl mTenderListGC;
        private DevExpress.XtraGrid.Views.Grid.GridView mTenderListGV;
        private DevExpress.XtraGrid.Columns.GridColumn colTenderType;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraEditors.TextEdit textAmountDue;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textTotalPayments;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textTotal;
        private DevExpress.XtraEditors.SimpleButton buttonAccept;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.SimpleButton buttonRemove;
    }
}
