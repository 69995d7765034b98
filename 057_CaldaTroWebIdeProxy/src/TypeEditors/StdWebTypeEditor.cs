/*
 * Names a web-side editor component and reports no editor style and no extra properties.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties.Attributes;
using Jalnora.Common.Properties;

namespace CaldaTro.WebIdeProxy.TypeEditors
{
	public class StdWebTypeEditor : IWebTypeEditor
	{
		/// <summary>
		/// Stays empty when the parameterless constructor is used, so Name then returns an empty
		/// string.
		/// </summary>
		string m_component = string.Empty;

		public StdWebTypeEditor(string component)
		{
			m_component = component;
		}

        public StdWebTypeEditor() {}

        #region IWebTypeEditor Members
        public string Name
        {
            get { return m_component; }
        }

        public WebEditorStyle EditorStyle
        {
            get { return WebEditorStyle.None; }
        }

        public Dictionary<string, string> Properties
        {
            // Returns a new empty dictionary on each read, so changes a caller makes are not kept.
            get { return new Dictionary<string, string>(); }
        }

        #endregion
	}
}
