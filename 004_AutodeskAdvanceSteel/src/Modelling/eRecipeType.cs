namespace Autodesk.AdvanceSteel.Modelling
{
    /// <summary>
    /// How a body recipe makes its body.
    /// </summary>
    public enum eRecipeType
    {
        kExtrusion
    }
}
