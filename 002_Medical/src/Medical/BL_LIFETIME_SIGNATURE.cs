namespace Medical
{
    /// <summary>One lifetime-signature form of a patient; DL_LIFETIME_SIGNATURE writes it to the table.</summary>
    public class BL_LIFETIME_SIGNATURE
    {
        public long SIGNFORM_ID;
        public long PATIENT_ID;
        public string FORM_ATTACH;
        public string CREATION_DATE;
        public string fileName;
    }
}
