namespace Medical
{
    using System;

    /// <summary>New record ids: digits of the clock to the millisecond, never the same twice in one run.</summary>
    public static class GenerateID
    {
        private static long last;
        private static readonly object gate = new object();

        private static string Next()
        {
            lock (gate)
            {
                last = Math.Max(last + 1, Convert.ToInt64(DateTime.Now.ToString("yyMMddHHmmssfff")));
                return last.ToString();
            }
        }

        public static string GenerateAddressID() { return Next(); }
        public static string GeneratePatientID() { return Next(); }
        public static string GenerateInsuranceID() { return Next(); }
        public static string GenerateOldCallID() { return Next(); }
    }
}
