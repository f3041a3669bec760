namespace FrontEndV1_4.SalesForms
{
    partial class xSalesScreen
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.TileItemElement tileItemElement1 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement2 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement3 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement4 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement5 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement6 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement7 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement8 = new DevExpress.XtraEditors.TileItemElement();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.textRecDiscounts = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textSubTotal = new DevExpress.XtraEditors.TextEdit();
            this.textTax = new DevExpress.XtraEditors.TextEdit();
            this.textTotal = new DevExpress.XtraEditors.TextEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.labelTime = new DevExpress.XtraEditors.LabelControl();
            this.panelReturn = new DevExpress.XtraEditors.PanelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.labelCustInfo = new DevExpress.XtraEditors.LabelControl();
            this.textCustomer = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lookupEmployee = new DevExpress.XtraEditors.LookUpEdit();
            this.mEmployeeBS = new System.Windows.Forms.BindingSource(this.components);
            this.textDocNum = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.textWkstName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.textBarcode = new DevExpress.XtraEditors.TextEdit();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.tileControl1 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup2 = new DevExpress.XtraEditors.TileGroup();
            this.tileClose = new DevExpress.XtraEditors.TileItem();
            this.tileCancelReceipt = new DevExpress.XtraEditors.TileItem();
            this.tileItemList = new DevExpress.XtraEditors.TileItem();
            this.tileItemRemove = new DevExpress.XtraEditors.TileItem();
            this.tileCustomerList = new DevExpress.XtraEditors.TileItem();
            this.tileTenders = new DevExpress.XtraEditors.TileItem();
            this.tileManagerMenu = new DevExpress.XtraEditors.TileItem();
            this.tileOptions = new DevExpress.XtraEditors.TileItem();
            this.mDocDetailBS = new System.Windows.Forms.BindingSource(this.components);
            this.mDocDetailGC = new DevExpress.XtraGrid.GridControl();
            this.mDocDetailGV = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colBarcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExtPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscPerc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.scTender = new DevExpress.XtraBars.BarButtonItem();
            this.scRemoveItem = new DevExpress.XtraBars.BarButtonItem();
            this.scCancelReceipt = new DevExpress.XtraBars.BarButtonItem();
            this.scCustomerList = new DevExpress.XtraBars.BarButtonItem();
            this.scOptions = new DevExpress.XtraBars.BarButtonItem();
            this.timerClock = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textRecDiscounts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textSubTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelReturn)).BeginInit();
            this.panelReturn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupEmployee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mEmployeeBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDocNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textWkstName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mDocDetailBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDocDetailGC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDocDetailGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.labelControl8);
            this.panelControl1.Controls.Add(this.textRecDiscounts);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.textSubTotal);
            this.panelControl1.Controls.Add(this.textTax);
            this.panelControl1.Controls.Add(this.textTotal);
            this.panelControl1.Location = new System.Drawing.Point(0, 502);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(902, 73);
            this.panelControl1.TabIndex = 0;
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelControl8.Appearance.Options.UseFont = true;
            this.labelControl8.Location = new System.Drawing.Point(123, 5);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(99, 16);
            this.labelControl8.TabIndex = 6;
            this.labelControl8.Text = "Total Discounts";
            // 
            // textRecDiscounts
            // 
            this.textRecDiscounts.EditValue = "123456.99";
            this.textRecDiscounts.Enabled = false;
            this.textRecDiscounts.Location = new System.Drawing.Point(123, 27);
            this.textRecDiscounts.Name = "textRecDiscounts";
            this.textRecDiscounts.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.textRecDiscounts.Properties.Appearance.Options.UseFont = true;
            this.textRecDiscounts.Properties.Appearance.Options.UseTextOptions = true;
            this.textRecDiscounts.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textRecDiscounts.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.textRecDiscounts.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.textRecDiscounts.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.textRecDiscounts.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textRecDiscounts.Size = new System.Drawing.Size(176, 40);
            this.textRecDiscounts.TabIndex = 7;
            this.textRecDiscounts.TabStop = false;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(305, 5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(56, 16);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "SubTotal";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(487, 3);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(22, 16);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Tax";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(664, 5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(32, 16);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Total";
            // 
            // textSubTotal
            // 
            this.textSubTotal.EditValue = "123456.99";
            this.textSubTotal.Enabled = false;
            this.textSubTotal.Location = new System.Drawing.Point(305, 27);
            this.textSubTotal.Name = "textSubTotal";
            this.textSubTotal.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.textSubTotal.Properties.Appearance.Options.UseFont = true;
            this.textSubTotal.Properties.Appearance.Options.UseTextOptions = true;
            this.textSubTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textSubTotal.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.textSubTotal.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.textSubTotal.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.textSubTotal.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textSubTotal.Size = new System.Drawing.Size(176, 40);
            this.textSubTotal.TabIndex = 1;
            this.textSubTotal.TabStop = false;
            // 
            // textTax
            // 
            this.textTax.EditValue = "123456.99";
            this.textTax.Enabled = false;
            this.textTax.Location = new System.Drawing.Point(487, 27);
            this.textTax.Name = "textTax";
            this.textTax.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.textTax.Properties.Appearance.Options.UseFont = true;
            this.textTax.Properties.Appearance.Options.UseTextOptions = true;
            this.textTax.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textTax.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.textTax.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.textTax.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.textTax.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textTax.Size = new System.Drawing.Size(171, 40);
            this.textTax.TabIndex = 3;
            this.textTax.TabStop = false;
            // 
            // textTotal
            // 
            this.textTotal.EditValue = "123456.99";
            this.textTotal.Enabled = false;
            this.textTotal.Location = new System.Drawing.Point(664, 27);
            this.textTotal.Name = "textTotal";
            this.textTotal.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.textTotal.Properties.Appearance.Options.UseFont = true;
            this.textTotal.Properties.Appearance.Options.UseTextOptions = true;
            this.textTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textTotal.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.textTotal.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.textTotal.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.textTotal.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textTotal.Size = new System.Drawing.Size(233, 40);
            this.textTotal.TabIndex = 5;
            this.textTotal.TabStop = false;
            // 
            // panelControl2
            // 
            this.panelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.labelTime);
            this.panelControl2.Controls.Add(this.panelReturn);
            this.panelControl2.Controls.Add(this.panelControl6);
            this.panelControl2.Controls.Add(this.labelControl6);
            this.panelControl2.Controls.Add(this.lookupEmployee);
            this.panelControl2.Controls.Add(this.textDocNum);
            this.panelControl2.Controls.Add(this.labelControl5);
            this.panelControl2.Controls.Add(this.textWkstName);
            this.panelControl2.Controls.Add(this.labelControl4);
            this.panelControl2.Location = new System.Drawing.Point(3, 3);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(763, 110);
            this.panelControl2.TabIndex = 3;
            // 
            // labelTime
            // 
            this.labelTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTime.Appearance.Options.UseTextOptions = true;
            this.labelTime.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelTime.Location = new System.Drawing.Point(679, 1);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(84, 48);
            this.labelTime.TabIndex = 8;
            this.labelTime.Text = "12:59:59 PM\r\n6/6/2018\r\nuser";
            // 
            // panelReturn
            // 
            this.panelReturn.Controls.Add(this.labelControl9);
            this.panelReturn.Location = new System.Drawing.Point(445, 0);
            this.panelReturn.Name = "panelReturn";
            this.panelReturn.Size = new System.Drawing.Size(200, 107);
            this.panelReturn.TabIndex = 7;
            this.panelReturn.Visible = false;
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.labelControl9.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl9.Appearance.Options.UseFont = true;
            this.labelControl9.Appearance.Options.UseForeColor = true;
            this.labelControl9.Location = new System.Drawing.Point(5, 8);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(93, 33);
            this.labelControl9.TabIndex = 0;
            this.labelControl9.Text = "Return";
            // 
            // panelControl6
            // 
            this.panelControl6.Controls.Add(this.labelCustInfo);
            this.panelControl6.Controls.Add(this.textCustomer);
            this.panelControl6.Controls.Add(this.labelControl7);
            this.panelControl6.Location = new System.Drawing.Point(196, 0);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(248, 110);
            this.panelControl6.TabIndex = 6;
            // 
            // labelCustInfo
            // 
            this.labelCustInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelCustInfo.Location = new System.Drawing.Point(5, 31);
            this.labelCustInfo.Name = "labelCustInfo";
            this.labelCustInfo.Size = new System.Drawing.Size(238, 71);
            this.labelCustInfo.TabIndex = 4;
            this.labelCustInfo.Text = "Address 1\r\nAddress 2\r\nCity State Zip\r\nPhone\r\nEmail";
            // 
            // textCustomer
            // 
            this.textCustomer.Location = new System.Drawing.Point(57, 5);
            this.textCustomer.Name = "textCustomer";
            this.textCustomer.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.textCustomer.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.textCustomer.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.textCustomer.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textCustomer.Size = new System.Drawing.Size(186, 20);
            this.textCustomer.TabIndex = 3;
            this.textCustomer.Enter += new System.EventHandler(this.textCustomer_Enter);
            this.textCustomer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textCustomer_KeyPress);
            this.textCustomer.Leave += new System.EventHandler(this.textCustomer_Leave);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(5, 8);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(46, 13);
            this.labelControl7.TabIndex = 2;
            this.labelControl7.Text = "Customer";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(11, 58);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(46, 13);
            this.labelControl6.TabIndex = 4;
            this.labelControl6.Text = "Employee";
            // 
            // lookupEmployee
            // 
            this.lookupEmployee.Location = new System.Drawing.Point(71, 55);
            this.lookupEmployee.Name = "lookupEmployee";
            this.lookupEmployee.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupEmployee.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UserName", "Username")});
            this.lookupEmployee.Properties.DataSource = this.mEmployeeBS;
            this.lookupEmployee.Properties.DisplayMember = "UserName";
            this.lookupEmployee.Properties.ValueMember = "EmployeeId";
            this.lookupEmployee.Size = new System.Drawing.Size(119, 20);
            this.lookupEmployee.TabIndex = 5;
            this.lookupEmployee.EditValueChanged += new System.EventHandler(this.lookupEmployee_EditValueChanged);
            // 
            // mEmployeeBS
            // 
            this.mEmployeeBS.DataSource = typeof(Model.Employee);
            // 
            // textDocNum
            // 
            this.textDocNum.Enabled = false;
            this.textDocNum.Location = new System.Drawing.Point(71, 29);
            this.textDocNum.Name = "textDocNum";
            this.textDocNum.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.textDocNum.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.textDocNum.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.textDocNum.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textDocNum.Size = new System.Drawing.Size(119, 20);
            this.textDocNum.TabIndex = 3;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(11, 32);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(42, 13);
            this.labelControl5.TabIndex = 2;
            this.labelControl5.Text = "Doc Num";
            // 
            // textWkstName
            // 
            this.textWkstName.Enabled = false;
            this.textWkstName.Location = new System.Drawing.Point(71, 3);
            this.textWkstName.Name = "textWkstName";
            this.textWkstName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.textWkstName.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.textWkstName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.textWkstName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textWkstName.Size = new System.Drawing.Size(119, 20);
            this.textWkstName.TabIndex = 1;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(11, 6);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(54, 13);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "Wkst Name";
            // 
            // textBarcode
            // 
            this.textBarcode.Location = new System.Drawing.Point(17, 5);
            this.textBarcode.Name = "textBarcode";
            this.textBarcode.Properties.MaxLength = 30;
            this.textBarcode.Size = new System.Drawing.Size(148, 20);
            this.textBarcode.TabIndex = 0;
            this.textBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBarcode_KeyPress);
            // 
            // panelControl3
            // 
            this.panelControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.tileControl1);
            this.panelControl3.Location = new System.Drawing.Point(772, 3);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(125, 493);
            this.panelControl3.TabIndex = 2;
            // 
            // tileControl1
            // 
            this.tileControl1.AppearanceItem.Normal.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.tileControl1.AppearanceItem.Normal.ForeColor = System.Drawing.Color.Black;
            this.tileControl1.AppearanceItem.Normal.Options.UseBackColor = true;
            this.tileControl1.AppearanceItem.Normal.Options.UseForeColor = true;
            this.tileControl1.ColumnCount = 1;
            this.tileControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.tileControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl1.Groups.Add(this.tileGroup2);
            this.tileControl1.ItemSize = 50;
            this.tileControl1.Location = new System.Drawing.Point(0, 0);
            this.tileControl1.MaxId = 12;
            this.tileControl1.Name = "tileControl1";
            this.tileControl1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tileControl1.Padding = new System.Windows.Forms.Padding(5, 1, 1, 1);
            this.tileControl1.Size = new System.Drawing.Size(125, 493);
            this.tileControl1.TabIndex = 0;
            this.tileControl1.Text = "tileControl1";
            // 
            // tileGroup2
            // 
            this.tileGroup2.Items.Add(this.tileClose);
            this.tileGroup2.Items.Add(this.tileCancelReceipt);
            this.tileGroup2.Items.Add(this.tileItemList);
            this.tileGroup2.Items.Add(this.tileItemRemove);
            this.tileGroup2.Items.Add(this.tileCustomerList);
            this.tileGroup2.Items.Add(this.tileTenders);
            this.tileGroup2.Items.Add(this.tileManagerMenu);
            this.tileGroup2.Items.Add(this.tileOptions);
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
            // tileCancelReceipt
            // 
            tileItemElement2.Text = "Cancel Receipt";
            this.tileCancelReceipt.Elements.Add(tileItemElement2);
            this.tileCancelReceipt.Id = 3;
            this.tileCancelReceipt.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileCancelReceipt.Name = "tileCancelReceipt";
            this.tileCancelReceipt.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileCancelReceipt_ItemClick);
            // 
            // tileItemList
            // 
            tileItemElement3.Text = "Item List";
            this.tileItemList.Elements.Add(tileItemElement3);
            this.tileItemList.Id = 4;
            this.tileItemList.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileItemList.Name = "tileItemList";
            this.tileItemList.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItemList_ItemClick);
            // 
            // tileItemRemove
            // 
            tileItemElement4.Text = "Remove Item";
            this.tileItemRemove.Elements.Add(tileItemElement4);
            this.tileItemRemove.Id = 2;
            this.tileItemRemove.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileItemRemove.Name = "tileItemRemove";
            this.tileItemRemove.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItemRemove_ItemClick);
            // 
            // tileCustomerList
            // 
            tileItemElement5.Text = "Customer List";
            this.tileCustomerList.Elements.Add(tileItemElement5);
            this.tileCustomerList.Id = 10;
            this.tileCustomerList.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileCustomerList.Name = "tileCustomerList";
            this.tileCustomerList.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileCustomerList_ItemClick);
            // 
            // tileTenders
            // 
            tileItemElement6.Text = "Tenders";
            this.tileTenders.Elements.Add(tileItemElement6);
            this.tileTenders.Id = 7;
            this.tileTenders.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileTenders.Name = "tileTenders";
            this.tileTenders.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileTenders_ItemClick);
            // 
            // tileManagerMenu
            // 
            tileItemElement7.Text = "Manager Menu";
            this.tileManagerMenu.Elements.Add(tileItemElement7);
            this.tileManagerMenu.Id = 8;
            this.tileManagerMenu.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileManagerMenu.Name = "tileManagerMenu";
            this.tileManagerMenu.Visible = false;
            this.tileManagerMenu.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileManagerMenu_ItemClick);
            // 
            // tileOptions
            // 
            tileItemElement8.Text = "Options";
            this.tileOptions.Elements.Add(tileItemElement8);
            this.tileOptions.Id = 11;
            this.tileOptions.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileOptions.Name = "tileOptions";
            this.tileOptions.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileOptions_ItemClick);
            // 
            // mDocDetailBS
            // 
            this.mDocDetailBS.DataSource = typeof(FrontEndV1_4.Helper_Classes.cDocDetailTemp);
            // 
            // mDocDetailGC
            // 
            this.mDocDetailGC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mDocDetailGC.DataSource = this.mDocDetailBS;
            this.mDocDetailGC.Location = new System.Drawing.Point(0, 25);
            this.mDocDetailGC.MainView = this.mDocDetailGV;
            this.mDocDetailGC.Name = "mDocDetailGC";
            this.mDocDetailGC.ShowOnlyPredefinedDetails = true;
            this.mDocDetailGC.Size = new System.Drawing.Size(763, 352);
            this.mDocDetailGC.TabIndex = 1;
            this.mDocDetailGC.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mDocDetailGV});
            // 
            // mDocDetailGV
            // 
            this.mDocDetailGV.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colBarcode,
            this.colDescription,
            this.colPrice,
            this.colQuantity,
            this.colExtPrice,
            this.colDiscPerc});
            this.mDocDetailGV.GridControl = this.mDocDetailGC;
            this.mDocDetailGV.Name = "mDocDetailGV";
            this.mDocDetailGV.OptionsView.ShowDetailButtons = false;
            this.mDocDetailGV.OptionsView.ShowGroupPanel = false;
            this.mDocDetailGV.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.mDocDetailGV_RowCellClick);
            this.mDocDetailGV.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.mDocDetailGV_ShowingEditor);
            this.mDocDetailGV.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.mDocDetailGV_InitNewRow);
            this.mDocDetailGV.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.mDocDetailGV_CellValueChanged);
            this.mDocDetailGV.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.mDocDetailGV_CellValueChanging);
            this.mDocDetailGV.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.mDocDetailGV_ValidateRow);
            this.mDocDetailGV.Click += new System.EventHandler(this.mDocDetailGV_Click);
            this.mDocDetailGV.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.mDocDetailGV_ValidatingEditor);
            // 
            // colBarcode
            // 
            this.colBarcode.FieldName = "Barcode";
            this.colBarcode.Name = "colBarcode";
            this.colBarcode.OptionsColumn.AllowEdit = false;
            this.colBarcode.Visible = true;
            this.colBarcode.VisibleIndex = 0;
            this.colBarcode.Width = 124;
            // 
            // colDescription
            // 
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 1;
            this.colDescription.Width = 124;
            // 
            // colPrice
            // 
            this.colPrice.FieldName = "Price";
            this.colPrice.MaxWidth = 75;
            this.colPrice.MinWidth = 75;
            this.colPrice.Name = "colPrice";
            this.colPrice.Visible = true;
            this.colPrice.VisibleIndex = 2;
            // 
            // colQuantity
            // 
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.MaxWidth = 75;
            this.colQuantity.MinWidth = 75;
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 4;
            // 
            // colExtPrice
            // 
            this.colExtPrice.FieldName = "ExtPrice";
            this.colExtPrice.MaxWidth = 75;
            this.colExtPrice.MinWidth = 75;
            this.colExtPrice.Name = "colExtPrice";
            this.colExtPrice.OptionsColumn.AllowEdit = false;
            this.colExtPrice.Visible = true;
            this.colExtPrice.VisibleIndex = 5;
            // 
            // colDiscPerc
            // 
            this.colDiscPerc.FieldName = "DiscPerc";
            this.colDiscPerc.MaxWidth = 70;
            this.colDiscPerc.MinWidth = 70;
            this.colDiscPerc.Name = "colDiscPerc";
            this.colDiscPerc.Visible = true;
            this.colDiscPerc.VisibleIndex = 3;
            this.colDiscPerc.Width = 70;
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.textBarcode);
            this.panelControl4.Location = new System.Drawing.Point(0, 0);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(190, 33);
            this.panelControl4.TabIndex = 0;
            // 
            // panelControl5
            // 
            this.panelControl5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl5.Controls.Add(this.mDocDetailGC);
            this.panelControl5.Controls.Add(this.panelControl4);
            this.panelControl5.Location = new System.Drawing.Point(3, 119);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(763, 377);
            this.panelControl5.TabIndex = 1;
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2,
            this.bar3});
            this.barManager1.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("Shortcuts", new System.Guid("cc701510-6061-42d2-a99a-504729bd04f3"))});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.scTender,
            this.scRemoveItem,
            this.scCancelReceipt,
            this.scCustomerList,
            this.scOptions});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 5;
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.FloatLocation = new System.Drawing.Point(201, 231);
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            this.bar2.Visible = false;
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            this.bar3.Visible = false;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(902, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 552);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(902, 23);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(20, 552);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(902, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 552);
            // 
            // scTender
            // 
            this.scTender.Caption = "scTender";
            this.scTender.CategoryGuid = new System.Guid("cc701510-6061-42d2-a99a-504729bd04f3");
            this.scTender.Id = 0;
            this.scTender.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F9));
            this.scTender.Name = "scTender";
            this.scTender.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.scTender_ItemClick);
            // 
            // scRemoveItem
            // 
            this.scRemoveItem.Caption = "scRemoveItem";
            this.scRemoveItem.CategoryGuid = new System.Guid("cc701510-6061-42d2-a99a-504729bd04f3");
            this.scRemoveItem.Id = 1;
            this.scRemoveItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F6));
            this.scRemoveItem.Name = "scRemoveItem";
            this.scRemoveItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.scRemoveItem_ItemClick);
            // 
            // scCancelReceipt
            // 
            this.scCancelReceipt.Caption = "scCancelReceipt";
            this.scCancelReceipt.CategoryGuid = new System.Guid("cc701510-6061-42d2-a99a-504729bd04f3");
            this.scCancelReceipt.Id = 2;
            this.scCancelReceipt.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F5));
            this.scCancelReceipt.Name = "scCancelReceipt";
            this.scCancelReceipt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.scCancelReceipt_ItemClick);
            // 
            // scCustomerList
            // 
            this.scCustomerList.Caption = "scCustomerList";
            this.scCustomerList.CategoryGuid = new System.Guid("cc701510-6061-42d2-a99a-504729bd04f3");
            this.scCustomerList.Id = 3;
            this.scCustomerList.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F4));
            this.scCustomerList.Name = "scCustomerList";
            this.scCustomerList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.scCustomerList_ItemClick);
            // 
            // scOptions
            // 
            this.scOptions.Caption = "scOptions";
            this.scOptions.CategoryGuid = new System.Guid("cc701510-6061-42d2-a99a-504729bd04f3");
            this.scOptions.Id = 4;
            this.scOptions.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F11));
            this.scOptions.Name = "scOptions";
            this.scOptions.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.scOptions_ItemClick);
            // 
            // timerClock
            // 
            this.timerClock.Tick += new System.EventHandler(this.timerClock_Tick);
            // 
            // xSalesScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl5);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "xSalesScreen";
            this.Size = new System.Drawing.Size(902, 575);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textRecDiscounts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textSubTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelReturn)).EndInit();
            this.panelReturn.ResumeLayout(false);
            this.panelReturn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            this.panelControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupEmployee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mEmployeeBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDocNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textWkstName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mDocDetailBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDocDetailGC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDocDetailGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Helper_Classes.cDocHeaderTemp docHeader;
        private IdeaBlade.Persistence.EntityList<Model.Employee> mEmployee;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit textTotal;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textSubTotal;
        private DevExpress.XtraEditors.TextEdit textTax;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.TextEdit textDocNum;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit textWkstName;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.TileControl tileControl1;
        private DevExpress.XtraEditors.TileItem tileClose;
        private DevExpress.XtraEditors.TileItem tileItemRemove;
        private DevExpress.XtraEditors.TileItem tileCancelReceipt;
        private DevExpress.XtraEditors.TileGroup tileGroup2;
        private DevExpress.XtraEditors.TileItem tileItemList;
        private System.Windows.Forms.BindingSource mDocDetailBS;
        private DevExpress.XtraEditors.TextEdit textBarcode;
        private DevExpress.XtraGrid.GridControl mDocDetailGC;
        private DevExpress.XtraGrid.Views.Grid.GridView mDocDetailGV;
        private DevExpress.XtraGrid.Columns.GridColumn colBarcode;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colExtPrice;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private System.Windows.Forms.BindingSource mEmployeeBS;
        private DevExpress.XtraEditors.LookUpEdit lookupEmployee;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private bool isNewRow = false;
        private string isNewItemNum = "";
        private DevExpress.XtraEditors.TileItem tileTenders;
        private DevExpress.XtraEditors.TileItem tileManagerMenu;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.LabelControl labelCustInfo;
        private DevExpress.XtraEditors.TextEdit textCustomer;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TileItem tileCustomerList;
        private string searchDescription = "";
        private DevExpress.XtraEditors.TileItem tileOptions;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscPerc;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem scTender;
        private DevExpress.XtraBars.BarButtonItem scRemoveItem;
        private DevExpress.XtraBars.BarButtonItem scCancelReceipt;
        private DevExpress.XtraBars.BarButtonItem scCustomerList;
        private DevExpress.XtraBars.BarButtonItem scOptions;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit textRecDiscounts;
        private DevExpress.XtraEditors.PanelControl panelReturn;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelTime;
        private System.Windows.Forms.Timer timerClock;
    }
}
