/*
 * Builds one label and one combo box per package group of a receipt line at run time, stacking
 * them in a scrolling panel, and keeps the combos in a list in the same order as PackItems. Save
 * walks that list by index, so combo i pairs with PackItems[i] and entry k of a combo with
 * PackagesItems[k]; both orders must stay matched for the chosen item to be right.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using FrontEndV1_4.Helper_Classes;
using Model;

namespace FrontEndV1_4.SalesForms
{
    /// <summary>
    /// Chooses the item taken from each choice group of a package line. Every group starts at its
    /// current item (the group's default); Save sets the chosen ones. A group already stored with
    /// the receipt cannot be changed.
    /// </summary>
    public partial class xSalesPackGroup : XtraForm
    {
        private cDocDetailTemp mDetail;
        private List<ComboBoxEdit> mCombos = new List<ComboBoxEdit>();

        public xSalesPackGroup(cDocDetailTemp pDetail)
        {
            InitializeComponent();

            this.Text = cCompany.CompanyName + " - Package";
            mDetail = pDetail;
            labelItem.Text = pDetail.Barcode + "  " + pDetail.Description;

            // The first row sits below labelItem (y 12); rows go at 40, 68, 96 and so on, with
            // each label 3 pixels lower so it lines up with the combo text.
            int lTop = 40;
            foreach (cDocPackItem lPack in pDetail.PackItems)
            {
                LabelControl lLabel = new LabelControl();
                lLabel.Location = new System.Drawing.Point(12, lTop + 3);
                lLabel.Text = lPack.GroupName;
                ComboBoxEdit lCombo = new ComboBoxEdit();
                lCombo.Location = new System.Drawing.Point(130, lTop);
                lCombo.Size = new System.Drawing.Size(280, 20);
                lCombo.Enabled = lPack.ReceiptPackItem == null;
                foreach (PackagesItem lItem in lPack.PackagesItems)
                {
                    lCombo.Properties.Items.Add(lItem.Inventory.Sku + "  " + lItem.Inventory.Description);
                    // Preselects the entry whose ItemNum matches the group's current one; if none
                    // matches, the combo stays at index -1 and Save leaves that group untouched.
                    if (lItem.ItemNum == lPack.ItemNum) lCombo.SelectedIndex = lCombo.Properties.Items.Count - 1;
                } //foreach

                panelGroups.Controls.Add(lLabel);
                panelGroups.Controls.Add(lCombo);
                mCombos.Add(lCombo);
                lTop += 28;
            } //foreach
        }

        public static void ShowForm(cDocDetailTemp pDetail)
        {
            xSalesPackGroup f = new xSalesPackGroup(pDetail);
            f.ShowDialog();
            f.Dispose();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < mCombos.Count; i++)
            {
                cDocPackItem lPack = mDetail.PackItems[i];
                int lIndex = mCombos[i].SelectedIndex;
                // Stored groups are skipped here too, since a disabled combo still reports its
                // preselected index.
                if (lPack.ReceiptPackItem == null && lIndex >= 0)
                {
                    lPack.currentItem = lPack.PackagesItems[lIndex];
                    // Keeps ItemNum in step with currentItem, so reopening the form preselects the
                    // saved choice.
                    lPack.ItemNum = lPack.currentItem.ItemNum;
                } //if
            } //for

            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
