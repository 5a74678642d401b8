namespace Autodesk.AdvanceSteel.DotNetRoots.DatabaseAccess
{
    /// <summary>
    /// A material's run name and strengths, as the material cache keeps them.
    /// </summary>
    public struct MaterialData
    {
        public string runName;
        public double Fy;
        public double Fu;
        public double E;
    }
}
