namespace FrontEndV1_4.SalesForms
{
    partial class xSpeedMenu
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
            this.salesScreen = new FrontEndV1_4.SalesForms.xSalesScreen();
            this.tileMenu = new DevExpress.XtraEditors.TileControl();
            this.tileMenuGroup = new DevExpress.XtraEditors.TileGroup();
            this.SuspendLayout();
            this.salesScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.salesScreen.Name = "salesScreen";
            this.tileMenu.Dock = System.Windows.Forms.DockStyle.Right;
            this.tileMenu.Groups.Add(this.tileMenuGroup);
            this.tileMenu.ItemSize = 50;
            this.tileMenu.Name = "tileMenu";
            this.tileMenu.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tileMenu.Size = new System.Drawing.Size(280, 600);
            this.tileMenu.Text = "Speed Menu";
            this.tileMenuGroup.Name = "tileMenuGroup";
            this.Controls.Add(this.salesScreen);
            this.Controls.Add(this.tileMenu);
            this.Name = "xSpeedMenu";
            this.Size = new System.Drawing.Size(1024, 600);
            this.ResumeLayout(false);
        }

        private FrontEndV1_4.SalesForms.xSalesScreen salesScreen;
        private DevExpress.XtraEditors.TileControl tileMenu;
        private DevExpress.XtraEditors.TileGroup tileMenuGroup;
    }
}
