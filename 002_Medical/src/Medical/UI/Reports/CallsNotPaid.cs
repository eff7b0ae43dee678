// Stand-in for the program's own report design CallsNotPaid (a report layout for the Crystal Reports renderer;
// the design itself is not in the repository): the sections and named objects its callers look up.
using CrystalDecisions.CrystalReports.Engine;

namespace Medical.UI.Reports
{
    /// <summary>The dispatch log sheet shown by ReportViewer.DispatchLogSheetReport (ReportViewer.2.cs).</summary>
    public class CallsNotPaid : ReportClass
    {
        public CallsNotPaid()
        {
            // The one field object ReportViewer.2.cs looks up (to colour it), named by the same hidden
            // string it uses; every other name looked up there is a text object.
            Section1.Add(new FieldObject(decrypt.l("QwBPAE0AUABBAE4AWQBBAEQARABSAEUAUwBTADEA")));
        }
    }
}
