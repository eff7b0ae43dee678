/*
 * Supplies dashboard figures, counts as integers and lists as DataSets; each method returns a
 * constant, zero for counts and null for DataSets, and reads no shared state, so calls can happen
 * in any order.
 */
using System.Data;
using System.Data.SqlClient;

namespace Medical
{
    public class DashBoardUtil
    {
        public int todaysNewPatients()
        {
            int nCount = 0;

            return nCount;
        }

        private int yearToDateNewPatients()
        {
            int nCount = 0;

            return nCount;
        }

        private int otherPatientsCount()
        {
            return 0;
        }

        private DataSet todaysPatientList()
        { 
            return null;
        }

        private DataSet allClaims()
        {
            return null;
        }

        /// <summary>
        /// Callers get null here and must check it before reading any table.
        /// </summary>
        public DataSet cmsAlersList()
        {
            return null;
        }

        public DataSet temporarySavedReport()
        {
            return null;
        }

        /// <summary>
        /// Returns zero on every call.
        /// </summary>
        public int cmsAlertsCount()
        {
            int nCount = 0;

            return nCount;
        }
    }
}
