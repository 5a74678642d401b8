namespace Autodesk.AdvanceSteel.DotNetRoots.DatabaseAccess
{
    /// <summary>
    /// The unit systems of the design tables; the names make the table names
    /// (AISC_MinimumBoltEdgeDistance_Metric, ..._Imperial), tried in this order.
    /// </summary>
    public enum DesignSystemUnits
    {
        Metric,
        Imperial
    }
}
