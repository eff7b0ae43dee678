/*
 * Groups seven patient record sections into one object, and gives each section its own new
 * instance whenever a patientInfo is constructed.
 */
namespace MedicalBusinessLogic.Logic
{
    public class patientInfo
    {
        /// <summary>
        /// These fields are public and writable, so any caller can replace a section, including
        /// with null, after construction.
        /// </summary>
        public PatientPersonalInfo personalInfo = new PatientPersonalInfo();
        public PatientPickupInfo pickupInfo = new PatientPickupInfo();
        public PatientRegularPickupInfo regularPickupInfo = new PatientRegularPickupInfo();
        public PatientMedicalHistory medicalHistory = new PatientMedicalHistory();
        public PatientMedicareInfo medicareInfo = new PatientMedicareInfo();
        public PatientFacilityInfo facilityInfo = new PatientFacilityInfo();
        public PatientPhysicianInfo physicianInfo = new PatientPhysicianInfo();
    }
}
