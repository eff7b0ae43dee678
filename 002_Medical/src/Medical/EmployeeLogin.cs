/*
 * Checks an employee's credentials by building a count query from encoded fragments and the
 * escaped userId and password. It runs the query through DBInterface against connectionString and
 * reports whether the count is positive. Callers must set all three fields before calling login.
 */
namespace Medical
{
    using System;
    using System.Data;

    public class EmployeeLogIn
    {
        public string userId;
        public string password;
        public string connectionString;

        public bool login()
        {
            try
            {
                // The five pieces alternate encoded text with escaped input, and string.Concat
                // treats a null element as empty.
                string[] strArray1 = new string[5] { StringDecoder.Decode("UwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAARQBNAFAATABPAFkARQBFAF8ATQBBAFMAVABFAFIAIABXAEgARQBSAEUAIABMAE8ARwBJAE4AXwBOAEEATQBFACAAPQAgACcA"), EscapeSqlLiteral(this.userId), StringDecoder.Decode("JwYsFKPLPzNYXCQFHdXQDEPTBjUDARlYWpGEWCAQAxW5VQEMQrH="), EscapeSqlLiteral(this.password), StringDecoder.Decode("JwA=") };
                string sql = string.Concat(strArray1);
                DBInterface interface1 = new DBInterface();
                System.Data.DataSet set1 = interface1.retriveDatabase(sql, this.connectionString, "");
                if (set1 == null)
                {
                    return false;
                }
                if (set1.Tables[0] == null)
                {
                    return false;
                }
                if (set1.Tables[0].Rows.Count == 0)
                {
                    return false;
                }
                // A DBNull or non-numeric cell makes Convert.ToInt32 throw, and the catch turns
                // that into false.
                int num1 = Convert.ToInt32(set1.Tables[0].Rows[0][0]);
                if (num1 > 0)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                // Any failure, including a connection error, yields false, the same result as a
                // wrong password.
                return false;
            }
        }

        /// <summary>
        /// Doubles every single quote, so O'Brien becomes O''Brien; null stays null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("'", "''");
        }
    }
}
