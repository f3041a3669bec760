// Logging in and opening the drawer for a shift, through Form1's login handler.
using System.Collections.Generic;
using FrontEndV1_4.Helper_Classes;
using Xunit;

namespace FrontEndV1_4.Tests
{
    /// <summary>
    /// Shares the single PosFixture of the "pos" collection with the other test classes, so xUnit
    /// runs these tests one after another against the same Form1 and database.
    /// </summary>
    [Collection("pos")]
    public class LoginTests
    {
        private readonly PosFixture mFx;
        public LoginTests(PosFixture pFx) { mFx = pFx; }

        [Fact]
        public void Login_ValidUser_ReachesTheSalesScreenWithTheirRights()
        {
            Ui.Run(() =>
            {
                // The drawer is saved as open beforehand. With it closed, the login brings up the
                // open-drawer prompt instead, as OpenDrawer_AtLogin expects.
                mFx.SetDrawer(true, 100m);
                mFx.Login("manager", "secret");

                Assert.IsType<SalesForms.xSalesScreenTab>(mFx.Tabs.SelectedTabPage);
                // Employee 1 is 'manager' from SeedRows, in role 1, whose MaxDiscPerc is 50. Role
                // 1 is the only role SeedRows authorizes for every SecurityRights row, which is
                // where Run Reports comes from.
                Assert.Equal(1L, cEmployee.EmployeeId);
                Assert.Equal(50m, cEmployee.MaxDiscPerc);
                Assert.Contains("FrontEnd - General - Run Reports", cEmployee.secRights);
                mFx.Logout();
            });
        }

        [Fact]
        public void Login_WrongPassword_ShowsInvalidLogin()
        {
            Ui.Run(() =>
            {
                var lMessages = new List<string>();
                // Messages shown inside the using block are gathered into lMessages, which the
                // assert below searches for the invalid-login text.
                using (Ui.CloseMessages(lMessages)) mFx.Login("manager", "wrong");

                Assert.Contains("Invalid Login", lMessages);
                // A refused login leaves no current user behind.
                Assert.Null(cEmployee.currentUser);
            });
        }

        [Fact]
        public void Login_MustChangePassword_AsksForANewOneAndSavesIt()
        {
            Ui.Run(() =>
            {
                mFx.SetDrawer(true, 100m);
                // The handler is registered before Login because the prompt comes up during the
                // login call itself.
                Ui.WhenShown<EmpForms.xChangePasswordPrompt>(f =>
                {
                    Ui.Field<DevExpress.XtraEditors.TextEdit>(f, "textPassword").Text = "better";
                    Ui.Field<DevExpress.XtraEditors.TextEdit>(f, "textConfirm").Text = "better";
                    Ui.Click(f, "buttonSave_Click");
                });
                mFx.Login("newbie", "first");

                // Employee 3, 'newbie', is seeded with MustChangePassword true and password
                // 'first'. After the prompt, the flag reads false and the stored password equals
                // the encrypted 'better'.
                Assert.Equal(false, PosFixture.Scalar("SELECT \"MustChangePassword\" FROM \"Employee\" WHERE \"EmployeeId\" = 3"));
                Assert.Equal(cEmployee.EncryptPassword("better"), PosFixture.Scalar("SELECT \"Password\" FROM \"Employee\" WHERE \"EmployeeId\" = 3"));
                mFx.Logout();
            });
        }

        [Fact]
        public void OpenDrawer_AtLogin_RecordsTheOpeningAmount()
        {
            Ui.Run(() =>
            {
                mFx.SetDrawer(false, 0m);
                // The amount prompt's handler is registered inside the open-drawer handler, before
                // Open Drawer is pressed, because that press is what brings the amount prompt up.
                Ui.WhenShown<Prompts.xOpenDrawerPrompt>(f =>
                {
                    Ui.WhenShown<Prompts.xOpenAmount>(a =>
                    {
                        Ui.Field<DevExpress.XtraEditors.TextEdit>(a, "textAmount").Text = "150";
                        Ui.Click(a, "buttonOk_Click");
                    });
                    Ui.Press(f, "Open Drawer");
                });
                mFx.Login("clerk", "clerk1");

                Assert.IsType<SalesForms.xSalesScreenTab>(mFx.Tabs.SelectedTabPage);
                // @p0 binds to PosFixture.Wkst through Scalar's positional arguments, so the row
                // read is this workstation's CompanyLocation.
                Assert.Equal(true, PosFixture.Scalar("SELECT \"DrawerIsOpen\" FROM \"CompanyLocation\" WHERE \"LocationId\" = @p0", PosFixture.Wkst));
                Assert.Equal(150m, PosFixture.Scalar("SELECT \"DrawerOpenAmount\" FROM \"CompanyLocation\" WHERE \"LocationId\" = @p0", PosFixture.Wkst));
                mFx.Logout();
            });
        }
    }
}
