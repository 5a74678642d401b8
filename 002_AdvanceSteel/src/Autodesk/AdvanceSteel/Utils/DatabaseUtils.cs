/*
 * Declares an empty public class with no members in Utils.
 */
#pragma warning disable 1591 // Missing XML comment for publicly visible type or member
namespace Autodesk.AdvanceSteel.Utils
{
    public class DatabaseUtils
    {
    }
}
