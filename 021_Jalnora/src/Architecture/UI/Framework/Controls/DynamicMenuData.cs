/*
 * Carries one context object, which can be replaced after construction, to
 * IDynamicMenuUpdater.UpdateDynamicMenu along with the menu to fill.
 */
namespace Jalnora.Architecture.UI.Framework.Controls
{
    public class DynamicMenuData
    {
        private object m_Context;

        /// <summary>
        /// Chains to the other constructor, so Context starts as null.
        /// </summary>
        public DynamicMenuData()
	        :this(null)
        {           
        }

        public DynamicMenuData(object context)
        {
            m_Context = context;
        }

		public object Context
        {
			get
			{
				return m_Context;
			} 
            set
            {
                m_Context = value;
            }
        }
    }
}
