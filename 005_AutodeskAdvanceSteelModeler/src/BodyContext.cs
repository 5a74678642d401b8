/*
 * Names the body variant that arc and length queries take.
 */
namespace Autodesk.AdvanceSteel.Modeler
{
    public class BodyContext
    {
        public enum eBodyContext
        {
            kNormal,
            kExactDetailing
        }
    }
}
