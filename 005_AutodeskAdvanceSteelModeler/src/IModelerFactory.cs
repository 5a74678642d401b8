/*
 * Hands out new IModeler instances so callers never name the implementing type.
 */
namespace Autodesk.AdvanceSteel.Modeler
{
    public interface IModelerFactory
    {
        IModeler newModeler();
    }
}
