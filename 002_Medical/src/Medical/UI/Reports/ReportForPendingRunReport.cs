// Stand-in for the program's own report design ReportForPendingRunReport (a report layout for the Crystal Reports renderer;
// the design itself is not in the repository): the sections and named objects its callers look up.
using CrystalDecisions.CrystalReports.Engine;

namespace Medical.UI.Reports
{
    /// <summary>The run report printed by ReportViewer (ReportViewer.cs).</summary>
    public class ReportForPendingRunReport : ReportClass
    {
        public ReportForPendingRunReport()
        {
            // The one field object ReportViewer.cs looks up (to colour it), named by the same hidden
            // string it uses; every other name looked up there is a text object.
            Section1.Add(new FieldObject(enc.decode("QwBPAE0AUABBAE4AWQBBAEQARABSAEUAUwBTADEA")));
        }
    }
}
