/*
 * Holds a record as public fields: mostly strings, two byte arrays and an isNew flag; the class
 * has no logic of its own.
 */
using System;

namespace Medical
{
    public class NewCMSPackage
    {
        public string PATIENTID;
        public string PAIENTNAME;
        public string ISISNOT;
        public string BEDCONF;
        public string OTHER ;
        public string CONDITION ;
        public byte[] PHYSICIANSIGN;
        public byte[] NURSESIGN;
        public string PHYSCIANDATE;
        public string NURSEDATE;
        public string SSN;
        public string TRIPDATE;
        public string DESTINATION;
        public string PHYLICNO;
        public string NURSELICNO;
        /// <summary>
        /// Starts false on every instance because neither constructor changes it.
        /// </summary>
        public Boolean isNew = false;

        public NewCMSPackage()
		{
		}

        static NewCMSPackage()
		{
		}
	}
}
