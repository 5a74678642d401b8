namespace Autodesk.AdvanceSteel.Modeler
{
    /// <summary>
    /// The result of a modeler operation.
    /// </summary>
    public enum ErrorCode
    {
        kOk
    }
}
