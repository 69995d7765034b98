/*
 * Base for action form elements; Do does nothing unless a subclass overrides it.
 */
namespace CaldaTro.Common.Parts.Form.DOM
{
    public abstract class ActionElement : FormElement
    {
        internal ActionElement(string propObj) : base(propObj)
        {
        }

        public virtual void Do()
        {
        }
    }
}
