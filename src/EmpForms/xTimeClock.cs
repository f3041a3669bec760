/*
 * A modal time-clock dialog that records clock-in and clock-out entries for an employee picked
 * from a lookup. ShowForm fills the employee list through LoadData, then shows the form; Load
 * binds that list, selects the current employee and begins a checkpoint. CheckLoginStatus keeps
 * the shared timeClock field on the selected employee's open entry and enables exactly one button.
 * Both clock buttons save only that entry, and Close calls RollbackCheckpoint.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IdeaBlade.Persistence;
using FrontEndV1_4.Helper_Classes;
using Model;

namespace FrontEndV1_4.EmpForms
{
    public partial class xTimeClock : DevExpress.XtraEditors.XtraForm
    {
        EntityList<Employee> mEmployee;
        TimeClock timeClock;

        public xTimeClock()
        {
            InitializeComponent();

            this.Text = "TimeClock";

            labelStoreName.Text = cCompany.StoreName;

            mEmployee = new EntityList<Employee>();
        }

        public static void ShowForm()
        {
            xTimeClock form = new xTimeClock();
            form.LoadData();
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// Without the right, the list holds only the current user, so no one else can be selected.
        /// </summary>
        void LoadData()
        {
            // Add all active store Employees to list.
            if (cEmployee.hasRight("FrontEnd - TimeClock - Clock In Other Users"))
                mEmployee.ReplaceRange(cEmployee.getActive_Store());
            else
                mEmployee.Add(cEmployee.currentUser);
        }

        void CheckLoginStatus()
        {
            long? EmployeeId = cConvert.ToInt64Var(lookupEmployee.EditValue);

            // A non-null result is an entry with no check-out, meaning the employee is clocked in
            // and only Clock Out applies.
            timeClock = cTimeClock.getLast_nullCheckOut(EmployeeId);

            buttonClockIn.Enabled = (timeClock == null);
            buttonClockOut.Enabled = (timeClock != null);
        }

        void SaveTimeClock()
        {
            EntityList<IdeaBlade.Persistence.Entity> mEntitys = new EntityList<IdeaBlade.Persistence.Entity>();
            mEntitys.Add(timeClock);

            // After a successful save, a new checkpoint starts, so the rollback in Close does not
            // undo the saved entry.
            SaveResult result = cPersMgr.SaveChanges_base(mEntitys);
            if (result.Ok == true)
                cPersMgr.BeginCheckpoint();
        }

        private void xTimeClock_Load(object sender, EventArgs e)
        {
            mEmployeeBS.DataSource = mEmployee;
            lookupEmployee.EditValue = cEmployee.EmployeeId;

            CheckLoginStatus();
            cPersMgr.BeginCheckpoint();
        }

        private void lookupEmployee_EditValueChanged(object sender, EventArgs e)
        {
            CheckLoginStatus();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            cPersMgr.RollbackCheckpoint();
            this.Close();
        }

        private void buttonClockIn_Click(object sender, EventArgs e)
        {
            try
            {
                long? EmployeeId = cConvert.ToInt64Var(lookupEmployee.EditValue);

                DateTime CheckInDT = DateTime.Now;

                timeClock = TimeClock.Create(Form1.mPersMgr, cCompany.CompanyCode);
                timeClock.EmployeeId = EmployeeId;
                timeClock.CheckIn = CheckInDT;

                SaveTimeClock();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Clock in was not saved: " + ex.Message);
            }

            // Runs whether or not the save worked, refreshing timeClock and both buttons.
            CheckLoginStatus();
        }

        private void buttonClockOut_Click(object sender, EventArgs e)
        {
            try
            {
                DateTime CheckOutDT = DateTime.Now;
                // Clock Out is enabled only while timeClock is non-null, so this is the open entry
                // found by CheckLoginStatus.
                timeClock.CheckOut = CheckOutDT;

                SaveTimeClock();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Clock out was not saved: " + ex.Message);
            }

            CheckLoginStatus();
        }

    }
}
