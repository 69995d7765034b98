/*
 * Pairs a property's internal name with the name of the control property it maps to, with identity
 * value conversions and the control itself as sync target, all overridable by subclasses.
 */
using System.Windows.Forms;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.WinEditor.Controls.Windows
{
	public class VisualProperty
	{
		private string m_InternalName;
		private string m_VisualName;

		public string InternalName
		{
			get { return m_InternalName; }
			set { m_InternalName = value; }
		}

		public string VisualName
		{
			get { return m_VisualName; }
			set { m_VisualName = value; }
		}

		/// <summary>
		/// One name serves as both internal and visual name.
		/// </summary>
		public VisualProperty(string internalName)
			: this(internalName, internalName)
		{
		}

		public VisualProperty(string internalName, string visualName)
		{
			m_InternalName = internalName;
			m_VisualName = visualName;
		}

		public virtual bool CanGetFromControl
		{
			get { return true; }
		}

		public virtual object ToVisibleValue(object value, KBModel model)
		{
			return value;
		}

		public virtual object FromVisibleValue(object value)
		{
			return value;
		}

		/// <summary>
		/// Subclasses may return a control other than the one passed in.
		/// </summary>
		public virtual Control GetControlToSync(Control control)
		{
			return control;
		}
	}
}
