namespace Medical
{
    using System;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>The record edit lock (a record's EDITMODE and REVISEDBY columns in its own table) and small form helpers.</summary>
    public class General
    {
        /// <summary>The lock of one record: its EDITMODE (1 = taken) and REVISEDBY (who took it).</summary>
        public DataSet GetEditModeValue(string connectionString, string tableName, string keyField, string keyValue)
        {
            return BLQuery.Fetch(connectionString, tableName, "SELECT " + EMPLOYEE_Constants.EDITMODE + ", " + EMPLOYEE_Constants.REVISEDBY
                + " FROM " + tableName + " WHERE " + keyField + " = @p0", keyValue);
        }

        /// <summary>Takes the lock of one record for the user.</summary>
        public void UpdateEditModeOne(string connectionString, string tableName, string keyField, string keyValue, string userCode)
        {
            BLQuery.Run(connectionString, "UPDATE " + tableName + " SET " + EMPLOYEE_Constants.EDITMODE + " = 1, " + EMPLOYEE_Constants.REVISEDBY
                + " = @p0 WHERE " + keyField + " = @p1", userCode, keyValue);
        }

        /// <summary>Releases the locks of the records where field = value (one record by its key, or all those a user holds).</summary>
        public void UpdateEditModeZero(string connectionString, string tableName, string field, string value)
        {
            BLQuery.Run(connectionString, "UPDATE " + tableName + " SET " + EMPLOYEE_Constants.EDITMODE + " = 0 WHERE " + field + " = @p0", value);
        }

        /// <summary>Empties the text boxes and combo boxes inside a container.</summary>
        public void clearValues(Control container)
        {
            foreach (Control control in container.Controls)
            {
                if (control is TextBoxBase || control is ComboBox)
                    control.Text = "";
                if (control is ComboBox)
                    ((ComboBox)control).SelectedIndex = -1;
                clearValues(control);
            }
        }

        /// <summary>Age in whole years on today's date.</summary>
        public static int getAgeStatic(DateTime dateOfBirth)
        {
            DateTime today = DateTime.Today;
            int age = today.Year - dateOfBirth.Year;
            if (dateOfBirth.Date > today.AddYears(-age))
                age--;
            return age;
        }
    }
}
