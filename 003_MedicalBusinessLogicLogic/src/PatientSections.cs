namespace MedicalBusinessLogic.Logic
{
    /// <summary>The sections of one patient's record that <see cref="patientInfo"/> creates with itself.</summary>
    public class PatientPersonalInfo { }
    public class PatientPickupInfo { }
    public class PatientRegularPickupInfo { }
    public class PatientMedicalHistory { }
    public class PatientMedicareInfo { }
    public class PatientFacilityInfo { }
    public class PatientPhysicianInfo { }
}
