/*
 * Carries the class name and object name of an object to open, both fixed once constructed.
 */
namespace Jalnora.Wiki.UI.Common.Editors
{
    public class OpenObjectRequestEventArgs
    {
        public readonly string ObjClass;
        public readonly string ObjName;

        public OpenObjectRequestEventArgs(string objClass, string objName)
        {
            ObjClass = objClass;
            ObjName = objName;
        }
    }
}
