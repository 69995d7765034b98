/*
 * Base class for editor controls that stand for a pattern instance element on a design surface.
 * InitWithHost stores the control type id and passes the root form's main-table element to a
 * subclass hook. Initialize binds a new element through Tag and writes the type id into its
 * attributes, while LoadItem binds an existing element without writing to it. Type, Description
 * and Properties read back from the bound element and the user-control registry.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Services;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public abstract class UserControlBox : UserControl, ILayoutControl, IDescriptive, ILayoutCustomProperties
	{
		protected abstract string ControlTypePropertyName { get; }
		public abstract string CellChildName { get; }

		public UserControlBox()
		{
			InitializeComponent();
		}

		public void InitWithHost(IDesignerHost host, int userControlType)
		{
			UserControlType = userControlType;
			// Casts the host's root component to RootForm, so a host whose root is any other type
			// throws InvalidCastException here.
			PatternInstanceElement rootElem = ((RootForm)host.RootComponent).MainTable.Element;
			_InitWithHost(host, rootElem);
		}

		protected virtual void _InitWithHost(IDesignerHost host, PatternInstanceElement rootElem)
		{
		}

		public int UserControlType { get; protected set; }

		public virtual string CustomAttributeFromValue
		{
			get { return null; }
		}

		public void Initialize(PatternInstanceElement elem)
		{
			Tag = elem;
			// Stores UserControlType under the subclass's property name; if InitWithHost has not
			// run first, the value written is the int default, 0.
			elem.Attributes.SetPropertyValue(ControlTypePropertyName, UserControlType);
			_Initialize();
		}

		protected virtual void _Initialize()
		{
		}

		protected PatternInstanceElement Element { get { return Tag as PatternInstanceElement; } }

		protected abstract void _LoadItem(PatternInstanceElement elem);

		public void LoadItem(PatternInstanceElement elem)
		{
			Tag = elem;
			_LoadItem(elem);
		}

		public bool OnControlAdding(KBObject obj)
		{
			return true;
		}

		public void OnParentBackColorChanged(Color color)
		{
		}

		public string Type
		{
			get
			{
				// Looks up the registered control info by the stored id; this name is also what
				// Properties passes to ControlProperties.
				return CalroRaServices.UserControlsManager.GetControlInfoById(UserControlType).Name;
			}
		}

		public string Description
		{
			get
			{
				// Returns an empty string while no element is bound, for example before Initialize
				// or LoadItem has set Tag.
				if (Element == null || Element.Attributes == null)
					return string.Empty;
				return ((IDescriptive)Element.Attributes).Description;
			}
		}

		public bool IsReadOnly
		{
			get { return false; }
		}

		public object Properties
		{
			get
			{
				return new ControlProperties(Type, this);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			//
			// UserControlBox
			//
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Name = "UserControlBox";
			Size = new System.Drawing.Size(153, 32);
			ResumeLayout(false);
		}

		private IContainer components;
	}
}
