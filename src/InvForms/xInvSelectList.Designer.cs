namespace FrontEndV1_4.InvForms
{
    partial class xInvSelectList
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
            this.mInventoryBS = new System.Windows.Forms.BindingSource(this.components);
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonChangeFilter = new DevExpress.XtraEditors.SimpleButton();
            this.buttonPageJump = new DevExpress.XtraEditors.SimpleButton();
            this.buttonPageNext = new DevExpress.XtraEditors.SimpleButton();
            this.buttonPagePrev = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.mInventoryGC = new DevExpress.XtraGrid.GridControl();
            this.mInventoryGV = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSku = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAttribute = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepartments = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCategories = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colorderQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoOrderQty = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.labelSelectedCount = new DevExpress.XtraEditors.LabelControl();
            this.buttonSelect = new DevExpress.XtraEditors.SimpleButton();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.scChangeFilter = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.mInventoryBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInventoryGC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInventoryGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoOrderQty)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mInventoryBS
            // 
            this.mInventoryBS.DataSource = typeof(Model.Inventory);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(842, 41);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            this.buttonCancel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.xInvSelectList_KeyPress);
            // 
            // buttonChangeFilter
            // 
            this.buttonChangeFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonChangeFilter.Location = new System.Drawing.Point(842, 157);
            this.buttonChangeFilter.Name = "buttonChangeFilter";
            this.buttonChangeFilter.Size = new System.Drawing.Size(75, 23);
            this.buttonChangeFilter.TabIndex = 8;
            this.buttonChangeFilter.Text = "Change Filter";
            this.buttonChangeFilter.Click += new System.EventHandler(this.buttonChangeFilter_Click);
            this.buttonChangeFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.xInvSelectList_KeyPress);
            // 
            // buttonPageJump
            // 
            this.buttonPageJump.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPageJump.Location = new System.Drawing.Point(842, 128);
            this.buttonPageJump.Name = "buttonPageJump";
            this.buttonPageJump.Size = new System.Drawing.Size(75, 23);
            this.buttonPageJump.TabIndex = 7;
            this.buttonPageJump.Text = "Jump to Page";
            this.buttonPageJump.Click += new System.EventHandler(this.buttonPageJump_Click);
            this.buttonPageJump.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.xInvSelectList_KeyPress);
            // 
            // buttonPageNext
            // 
            this.buttonPageNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPageNext.Location = new System.Drawing.Point(842, 99);
            this.buttonPageNext.Name = "buttonPageNext";
            this.buttonPageNext.Size = new System.Drawing.Size(75, 23);
            this.buttonPageNext.TabIndex = 6;
            this.buttonPageNext.Text = "Next Page ->";
            this.buttonPageNext.Click += new System.EventHandler(this.buttonPageNext_Click);
            this.buttonPageNext.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.xInvSelectList_KeyPress);
            // 
            // buttonPagePrev
            // 
            this.buttonPagePrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPagePrev.Location = new System.Drawing.Point(842, 70);
            this.buttonPagePrev.Name = "buttonPagePrev";
            this.buttonPagePrev.Size = new System.Drawing.Size(75, 23);
            this.buttonPagePrev.TabIndex = 5;
            this.buttonPagePrev.Text = "<- Prev Page";
            this.buttonPagePrev.Click += new System.EventHandler(this.buttonPagePrev_Click);
            this.buttonPagePrev.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.xInvSelectList_KeyPress);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(63, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "labelControl1";
            // 
            // mInventoryGC
            // 
            this.mInventoryGC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mInventoryGC.DataSource = this.mInventoryBS;
            this.mInventoryGC.Location = new System.Drawing.Point(12, 31);
            this.mInventoryGC.MainView = this.mInventoryGV;
            this.mInventoryGC.Name = "mInventoryGC";
            this.mInventoryGC.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoOrderQty});
            this.mInventoryGC.ShowOnlyPredefinedDetails = true;
            this.mInventoryGC.Size = new System.Drawing.Size(824, 420);
            this.mInventoryGC.TabIndex = 0;
            this.mInventoryGC.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mInventoryGV});
            this.mInventoryGC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mInventoryGC_KeyPress);
            // 
            // mInventoryGV
            // 
            this.mInventoryGV.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSku,
            this.colDescription,
            this.colDescription2,
            this.colDescription3,
            this.colDescription4,
            this.colSize,
            this.colAttribute,
            this.colDepartments,
            this.colCategories,
            this.colorderQty});
            this.mInventoryGV.GridControl = this.mInventoryGC;
            this.mInventoryGV.Name = "mInventoryGV";
            this.mInventoryGV.OptionsView.ShowDetailButtons = false;
            this.mInventoryGV.OptionsView.ShowGroupPanel = false;
            this.mInventoryGV.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mInventoryGV_KeyPress);
            // 
            // colSku
            // 
            this.colSku.FieldName = "Sku";
            this.colSku.Name = "colSku";
            this.colSku.OptionsColumn.AllowEdit = false;
            this.colSku.Visible = true;
            this.colSku.VisibleIndex = 1;
            // 
            // colDescription
            // 
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 2;
            // 
            // colDescription2
            // 
            this.colDescription2.FieldName = "Description2";
            this.colDescription2.Name = "colDescription2";
            this.colDescription2.OptionsColumn.AllowEdit = false;
            this.colDescription2.Visible = true;
            this.colDescription2.VisibleIndex = 3;
            // 
            // colDescription3
            // 
            this.colDescription3.FieldName = "Description3";
            this.colDescription3.Name = "colDescription3";
            this.colDescription3.OptionsColumn.AllowEdit = false;
            this.colDescription3.Visible = true;
            this.colDescription3.VisibleIndex = 4;
            // 
            // colDescription4
            // 
            this.colDescription4.FieldName = "Description4";
            this.colDescription4.Name = "colDescription4";
            this.colDescription4.OptionsColumn.AllowEdit = false;
            this.colDescription4.Visible = true;
            this.colDescription4.VisibleIndex = 5;
            // 
            // colSize
            // 
            this.colSize.FieldName = "Size";
            this.colSize.Name = "colSize";
            this.colSize.OptionsColumn.AllowEdit = false;
            this.colSize.Visible = true;
            this.colSize.VisibleIndex = 6;
            // 
            // colAttribute
            // 
            this.colAttribute.FieldName = "Attribute";
            this.colAttribute.Name = "colAttribute";
            this.colAttribute.OptionsColumn.AllowEdit = false;
            this.colAttribute.Visible = true;
            this.colAttribute.VisibleIndex = 7;
            // 
            // colDepartments
            // 
            this.colDepartments.Caption = "Department";
            this.colDepartments.FieldName = "Departments.Description";
            this.colDepartments.Name = "colDepartments";
            this.colDepartments.OptionsColumn.AllowEdit = false;
            this.colDepartments.Visible = true;
            this.colDepartments.VisibleIndex = 8;
            // 
            // colCategories
            // 
            this.colCategories.Caption = "Category";
            this.colCategories.FieldName = "Categories.Description";
            this.colCategories.Name = "colCategories";
            this.colCategories.OptionsColumn.AllowEdit = false;
            this.colCategories.Visible = true;
            this.colCategories.VisibleIndex = 9;
            // 
            // colorderQty
            // 
            this.colorderQty.Caption = "Order Qty";
            this.colorderQty.ColumnEdit = this.repoOrderQty;
            this.colorderQty.FieldName = "orderQty";
            this.colorderQty.Name = "colorderQty";
            this.colorderQty.Visible = true;
            this.colorderQty.VisibleIndex = 0;
            // 
            // repoOrderQty
            // 
            this.repoOrderQty.AutoHeight = false;
            this.repoOrderQty.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repoOrderQty.MaxValue = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.repoOrderQty.Name = "repoOrderQty";
            this.repoOrderQty.EditValueChanged += new System.EventHandler(this.repoOrderQty_EditValueChanged);
            this.repoOrderQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.repoOrderQty_KeyPress);
            // 
            // labelSelectedCount
            // 
            this.labelSelectedCount.Appearance.Options.UseTextOptions = true;
            this.labelSelectedCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelSelectedCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelSelectedCount.Location = new System.Drawing.Point(586, 12);
            this.labelSelectedCount.Name = "labelSelectedCount";
            this.labelSelectedCount.Size = new System.Drawing.Size(250, 13);
            this.labelSelectedCount.TabIndex = 2;
            this.labelSelectedCount.Text = "labelSelectedCount";
            // 
            // buttonSelect
            // 
            this.buttonSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSelect.Location = new System.Drawing.Point(842, 12);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(75, 23);
            this.buttonSelect.TabIndex = 3;
            this.buttonSelect.Text = "Select";
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            this.buttonSelect.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.xInvSelectList_KeyPress);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.scChangeFilter});
            this.menuStrip1.Location = new System.Drawing.Point(0, 439);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(929, 24);
            this.menuStrip1.TabIndex = 19;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // scChangeFilter
            // 
            this.scChangeFilter.Name = "scChangeFilter";
            this.scChangeFilter.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.scChangeFilter.Size = new System.Drawing.Size(86, 20);
            this.scChangeFilter.Text = "ChangeFilter";
            this.scChangeFilter.Click += new System.EventHandler(this.scChangeFilter_Click);
            // 
            // xInvSelectList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(929, 463);
            this.ControlBox = false;
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.buttonSelect);
            this.Controls.Add(this.labelSelectedCount);
            this.Controls.Add(this.mInventoryGC);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.buttonChangeFilter);
            this.Controls.Add(this.buttonPageJump);
            this.Controls.Add(this.buttonPageNext);
            this.Controls.Add(this.buttonPagePrev);
            this.Controls.Add(this.buttonCancel);
            this.Name = "xInvSelectList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xInvSelectList";
            this.Load += new System.EventHandler(this.xInvSelectList_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.xInvSelectList_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.mInventoryBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInventoryGC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInventoryGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoOrderQty)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.BindingSource mInventoryBS;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.SimpleButton buttonChangeFilter;
        private DevExpress.XtraEditors.SimpleButton buttonPageJump;
        private DevExpress.XtraEditors.SimpleButton buttonPageNext;
        private DevExpress.XtraEditors.SimpleButton buttonPagePrev;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.GridControl mInventoryGC;
        private DevExpress.XtraGrid.Views.Grid.GridView mInventoryGV;
        private DevExpress.XtraGrid.Columns.GridColumn colSku;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription2;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription3;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription4;
        private DevExpress.XtraGrid.Columns.GridColumn colSize;
        private DevExpress.XtraGrid.Columns.GridColumn colAttribute;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartments;
        private DevExpress.XtraGrid.Columns.GridColumn colCategories;
        private DevExpress.XtraGrid.Columns.GridColumn colorderQty;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repoOrderQty;
        private DevExpress.XtraEditors.LabelControl labelSelectedCount;
        private DevExpress.XtraEditors.SimpleButton buttonSelect;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem scChangeFilter;
    }
}
