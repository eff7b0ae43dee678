using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AdminSettings;
using Xunit;

namespace Medical.Tests
{
    /// <summary>The admin settings screen, opened from the main window's menu behind the login.</summary>
    public class AdminTests : IDisposable
    {
        private readonly MainForm main;
        private readonly Admin_Master form;

        public AdminTests()
        {
            main = TestSupport.SignIn();
            TestSupport.Field<ToolStripMenuItem>(main, "menuAdminSettings").PerformClick();
            form = main.MdiChildren.OfType<Admin_Master>().Single();
        }

        public void Dispose()
        {
            main.Close();
            main.Dispose();
        }

        private T Control<T>(string name)
        {
            return TestSupport.Field<T>(form, name);
        }

        private void Menu(string button)
        {
            Control<Button>(button).PerformClick();
        }

        private void Click(string button, DialogResult answer = DialogResult.OK)
        {
            TestSupport.AnswerMessageBoxes(() => Control<Button>(button).PerformClick(), answer);
        }

        /// <summary>Selects the grid's row whose column 1 holds the text and returns its index.</summary>
        private int Select(DataGridView grid, string text)
        {
            int row = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[1].Value) == text).Index;
            grid.CurrentCell = grid.Rows[row].Cells[1];
            grid.Rows[row].Selected = true;
            return row;
        }

        /// <summary>Right-clicks the location's row and picks Delete on its context menu, answering the boxes.</summary>
        private int DeleteLocation(string name, DialogResult answer)
        {
            DataGridView grid = Control<DataGridView>("mayb2D7EHs");
            Rectangle cell = grid.GetCellDisplayRectangle(1, Select(grid, name), false);
            TestSupport.Call(form, "OnMouseClickLocation", grid, new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, cell.Y + 2, 0));
            int boxes = TestSupport.AnswerMessageBoxes(() => Control<ContextMenuStrip>("WvH2DhXNh9").Items[0].PerformClick(), answer).Count;
            Control<ContextMenuStrip>("WvH2DhXNh9").Close();
            return boxes;
        }

        [Fact]
        public void AddsALocationAndDeletesItOnlyWhenNoCallUsesIt()
        {
            Menu("btnMenuLocation");
            Control<TextBox>("XKFKIAU79I").Text = "North Clinic";
            Control<TextBox>("dq").Text = "1 Main St";
            Control<CheckBox>("GjRK5nuVwS").Checked = true;
            Click("du");
            Assert.Equal("1 Main St", TestSupport.Sql("SELECT LOCATION_ADDRESS FROM LOCATION WHERE LOCATION_NAME = 'North Clinic'"));
            Assert.Equal("1", TestSupport.Sql("SELECT BILL FROM LOCATION WHERE LOCATION_NAME = 'North Clinic'"));

            TestSupport.Sql("INSERT INTO RUN_REPORT (RUN_ID, ORIGINAL_NAME) VALUES (9001, 'North Clinic')");
            Assert.Equal(1, DeleteLocation("North Clinic", DialogResult.Yes));
            Assert.Equal(1, Convert.ToInt32(TestSupport.Sql("SELECT COUNT(*) FROM LOCATION WHERE LOCATION_NAME = 'North Clinic'")));

            TestSupport.Sql("DELETE FROM RUN_REPORT WHERE RUN_ID = 9001");
            DeleteLocation("North Clinic", DialogResult.Yes);
            Assert.Equal(0, Convert.ToInt32(TestSupport.Sql("SELECT COUNT(*) FROM LOCATION WHERE LOCATION_NAME = 'North Clinic'")));
        }

        [Fact]
        public void RefusesToEditALocationAnotherUserHolds()
        {
            TestSupport.Sql("INSERT INTO LOCATION (LOCATION_ID, LOCATION_NAME, EDITMODE, REVISEDBY) VALUES (9002, 'Held Place', 1, 'someone else')");
            Menu("btnMenuLocation");
            string addText = Control<Button>("du").Text;
            DataGridView grid = Control<DataGridView>("mayb2D7EHs");
            int row = Select(grid, "Held Place");
            Assert.Single(TestSupport.AnswerMessageBoxes(() => TestSupport.Call(form, "OnLocationGridDoubleClick", grid, new DataGridViewCellEventArgs(1, row))));
            Assert.Equal(addText, Control<Button>("du").Text);
            Assert.Equal("someone else", TestSupport.Sql("SELECT REVISEDBY FROM LOCATION WHERE LOCATION_ID = 9002"));
        }

        [Fact]
        public void AddsAnEmployeeWithADrawnSignature()
        {
            Menu("btnMenuEmployee");
            Control<TextBox>("KoWpAuZmuh").Text = "jdoe";
            Control<TextBox>("lxFpBakBZV").Text = "secret";
            Control<TextBox>("CMtt6Vy3HC").Text = "JOHN";
            Control<TextBox>("cz").Text = "DOE";
            TestSupport.InDialog<esSDKSample.frmSDKSample>(() => Control<Button>("ci").PerformClick(), dialog =>
            {
                TestSupport.Call(dialog, "OnPadMouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                TestSupport.Call(dialog, "OnPadMouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, 120, 60, 0));
                TestSupport.Call(dialog, "OnPadMouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 120, 60, 0));
                TestSupport.Field<Button>(dialog, "okButton").PerformClick();
            });
            Assert.NotNull(Control<PictureBox>("oKSp9Rrsey").Image);
            Click("nmup4bMIil");

            Assert.Equal("JOHN", TestSupport.Sql("SELECT FIRST_NAME FROM EMPLOYEE_MASTER WHERE LOGIN_NAME = 'jdoe'"));
            byte[] sign = (byte[])TestSupport.Sql("SELECT EMP_SIGN FROM EMPLOYEE_SIGN WHERE LOGIN_NAME = 'jdoe'");
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, sign.Take(2));
            Assert.Contains(Control<DataGridView>("bm").Rows.Cast<DataGridViewRow>(), r => Convert.ToString(r.Cells[1].Value) == "jdoe");
        }

        [Fact]
        public void EditingAnEmployeeIsStoppedByAnUnreadableGridKey()
        {
            Menu("btnMenuEmployee");
            string addText = Control<Button>("nmup4bMIil").Text;
            DataGridView grid = Control<DataGridView>("bm");
            int row = Select(grid, TestSupport.Login);
            TestSupport.Call(form, "OnEmployeeGridDoubleClick", grid, new DataGridViewCellEventArgs(1, row));
            Assert.Equal(addText, Control<Button>("nmup4bMIil").Text);
            Assert.Equal(0, Convert.ToInt32(TestSupport.Sql("SELECT EDITMODE FROM EMPLOYEE_MASTER WHERE LOGIN_NAME = '" + TestSupport.Login + "'")));
        }

        [Fact]
        public void AddsAnInsuranceCompanyAndDeletesIt()
        {
            Menu("btnMenuInsurance");
            Control<TextBox>("jgCtnwTRWr").Text = "Acme Health";
            Control<TextBox>("NFZtmtXCaN").Text = "2 Side St";
            Click("GTRX0CKlnC");
            Assert.Equal("2 Side St", TestSupport.Sql("SELECT CO_ADDRESS FROM INSURANCE_COMPANY WHERE CO_NAME = 'Acme Health'"));

            Select(Control<DataGridView>("FsMtYdMBrl"), "Acme Health");
            Click("btnInsuDelete", DialogResult.Yes);
            Assert.Equal(0, Convert.ToInt32(TestSupport.Sql("SELECT COUNT(*) FROM INSURANCE_COMPANY WHERE CO_NAME = 'Acme Health'")));
        }

        [Fact]
        public void AddsAUnitDetailAndAServiceRecord()
        {
            TestSupport.Sql("INSERT INTO UNIT_DETAILS (UNIT_CODE, UNIT_NAME) VALUES ('U7', 'Unit Seven')");
            Menu("btnMenuMaintenance");
            Control<ComboBox>("cbo_Name").SelectedItem = "Unit Seven";
            Control<TextBox>("mt_CompanyName").Text = "Fix It";
            Control<TextBox>("mt_invcNo").Text = "INV-1";
            Control<TextBox>("mt_Amount").Text = "120";
            Control<TextBox>("mt_mileage").Text = "5000";
            Click("btn_MaintenanceSave");
            Assert.Equal("U7", TestSupport.Sql("SELECT UNIT_CODE FROM UNIT_REPAIR WHERE INVOICE_NO = 'INV-1'"));

            Control<TabControl>("togleSearch").SelectedIndex = 2;
            Control<ComboBox>("tabSearchValue").SelectedItem = "Unit Seven";
            Control<TextBox>("mc_CompanyName").Text = "Fix It";
            Control<TextBox>("mc_invcNumber").Text = "INV-2";
            Control<TextBox>("mc_amount").Text = "80";
            Control<TextBox>("mc_smile").Text = "5100";
            Control<TextBox>("mc_nxtSmile").Text = "8100";
            Click("btn_clclctnSave");
            Assert.Equal("8100", TestSupport.Sql("SELECT NEXTSERVICE_MILEAGE FROM UNIT_MAINTANANCE WHERE INVOICE_NO = 'INV-2'"));
        }
    }
}
