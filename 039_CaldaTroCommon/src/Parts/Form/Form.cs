/*
 * Holds shared form types: the KMW element names that form serialization uses, event arguments
 * that carry one design control, and a form position that also names a control. WinControlPosition
 * adds a control name to the part and form class that WinFormPosition takes. Its ToString passes
 * the control name and the base position text to a resource message, so the wording and order come
 * from that resource.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Composite;
using Jalnora.Architecture.UI.Framework.Parts;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Selection;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.Form.DOM;
using Jalnora.Architecture.Common.Services;

namespace CaldaTro.Common.Parts.Form
{
	/// <summary>
	/// These constants match the Name values given in KmwElement attributes, for example "Canvas",
	/// which KmwFormIsDefault compares property names against.
	/// </summary>
	public class FormKmwNames
	{
		public const string BUTTON = "Button";
		public const string CANVAS = "Canvas";
		public const string DATAENTRY = "DataEntry";
		public const string DOCUMENT = "Document";
		public const string ELEMENTS = "Elements";
		public const string FORM = "Form";
		public const string GRID = "Grid";
		public const string GRIDCOLUMN = "GridColumn";
		public const string GROUP = "Group";
		public const string IMAGE = "Image";
		public const string LABEL = "Label";
		public const string TAB = "Tab";
		public const string TABPAGE = "TabPage";
		public const string TYPE = "Type";
		public const string CLASS = "Class";
		public const string CLASS_GUID = "ClassGuid";
		public const string RECT = "Rect";
		public const string LINE = "Line";
		public const string SIZE_UNIT = "SizeUnit";
		public const string INFO = "Info";
	}

	public class DesignControlEventArgs : EventArgs
	{
		private readonly IDesignControl m_Control;

		public DesignControlEventArgs(IDesignControl control)
		{
			m_Control = control;
		}

		public IDesignControl Control
		{
			get
			{
				return m_Control;
			}
		}
	}

	public class WinControlPosition : WinFormPosition
	{
		private readonly string m_ControlName;

		public WinControlPosition(WinFormPart part, FormClass formClass, string controlName)
			: base(part, formClass)
		{
			m_ControlName = controlName;
		}

		public string ControlName
		{
			get
			{
				return m_ControlName;
			}
		}

		public override string ToString()
		{
			return CaldaTro.Common.Resources.Messages.FormatControlPosition(m_ControlName, base.ToString());
		}
	}
}
