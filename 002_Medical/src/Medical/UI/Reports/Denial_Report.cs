// Stand-in for the program's own report design Denial_Report (a report layout for the Crystal Reports renderer;
// the design itself is not in the repository): the sections and named objects its callers look up.
using CrystalDecisions.CrystalReports.Engine;

namespace Medical.UI.Reports
{
    /// <summary>The denial report, created by CachedDenial_Report.</summary>
    public class Denial_Report : ReportClass
    {
        // Section1 to Section5 come from ReportClass; any object name looked up there is a text object.
    }
}
