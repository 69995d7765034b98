/*
 * Provides three placeholder controls for the layout designer, each showing a label for what it
 * stands in for and reporting a fixed cell child name ("component", "actiongroup" or
 * "contentholder"). LoadItem stores the pattern element in Tag. ComponentBox and
 * ActionGroupBlockBox then rebuild the label text from the element's attributes through their
 * static GetText. ActionGroupBlockBox.Initialize reads Tag as a string, so it only has an effect
 * while Tag still holds that string, before LoadItem replaces it with the element.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Architecture.BL.Framework;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common;
using CaldaTro.Common.Helpers;
using Jalnora.Patterns.WorkWithDevices.Helpers;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	[Designer(typeof(TableChildControlDesigner))]
	public class ComponentBox : UserControl, ILayoutControl, ILayoutCustomProperties
	{
		Label m_Label;

		/// <summary>
		/// Both the label and the box auto-size, so the box grows or shrinks to fit whatever text
		/// LoadItem sets later.
		/// </summary>
		public ComponentBox()
		{
			m_Label = new Label();
			m_Label.AutoSize = true;
			m_Label.Text = "<Component>";
			Controls.Add(m_Label);
			AutoSize = true;
		}

		#region ILayoutControl
		public string CellChildName
		{
			get { return "component"; }
		}

		public string CustomAttributeFromValue
		{
			get { return null; }
		}

		public void Initialize(PatternInstanceElement elem)
		{
			// No me fijo si el objeto es web, porque me deja crear esto sea como sea.
		}

		public void LoadItem(PatternInstanceElement item)
		{
			// Tag keeps the element so code holding only the control can get back to it.
			this.Tag = item;
			m_Label.Text = GetText(item);
		}

		/// <summary>
		/// Web layouts keep a reference under "webObject" that has to be resolved against the
		/// instance's model, while other layouts keep the KBObject itself under "object". A
		/// resolved object named Orders gives "&lt;Component: Orders&gt;"; no object, or an
		/// unresolved one, gives "&lt;Component&gt;".
		/// </summary>
		public static string GetText(PatternInstanceElement item)
		{
			KBObject obj = null;
			if (WebLayoutHandler.IsWebLayout(item))
			{
				WebComponentReference objRef = item.Attributes.GetPropertyValue<WebComponentReference>("webObject");
				// With no web object chosen the reference is null, obj stays null and the plain
				// "<Component>" text is used.
				if (objRef != null)
					obj = objRef.GetKBObject(item.Instance.Model);
			}
			else
				obj = item.Attributes.GetPropertyValue<KBObject>("object");

			if (obj == null)
				return "<Component>";
			else
				return "<Component: " + obj.Name + ">";
		}

		public bool OnControlAdding(KBObject obj)
		{
			return true;
		}

		public void OnParentBackColorChanged(Color color)
		{
			
		}

		/// <summary>
		/// Each read builds a new ControlProperties wrapper around this box.
		/// </summary>
		public object Properties
		{
			get { return new ControlProperties("Web Component", this); }
		}

		#endregion
	}

	[Designer(typeof(TableChildControlDesigner))]
	public class ActionGroupBlockBox : UserControl, ILayoutControl
	{
		Label m_Label;

		public ActionGroupBlockBox()
		{
			m_Label = new Label();
			m_Label.AutoSize = true;
			m_Label.Text = "<Action Group>";
			Controls.Add(m_Label);
			AutoSize = true;
		}

		#region ILayoutControl
		public string CellChildName
		{
			get { return "actiongroup"; }
		}

		public string CustomAttributeFromValue
		{
			get { return null; }
		}

		/// <summary>
		/// A string Tag is copied into the element's "controlName" attribute, which GetText later
		/// shows; once LoadItem has stored the element in Tag, this does nothing.
		/// </summary>
		public void Initialize(PatternInstanceElement elem)
		{
			if (Tag is string)
				elem.Attributes.SetPropertyValue("controlName", ((string)Tag));
		}

		public void LoadItem(PatternInstanceElement item)
		{
			this.Tag = item;
			m_Label.Text = GetText(item);
		}

		/// <summary>
		/// The text is the control name in angle brackets, so "Actions" gives "&lt;Actions&gt;" and
		/// an empty name gives "&lt;&gt;".
		/// </summary>
		public static string GetText(PatternInstanceElement item)
		{
			string name = item.Attributes.GetPropertyValueString("controlName");
			return string.Format("<{0}>", name);


		}

		public bool OnControlAdding(KBObject obj)
		{
			return true;
		}

		public void OnParentBackColorChanged(Color color)
		{

		}


		#endregion
	}

	[Designer(typeof(TableChildControlDesigner))]
	public class ContentPlaceHolderBox : UserControl, ILayoutControl
	{
		Label m_Label;

		public ContentPlaceHolderBox()
		{
			m_Label = new Label();
			m_Label.AutoSize = true;
			m_Label.Text = "<ContentPlaceHolder>";
			Controls.Add(m_Label);
			AutoSize = true;
		}

		#region ILayoutControl
		public string CellChildName
		{
			get { return "contentholder"; }
		}

		public string CustomAttributeFromValue
		{
			get { return null; }
		}

		public void Initialize(PatternInstanceElement elem)
		{
			// No me fijo si el objeto es web, porque me deja crear esto sea como sea.
		}

		/// <summary>
		/// The label is not updated from the element, so it keeps showing
		/// "&lt;ContentPlaceHolder&gt;".
		/// </summary>
		public void LoadItem(PatternInstanceElement item)
		{
			this.Tag = item;
		}

		public bool OnControlAdding(KBObject obj)
		{
			return true;
		}

		public void OnParentBackColorChanged(Color color)
		{

		}
		#endregion
	}

}
