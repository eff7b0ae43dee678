// Stand-in for the program's own report design DispatchReport (a report layout for the Crystal Reports renderer;
// the design itself is not in the repository): the sections and named objects its callers look up.
using CrystalDecisions.CrystalReports.Engine;

namespace Medical.UI.Reports
{
    /// <summary>The dispatch report, created by CachedDispatchReport.</summary>
    public class DispatchReport : ReportClass
    {
        // Section1 to Section5 come from ReportClass; any object name looked up there is a text object.
    }
}
