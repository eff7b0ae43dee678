/*
 * Defines the two ways NewOldCall is opened and the record for an old call, which is read,
 * inserted and revised in OLDCALLSMG through BLQuery. Columns names 22 columns and Values returns
 * the 22 fields in the same order; Add and Update build their placeholders from that list by
 * position, so the two must stay aligned. OLDID is not in the list: Add appends it after the 22
 * values, and Update does not write it.
 */
namespace Medical
{
    using System.Data;

    /// <summary>How NewOldCall is opened: to add an old call or to edit one.</summary>
    public enum oldCallType { newOldCall, editOldCall }

    /// <summary>The old calls (calls made before the program was used), entered by hand in NewOldCall.</summary>
    public class BL_OLDCALLSMG
    {
        public string ConnectionString = "";
        public long OLDID;
        public long CALLNUMBER;
        public string PATIENTNAME = "";
        public string DATEOFSERVICE = "";
        public string PICKUPLOCATION = "";
        public string DESTLOCATION = "";
        public string CALLTYPE = "";
        public string AMOUNTBILLED = "";
        public float BEGININGMILES;
        public float ENDINGMILES;
        public float TOTALMILES;
        public string ENROUT = "";
        public string ONSCENE = "";
        public string LOADING = "";
        public string ATHOSPITAL = "";
        public string INSERVICE = "";
        public string DRIVER = "";
        public string MEDIC = "";
        public string PINSURANCE = "";
        public string SINSURANCE = "";
        public string STAGE = "";
        public string OLDCALLDELETED = "";
        public string OLDCALLDELETEDBY = "";

        /// <summary>
        /// Splitting on commas leaves a leading space on every name but the first; Add reuses the
        /// whole string, and Update trims each name.
        /// </summary>
        private const string Columns = "CALLNUMBER, PATIENTNAME, DATEOFSERVICE, PICKUPLOCATION, DESTLOCATION, CALLTYPE, AMOUNTBILLED, BEGININGMILES, ENDINGMILES, "
            + "TOTALMILES, ENROUT, ONSCENE, LOADING, ATHOSPITAL, INSERVICE, DRIVER, MEDIC, PINSURANCE, SINSURANCE, STAGE, OLDCALLDELETED, OLDCALLDELETEDBY";

        private object[] Values(params object[] more)
        {
            object[] values = { CALLNUMBER, PATIENTNAME, DATEOFSERVICE, PICKUPLOCATION, DESTLOCATION, CALLTYPE, AMOUNTBILLED, BEGININGMILES, ENDINGMILES,
                TOTALMILES, ENROUT, ONSCENE, LOADING, ATHOSPITAL, INSERVICE, DRIVER, MEDIC, PINSURANCE, SINSURANCE, STAGE, OLDCALLDELETED, OLDCALLDELETEDBY };
            object[] all = new object[values.Length + more.Length];
            values.CopyTo(all, 0);
            more.CopyTo(all, values.Length);
            return all;
        }

        public DataSet FetchDataSet(string fieldName, string value)
        {
            // fieldName is joined into the SQL text and must name a column; value goes as @p0.
            return BLQuery.Fetch(ConnectionString, "OLDCALLSMG", "SELECT * FROM OLDCALLSMG WHERE " + fieldName + " = @p0", value);
        }

        public bool Add()
        {
            // With 22 names, places becomes @p0, @p1, … @p21 with a trailing comma, and @p22
            // closes the list for OLDID, which Values(OLDID) puts last.
            string[] names = Columns.Split(',');
            string places = "";
            for (int i = 0; i < names.Length; i++)
                places += "@p" + i + ", ";
            return BLQuery.Run(ConnectionString, "INSERT INTO OLDCALLSMG (" + Columns + ", OLDID) VALUES (" + places + "@p" + names.Length + ")", Values(OLDID));
        }

        public bool Update(string fieldName, string value)
        {
            string[] names = Columns.Split(',');
            string sets = "";
            // Builds CALLNUMBER = @p0, PATIENTNAME = @p1 and so on up to @p21; the WHERE clause
            // takes @p22, the value appended by Values(value).
            for (int i = 0; i < names.Length; i++)
                sets += (i > 0 ? ", " : "") + names[i].Trim() + " = @p" + i;
            return BLQuery.Run(ConnectionString, "UPDATE OLDCALLSMG SET " + sets + " WHERE " + fieldName + " = @p" + names.Length, Values(value));
        }
    }
}
