namespace pZBUq8653uaDrbl05F
{
    using System.Data;
    using Medical;

    /// <summary>The patient list of the pickers (NewOldCall, DispatchLogSheet, DenialFilter): column 0 = id, then the name and the date of birth shown.</summary>
    public class kpZlUpUadiX0Ks0xom
    {
        public string adg = "";

        public DataSet yKCZRbe1J()
        {
            return new BL_PATIENT_MASTER { ConnectionString = adg }.FetchDataSet();
        }
    }
}
