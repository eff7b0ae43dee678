using System;
using System.Linq;
using System.Windows.Forms;
using AdminSettings;
using Xunit;

namespace Medical.Tests
{
    public class PatientDataProbe
    {
        [Fact]
        public void Probe()
        {
            EventHandler<System.Runtime.ExceptionServices.FirstChanceExceptionEventArgs> h = (s, e) => Console.WriteLine("FCE: " + e.Exception.GetType().Name + ": " + e.Exception.Message);
            MainForm main = TestSupport.SignIn();
            TestSupport.Field<ToolStripMenuItem>(main, "menuAdminSettings").PerformClick();
            Admin_Master form = main.MdiChildren.OfType<Admin_Master>().Single();
            using (var c = new System.Data.SqlClient.SqlConnection(TestDatabase.ConnectionString)) { c.Open(); new System.Data.SqlClient.SqlCommand("INSERT INTO UNIT_DETAILS VALUES ('U1','Unit One'); INSERT INTO UNIT_REPAIR (UNIT_CODE, INVOICE_NO, DATE, AMOUNT, DISCRIPTION, COMPANYNAME, MILEAGE) VALUES ('U1','I1','01/02/2024','5','d','co','7'); INSERT INTO UNIT_MAINTANANCE (UNIT_CODE, INVOICE_NO, SERVICEDATE, AMOUNT, DISCRIPTION, SERVICE_MILEAGE, NEXTSERVICE_MILEAGE, COMPANYNAME) VALUES ('U1','I2','01/02/2024','5','d','7','9','co')", c).ExecuteNonQuery(); }
            TestSupport.Field<Button>(form, "btnMenuMaintenance").PerformClick();
            AppDomain.CurrentDomain.FirstChanceException += h;
            Console.WriteLine("--tab1");
            TestSupport.Field<TabControl>(form, "togleSearch").SelectedIndex = 1;
            var g = TestSupport.Field<DataGridView>(form, "dgv_unitDetail");
            Console.WriteLine("cols: " + string.Join(",", g.Columns.Cast<DataGridViewColumn>().Select(x => x.Name)) + " rows " + g.Rows.Count);
            if (g.Rows.Count > 0) { g.CurrentCell = g.Rows[0].Cells[0]; g.Rows[0].Selected = true; TestSupport.AnswerMessageBoxes(() => TestSupport.Call(form, "OnUnitDetailGridDoubleClick", g, new DataGridViewCellEventArgs(0, 0))); }
            Console.WriteLine("--tab2");
            TestSupport.Field<TabControl>(form, "togleSearch").SelectedIndex = 2;
            g = TestSupport.Field<DataGridView>(form, "dgv_Search");
            Console.WriteLine("cols: " + string.Join(",", g.Columns.Cast<DataGridViewColumn>().Select(x => x.Name)) + " rows " + g.Rows.Count);
            if (g.Rows.Count > 0) { g.CurrentCell = g.Rows[0].Cells[0]; g.Rows[0].Selected = true; TestSupport.Call(form, "ShowSelectedMaintenance"); }
            AppDomain.CurrentDomain.FirstChanceException -= h;
            main.Close();
        }
    }
}
