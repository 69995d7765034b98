/*
 * Generic base that keeps the object a form element is bound to, settable after construction, and
 * exposes it untyped through Data for IBindable.
 */
#region Using Directives
#endregion

namespace CaldaTro.Common.Parts.Form.DOM
{
    public abstract class BindableElement<T> : FormElement, IBindable
    {
        private T dataSource;

        internal BindableElement(T data, string propObj) : base(propObj)
        {
            dataSource = data;
        }

        public T DataSource
        {
            get { return dataSource; }
            set { dataSource = value; }
        }

        public object Data
        {
            get { return this.DataSource; }
        }
    }
}
