/*
 * Copies one company record, chosen by name, from a source database to a destination database,
 * either by inserting it or by overwriting the row matched by that name. Each public method builds
 * two BL_COMPANYINFO objects, one per connection string: the source one runs the lookup and the
 * destination one receives the copied values and does the write. Only the first returned row is
 * used, most text columns go through the same Replace step, and the image column has its own
 * fallback. The class keeps no state between calls, and every failure, thrown or reported, comes
 * back as false.
 */
using System;
using System.Data;

namespace Medical
{
    /// <summary>
    /// Holds no fields, so AddCompany and UpdateCompany can be called in any order and on any
    /// instance without affecting each other.
    /// </summary>
    public class Company
    {
        public Company()
        {
        }

        #region public functions
        /// <summary>
        /// Returns true only when the source lookup yields at least one row and the destination Add
        /// reports success; a null data set, zero rows, a failed Add or any exception all give
        /// false, and only exceptions are logged.
        /// </summary>
        public bool AddCompany(string Source, string Destination, string CompanyName)
        {
            try
            {
                // The destination object is only filled with values and written through; it never
                // reads from its own connection in this method.
                BL_COMPANYINFO objCompanyDest = new BL_COMPANYINFO();
                objCompanyDest.ConnectionString = Destination;

                // The source object is used only for FetchDataSet, keyed by the encoded column
                // name and the CompanyName argument.
                BL_COMPANYINFO objCompany = new BL_COMPANYINFO();
                objCompany.ConnectionString = Source;

                // FetchDataSet runs here and again on the next line, so the source is queried
                // twice; this first result only serves the null check, and the second one is the
                // one read.
                if (objCompany.FetchDataSet(StringDecoder.Decode("QwBPAE0AUABBAE4AWQBOAEEATQBFAA=="), CompanyName) != null)
                {
                    // Indexing Tables[0] throws if the returned set has no tables, and that
                    // exception lands in the outer catch, so it is logged and gives false.
                    DataTable dt = objCompany.FetchDataSet(StringDecoder.Decode("QwBPAE0AUABBAE4AWQBOAEEATQBFAA=="), CompanyName).Tables[0]; ;
                    // When several rows share the name, only Rows[0] is copied and the rest are
                    // ignored; with zero rows nothing is written.
                    if (dt.Rows.Count > 0)
                    {
                        // The same encoded key that drives the lookup names the column read here,
                        // and unlike every other text field this value skips the Replace step. A
                        // database null in any of these columns becomes an empty string through
                        // ToString, while a column missing from the table throws and ends the
                        // method through the outer catch.
                        objCompanyDest.COMPANYNAME = dt.Rows[0][StringDecoder.Decode("QwBPAE0AUABBAE4AWQBOAEEATQBFAA==")].ToString();
                        // Every field from here through COLOR runs through the same Replace with
                        // the same two encoded arguments, so a change to that step has to be made
                        // on each line, and in UpdateCompany as well.
                        objCompanyDest.ADDRESS = dt.Rows[0][StringDecoder.Decode("QQBEAEQAUgBFAFMAUwA=")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.CITY = dt.Rows[0][StringDecoder.Decode("QwBpAHQAeQA=")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.PHONE = dt.Rows[0][StringDecoder.Decode("UABIAE8ATgBFAA==")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.STATE = dt.Rows[0][StringDecoder.Decode("UwBUAEEAVABFAA==")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.ZIPCODE = dt.Rows[0][StringDecoder.Decode("WgBJAFAAQwBPAEQARQA=")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        // FAX, TAX_ID, NPI_NO and COLOR take their column names from Config
                        // constants rather than encoded literals, so renaming those columns means
                        // changing Config, not this file.
                        objCompanyDest.FAX = dt.Rows[0][Config.FAX].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.CERTI_NO = dt.Rows[0][StringDecoder.Decode("QwBFAFIAVABJAF8ATgBPAA==")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.CITY_1 = dt.Rows[0][StringDecoder.Decode("QwBJAFQAWQBfADEA")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.LICENSENO_1 = dt.Rows[0][StringDecoder.Decode("TABJAEMARQBOAFMARQBOAE8AXwAxAA==")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.LICEXPDATE_1 = dt.Rows[0][StringDecoder.Decode("TABJAEMARQBYAFAARABBAFQARQBfADEA")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.CITY_2 = dt.Rows[0][StringDecoder.Decode("QwBJAFQAWQBfADIA")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.LICENSENO_2 = dt.Rows[0][StringDecoder.Decode("TABJAEMARQBOAFMARQBOAE8AXwAyAA==")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.LICEXPDATE_2 = dt.Rows[0][StringDecoder.Decode("TABJAEMARQBYAFAARABBAFQARQBfADIA")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.CITY_3 = dt.Rows[0][StringDecoder.Decode("QwBJAFQAWQBfADMA")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.LICENSENO_3 = dt.Rows[0][StringDecoder.Decode("TABJAEMARQBOAFMARQBOAE8AXwAzAA==")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.LICEXPDATE_3 = dt.Rows[0][StringDecoder.Decode("TABJAEMARQBYAFAARABBAFQARQBfADMA")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.CITY_4 = dt.Rows[0][StringDecoder.Decode("QwBJAFQAWQBfADQA")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.LICENSENO_4 = dt.Rows[0][StringDecoder.Decode("TABJAEMARQBOAFMARQBOAE8AXwA0AA==")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.LICEXPDATE_4 = dt.Rows[0][StringDecoder.Decode("TABJAEMARQBYAFAARABBAFQARQBfADQA")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.CITY_5 = dt.Rows[0][StringDecoder.Decode("QwBJAFQAWQBfADUA")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.LICENSENO_5 = dt.Rows[0][StringDecoder.Decode("TABJAEMARQBOAFMARQBOAE8AXwA1AA==")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.LICEXPDATE_5 = dt.Rows[0][StringDecoder.Decode("TABJAEMARQBYAFAARABBAFQARQBfADUA")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.TAX_ID = dt.Rows[0][Config.TAX_ID].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.MEDICARE_PROVIDER_NO = dt.Rows[0][StringDecoder.Decode("TQBFAEQASQBDAEEAUgBFAF8AUABSAE8AVgBJAEQARQBSAF8ATgBPAA==")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.MEDICAID_PROVIDER_NO = dt.Rows[0][StringDecoder.Decode("TQBFAEQASQBDAEEASQBEAF8AUABSAE8AVgBJAEQARQBSAF8ATgBPAA==")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.PRIMARY_TAXONOMY_NO = dt.Rows[0][StringDecoder.Decode("UABSAEkATQBBAFIAWQBfAFQAQQBYAE8ATgBPAE0AWQBfAE4ATwA=")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.TPI_NO = dt.Rows[0][StringDecoder.Decode("VABQAEkAXwBOAE8A")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.MTI_NO = dt.Rows[0][StringDecoder.Decode("TQBUAEkAXwBOAE8A")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.NPI_NO = dt.Rows[0][Config.NPI_NO].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.COLOR = dt.Rows[0][Config.COLOR].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        // The three-byte zero buffer is the value stored only when reading the
                        // image column throws; emptyBuffer and buffer are the same array.
                        byte[] emptyBuffer;
                        byte[] buffer = new byte[3] { 0, 0, 0 };
                        emptyBuffer = buffer;
                        // This inner try keeps image problems local: a missing image column or a
                        // value that is not a byte array lands in the catch below instead of
                        // aborting the copy.
                        try
                        {
                            // A DataRow returns DBNull rather than null for a database null, and
                            // Convert.ToString turns DBNull into an empty string, so the second
                            // test is the one that skips a null image. In that case COMPANYIMAGE
                            // is not assigned at all and keeps whatever default BL_COMPANYINFO
                            // gives it.
                            if (dt.Rows[0][StringDecoder.Decode("QwBPAE0AUABBAE4AWQBJAE0AQQBHAEUA")] != null && Convert.ToString(dt.Rows[0][StringDecoder.Decode("QwBPAE0AUABBAE4AWQBJAE0AQQBHAEUA")]) != "")
                            {
                                // The cast throws InvalidCastException when the column holds
                                // anything other than a byte array, which sends control to the
                                // fallback below.
                                objCompanyDest.COMPANYIMAGE = (byte[])dt.Rows[0][StringDecoder.Decode("QwBPAE0AUABBAE4AWQBJAE0AQQBHAEUA")];
                            }
                        }
                        catch
                        {
                            // Reached only on an exception in the image block; a skipped null
                            // image does not come here.
                            objCompanyDest.COMPANYIMAGE = emptyBuffer;
                        }
                        // The insert goes through the destination connection, and its boolean
                        // result is passed straight back to the caller.
                        if (objCompanyDest.Add())
                        { return true; }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    { return false; }
                }
                else
                { return false; }
            }
            catch (Exception ex)
            {
                // AddCompany passes empty strings for the second and third logging arguments,
                // whereas UpdateCompany passes an encoded value as its third, so log entries from
                // the two methods can be told apart by that argument.
                ErrorLogger.addNewLogEntry(StringDecoder.Decode("TQBlAGQAaQBjAGEAbAA="), "", "", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Repeats AddCompany's lookup, copy and image fallback step for step; it differs only in
        /// writing through Update, keyed by the same column and name, and in what it logs.
        /// </summary>
        public bool UpdateCompany(string Source, string Destination, string CompanyName)
        {
            try
            {
                // The destination object carries the copied values into the Update call, which
                // also receives the match key and CompanyName.
                BL_COMPANYINFO objCompanyDest = new BL_COMPANYINFO();
                objCompanyDest.ConnectionString = Destination;

                BL_COMPANYINFO objCompany = new BL_COMPANYINFO();
                objCompany.ConnectionString = Source;

                // The source is queried twice here as in AddCompany; the null check uses this
                // first result and the copy reads the second.
                if (objCompany.FetchDataSet(StringDecoder.Decode("QwBPAE0AUABBAE4AWQBOAEEATQBFAA=="), CompanyName) != null)
                {
                    DataTable dt = objCompany.FetchDataSet(StringDecoder.Decode("QwBPAE0AUABBAE4AWQBOAEEATQBFAA=="), CompanyName).Tables[0]; ;
                    // Zero matching rows returns false without touching the destination, and with
                    // several matches only the first is copied.
                    if (dt.Rows.Count > 0)
                    {
                        // This field is copied without the Replace step that every following text
                        // field goes through, mirroring AddCompany.
                        objCompanyDest.COMPANYNAME = dt.Rows[0][StringDecoder.Decode("QwBPAE0AUABBAE4AWQBOAEEATQBFAA==")].ToString();
                        objCompanyDest.ADDRESS = dt.Rows[0][StringDecoder.Decode("QQBEAEQAUgBFAFMAUwA=")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.CITY = dt.Rows[0][StringDecoder.Decode("QwBpAHQAeQA=")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.PHONE = dt.Rows[0][StringDecoder.Decode("UABIAE8ATgBFAA==")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.STATE = dt.Rows[0][StringDecoder.Decode("UwBUAEEAVABFAA==")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.ZIPCODE = dt.Rows[0][StringDecoder.Decode("WgBJAFAAQwBPAEQARQA=")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        // Config supplies these column names here too, so both methods stay tied
                        // to the same Config constants.
                        objCompanyDest.FAX = dt.Rows[0][Config.FAX].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.CERTI_NO = dt.Rows[0][StringDecoder.Decode("QwBFAFIAVABJAF8ATgBPAA==")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.CITY_1 = dt.Rows[0][StringDecoder.Decode("QwBJAFQAWQBfADEA")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.LICENSENO_1 = dt.Rows[0][StringDecoder.Decode("TABJAEMARQBOAFMARQBOAE8AXwAxAA==")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.LICEXPDATE_1 = dt.Rows[0][StringDecoder.Decode("TABJAEMARQBYAFAARABBAFQARQBfADEA")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.CITY_2 = dt.Rows[0][StringDecoder.Decode("QwBJAFQAWQBfADIA")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.LICENSENO_2 = dt.Rows[0][StringDecoder.Decode("TABJAEMARQBOAFMARQBOAE8AXwAyAA==")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.LICEXPDATE_2 = dt.Rows[0][StringDecoder.Decode("TABJAEMARQBYAFAARABBAFQARQBfADIA")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.CITY_3 = dt.Rows[0][StringDecoder.Decode("QwBJAFQAWQBfADMA")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.LICENSENO_3 = dt.Rows[0][StringDecoder.Decode("TABJAEMARQBOAFMARQBOAE8AXwAzAA==")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.LICEXPDATE_3 = dt.Rows[0][StringDecoder.Decode("TABJAEMARQBYAFAARABBAFQARQBfADMA")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.CITY_4 = dt.Rows[0][StringDecoder.Decode("QwBJAFQAWQBfADQA")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.LICENSENO_4 = dt.Rows[0][StringDecoder.Decode("TABJAEMARQBOAFMARQBOAE8AXwA0AA==")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.LICEXPDATE_4 = dt.Rows[0][StringDecoder.Decode("TABJAEMARQBYAFAARABBAFQARQBfADQA")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.CITY_5 = dt.Rows[0][StringDecoder.Decode("QwBJAFQAWQBfADUA")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.LICENSENO_5 = dt.Rows[0][StringDecoder.Decode("TABJAEMARQBOAFMARQBOAE8AXwA1AA==")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.LICEXPDATE_5 = dt.Rows[0][StringDecoder.Decode("TABJAEMARQBYAFAARABBAFQARQBfADUA")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.TAX_ID = dt.Rows[0][Config.TAX_ID].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.MEDICARE_PROVIDER_NO = dt.Rows[0][StringDecoder.Decode("TQBFAEQASQBDAEEAUgBFAF8AUABSAE8AVgBJAEQARQBSAF8ATgBPAA==")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.MEDICAID_PROVIDER_NO = dt.Rows[0][StringDecoder.Decode("TQBFAEQASQBDAEEASQBEAF8AUABSAE8AVgBJAEQARQBSAF8ATgBPAA==")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.PRIMARY_TAXONOMY_NO = dt.Rows[0][StringDecoder.Decode("UABSAEkATQBBAFIAWQBfAFQAQQBYAE8ATgBPAE0AWQBfAE4ATwA=")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.TPI_NO = dt.Rows[0][StringDecoder.Decode("VABQAEkAXwBOAE8A")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.MTI_NO = dt.Rows[0][StringDecoder.Decode("TQBUAEkAXwBOAE8A")].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.NPI_NO = dt.Rows[0][Config.NPI_NO].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        objCompanyDest.COLOR = dt.Rows[0][Config.COLOR].ToString().Replace(StringDecoder.Decode("JwA="), StringDecoder.Decode("JwAnAA=="));
                        // The same three-byte zero fallback as in AddCompany, used only when the
                        // image read throws.
                        byte[] emptyBuffer;
                        byte[] buffer = new byte[3] { 0, 0, 0 };
                        emptyBuffer = buffer;
                        try
                        {
                            // A DBNull or empty image leaves COMPANYIMAGE unassigned, so what
                            // Update then writes for the image depends on BL_COMPANYINFO's
                            // default.
                            if (dt.Rows[0][StringDecoder.Decode("QwBPAE0AUABBAE4AWQBJAE0AQQBHAEUA")] != null && Convert.ToString(dt.Rows[0][StringDecoder.Decode("QwBPAE0AUABBAE4AWQBJAE0AQQBHAEUA")]) != "")
                            {
                                objCompanyDest.COMPANYIMAGE = (byte[])dt.Rows[0][StringDecoder.Decode("QwBPAE0AUABBAE4AWQBJAE0AQQBHAEUA")];
                            }
                        }
                        catch
                        {
                            // Any exception while reading or casting the image column lands here,
                            // and the update still goes ahead with the three zero bytes.
                            objCompanyDest.COMPANYIMAGE = emptyBuffer;
                        }
                        // The destination row is matched with the same encoded key column and
                        // CompanyName that selected the source row, so the name in both databases
                        // has to agree for the update to hit anything; false from Update is passed
                        // back unchanged.
                        if (objCompanyDest.Update(StringDecoder.Decode("QwBPAE0AUABBAE4AWQBOAEEATQBFAA=="), CompanyName))
                        { return true; }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    { return false; }
                }
                else
                { return false; }
            }
            catch (Exception ex)
            {
                // Logs only the exception message, then falls through to false, so callers cannot
                // tell an exception apart from a missing row or a failed Update.
                ErrorLogger.addNewLogEntry(StringDecoder.Decode("TQBlAGQAaQBjAGEAbAA="), "", StringDecoder.Decode("VQBwAGQAYQB0AGUAQwBvAG0AcABhAG4AeQA="), ex.Message);
                return false;
            }
        }
        #endregion

    }
}
