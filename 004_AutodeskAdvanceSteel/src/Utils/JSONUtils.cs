/*
 * Declares a public class that holds no state and has only an empty constructor.
 */
namespace Autodesk.AdvanceSteel.Utils
{
    public class JSONUtils
    {
        public JSONUtils() { }
    }
}
