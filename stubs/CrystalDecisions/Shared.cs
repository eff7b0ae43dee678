// Stand-in for the Crystal Reports shared types (a renderer's common types), called members only:
// the program names them (a parameter type and a typeof) but uses none of their members.
namespace CrystalDecisions.Shared
{
    /// <summary>The request a cached report is asked a cache key for.</summary>
    public class RequestContext
    {
    }

    /// <summary>Named only in the cached-report wrappers' ToolboxBitmap attribute.</summary>
    public class ExportOptions
    {
    }
}
