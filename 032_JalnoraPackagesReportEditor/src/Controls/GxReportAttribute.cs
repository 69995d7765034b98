/*
 * Provides a designer label that shows a ReportAttribute model object, which refers to an
 * attribute or variable, together with a designer that turns off in-place editing. Text is
 * computed from the model, not stored: GetBaseText formats the reference, and in text mode the
 * result is padded or cut to the component's Width. When the control is first added to a document,
 * OnControlAdding asks the user to pick an attribute or variable, and a member for structured
 * types; the add is refused if nothing suitable is chosen. UpdateFrom rebinds the control to a
 * model and rebuilds its synchronizer. The outliner treats the control as a leaf, and layout
 * streaming serializes the model.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.IO;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Cache;
using Jalnora.Architecture.Common.Diagnostics;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Resources;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Handles;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Framework;
using Jalnora.Common.Helpers.GDI;
using Jalnora.Common.Helpers.Reflection;
using Jalnora.Common.Helpers.Structure;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Parts.Layout;
using CaldaTro.Common.Services;
using CaldaTro.Common.Types;
using CaldaTro.UI.Resources;
using DevExpress.XtraReports.UI;
using Jalnora.Architecture.UI.Framework.Locations;
using CaldaTro.Common.Entities;
using Jalnora.Architecture.UI.Framework;
using Jalnora.Architecture.Language.Services;
using Jalnora.Architecture.UI.Framework.Refactory.Basic;
using Jalnora.Common.Properties.Controls;
using Jalnora.Common.Framework.ChangeGroups;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Helpers;
using CaldaTro.Common.Objects.Transactions;
using Jalnora.Common.Helpers.Strings;
using CaldaTro.Common.Helpers.Refactoring;
using Jalnora.Common.Framework.Refactoring;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Common.Properties;

namespace Jalnora.Packages.ReportEditor.Controls
{
	/// <summary>
	/// Turns off in-place editing for the label; the text shown comes from Text's getter, which
	/// never reads base.Text.
	/// </summary>
	public class GxReportAttributeDesigner: DevExpress.XtraReports.Design.XRLabelDesigner
	{
		protected override bool AllowInPlaceEditing
		{
			get
			{
				return false;
			}
		}
	}

	/// <summary>
	/// The designer is found through this type-name string, so the string must follow the designer
	/// class's namespace and assembly.
	/// </summary>
	[DevExpress.XtraReports.XRDesigner("Jalnora.Packages.ReportEditor.Controls.GxReportAttributeDesigner, Jalnora.Editors.Common.Report")]
	public class GxReportAttribute : XRLabel, IReportControl, IOutlinerItem3, IOutlinerItem2, IOutlinerItem_DragDrop, IOutlinerItem_Active, IOutlinerItem_ContextMenu, IOutlinerItem_Refresh, IOutlinerItem
	{
		#region Member Variables
		private ReportAttribute _component;
		/// <summary>
		/// Declared as the base type but created as an AttPropertySynchronizer by UpdateFrom.
		/// </summary>
		private PropertySynchronizer _synchronizer;
		#endregion

		#region Constructor(s)

		public GxReportAttribute()
			: this(new ReportAttribute())
		{
		}

		public GxReportAttribute(ReportAttribute reportAttribute)
		{
			UpdateFrom(reportAttribute);
		}
		#endregion

		#region Properties

		/// <summary>
		/// Examples with variable Qty: AttNumDim "1" and RowExpression i give "&amp;Qty(i)".
		/// AttNumDim "2" with ColExpression j gives "&amp;Qty(i,j)". A non-variable typed object
		/// gives the reference's own name. With no typed object the result is "[attribute]" when
		/// the reference is missing or nameless, and the stored name otherwise.
		/// </summary>
		private string GetBaseText()
		{
			AttributeVariableReference attRef = _component.AttributeReference;
			if (attRef != null && attRef.TypedObject != null)
			{
				// After loaded the attribute from KB it keeps only the name and not the ITypedObject anymore,
				// so we cannot generate the custom text here, else it returns just the simple attribute name
				ITypedObject tobj = attRef.TypedObject;
				if (tobj is Variable)
				{
					Variable variable = (Variable)tobj;
					// A structured variable with no FieldSpecifier, or an empty one, falls through
					// to the plain "&Name" form.
					if (variable.Type == eDBType.UDT) // [structureVar.member]
					{
						SDTItemType sdtSpecifier = _component.GetPropertyValue<SDTItemType>("FieldSpecifier");
						if (sdtSpecifier != null && sdtSpecifier.Data != null && sdtSpecifier.Data.Length > 0)
							return sdtSpecifier.Data;
					}
					else
					{
						// Any dimension other than "1" or "2", null included, also falls through
						// to "&Name".
						string dimension = variable.GetPropertyValue<string>("AttNumDim");
						if (dimension == "1")
						{
							return string.Format("&{0}({1})", tobj.Name, _component.RowExpression); // [variable(rowExpression)]
						}
						else if (dimension == "2")
						{
							return string.Format("&{0}({1},{2})", tobj.Name, _component.RowExpression, _component.ColExpression); // [variable(rowExpression,colExpression)]
						}
					}
					// Variables
					return "&" + tobj.Name; // [&variableName]
				}
				return attRef.Name; // [attributeName]
			}
			else
			{
				if (attRef == null || string.IsNullOrEmpty(attRef.Name))
					return "[attribute]";
				else
					return attRef.Name;
			}
		}

		/// <summary>
		/// In text mode the result always has exactly Width characters. With Width 10,
		/// "&amp;Qty(i)" (7 chars) is padded with three spaces, and "CustomerName" (12) becomes
		/// "CustomerNa". A Width of 0 gives an empty string. The setter stores into base.Text,
		/// which this getter ignores.
		/// </summary>
		public override string Text
		{
			get
			{
				string txt = GetBaseText();
				if (!_component.IsTextMode)
					return txt;
				if (txt.Length < _component.Width)
					return txt.PadRight(_component.Width);
				return txt.Substring(0, _component.Width);
			}
			set
			{
				base.Text = value;
			}
		}
		#region IReportControl implementation
		public IReportComponent ReportComponent
		{
			get { return _component; }
		}

		/// <summary>
		/// The id lives on the ReportAttribute, so it follows the model through UpdateFrom and
		/// Clone.
		/// </summary>
		public int Id { get { return _component.Id; } set { _component.Id = value; } }

		public void OnControlRenamed()
		{
			_synchronizer.OnControlRenamed();
		}

		/// <summary>
		/// A control that already has a reference, such as a clone or a loaded control, is accepted
		/// at once. Otherwise a single-selection dialog offers attributes and variables. An empty
		/// selection, or a pick that is not a typed object, returns false so the add is refused.
		/// </summary>
		public bool OnControlAdding(IGxDocument document)
		{
			if (_component.AttributeReference != null)
				return true;

			AttributeVariableDialogInfo info = new AttributeVariableDialogInfo();
			info.Object = document.Object;
			info.Document = document;
			info.DialogTitle = Editors.Common.Report.Resources.InsertAttOrVar;
			info.DialogAction = Editors.Common.Report.Resources.CreateAttOrVar;
			info.Filter = TypedObjectKind.Attribute | TypedObjectKind.Variable;
			info.MultiSelection = false;

			IList<object> selectedObjects = ElderenUIServices.SelectAttributeVariable.SelectAttributeVariable(info);

			if (selectedObjects.Count <= 0)
				return false;

			ITypedObject typedObject = selectedObjects[0] as ITypedObject;
			if (typedObject == null)
				return false;

			_component.AttributeReference = new AttributeVariableReference(typedObject);

			// For a structured type the user also picks members. Only the first leaf member with a
			// non-empty qualified name is used, stored as "reference.member"; for example,
			// reference Cust and member Name give "Cust.Name". If no member qualifies, the add is
			// refused.
			if (StructureHelper.IsStructuredType(typedObject.Type))
			{
				using (new ScopedModelObjectCache())
				{
					ICollection<IStructureItem> selectedMembers;
					if (!ElderenUIServices.SelectAttributeVariable.SelectMembers(typedObject, out selectedMembers))
						return false;

					IStructureItem assoctiedLevel = StructureHelper.GetAssociatedLevel(typedObject);
					foreach (IStructureItem selectedMember in selectedMembers)
					{
						if (selectedMember.IsLeafItem)
						{
							string qName = StructureHelper.GetFullMemberName(assoctiedLevel, selectedMember);
							if (!string.IsNullOrEmpty(qName))
							{
								_component.SdtFieldSpecifier = new SDTItemType(new ParseableString(document.Object, string.Format("{0}.{1}", _component.AttributeReference.Name, qName)));
								return true; //One SDT position is enough
							}
						}
					}
				}
				return false; //No positions selected
			}
			return true;
		}

		bool IReportControl.Visible
		{
			get { return base.Visible; }
			set { base.Visible = value; }
		}
		#endregion

		#endregion

		/// <summary>
		/// The component is assigned first and the control's properties are copied from it. A new
		/// synchronizer is then built, so later OnControlRenamed calls reach one bound to the
		/// current model.
		/// </summary>
		public void UpdateFrom(ReportAttribute reportAttribute)
		{
			_component = reportAttribute;
			ReportControlHelper.UpdateFromReportComponent(this, reportAttribute);
			_synchronizer = new AttPropertySynchronizer(this, _component);
		}


		/// <summary>
		/// This logic applies only when moving from one parent to another; a first parent, or the
		/// same parent, goes straight to the base. Without the knowledge manager, the control is
		/// not reparented at all: it is only pulled back inside its current band. For example, with
		/// band height 100, Top 90 and Height 20, Top becomes 80. With the manager, the old band is
		/// told through OnControlRemoved before the base reparents.
		/// </summary>
		protected override void SetParent(XRControl value)
		{
			if (Parent != null && Parent != value)
			{
        if (!BLServices.IsKnowledgeManagerAvailable)
        {
            //Ensure inside band space
            if (Top + Height > Parent.Height)
              Top = Parent.Height - Height;
            return;
        }
      else
      {
        IReportBandControl control = Parent as IReportBandControl;
        if (control != null)
          control.OnControlRemoved(this);
      }
    }
    base.SetParent(value);
	}

		#region Private Methods

		#region IOutlinerItem Members

		System.Drawing.Image IOutlinerItem.Image
		{
			get { return Jalnora.Common.Helpers.GDI.GdiHelper.ToBitmap(Images.Edit); }
		}

		string IOutlinerItem.Text
		{
			get { return this.Text; }
		}

		/// <summary>
		/// The control is a leaf in the outliner: Children is null rather than an empty array.
		/// </summary>
		IOutlinerItem[] IOutlinerItem.Children
		{
			get
			{
				return null;
			}
		}

		bool IOutlinerItem.HasChildren
		{
			get
			{
				return false;
			}
		}

		void IOutlinerItem.OnMouseEnter()
		{
		}

		void IOutlinerItem.OnMouseLeave()
		{
		}

		void IOutlinerItem.OnSelect()
		{
			ISelectionService selectionService = (ISelectionService)GetService(typeof(ISelectionService));
			if (selectionService != null)
				selectionService.SetSelectedComponents(new object[] { this });
		}
		#endregion

		#region IOutlinerItem_DragDrop Members

		void IOutlinerItem_DragDrop.Remove()
		{
			if (Parent != null)
				Parent.Controls.Remove(this);
		}

		/// <summary>
		/// The clone gets a new ReportAttribute built from this control's model.
		/// </summary>
		IOutlinerItem IOutlinerItem_DragDrop.Clone()
		{
			GxReportAttribute clone = new GxReportAttribute(new ReportAttribute(_component));
			return clone;

		}

		/// <summary>
		/// Nothing can be dropped onto an attribute; Add and Insert likewise return null.
		/// </summary>
		bool IOutlinerItem_DragDrop.CanAdd(IOutlinerItem item)
		{
			return false;
		}

		IOutlinerItem IOutlinerItem_DragDrop.Add(IOutlinerItem item)
		{
			return null;
		}

		IOutlinerItem IOutlinerItem_DragDrop.Insert(IOutlinerItem afterItem, IOutlinerItem item)
		{
			return null;
		}
		#endregion

		#region IOutlinerItem_Active Members

		/// <summary>
		/// Activity follows visibility, so a hidden attribute, such as one parked by a band, shows
		/// as inactive.
		/// </summary>
		bool IOutlinerItem_Active.IsActive
		{
			get
			{
				return Visible;
			}
		}
		#endregion

		#region IOutlinerItem_ContextMenu Members

		/// <summary>
		/// Only hidden attributes get a context menu, the report editor package's "InactiveContext"
		/// menu; visible ones show none.
		/// </summary>
		void IOutlinerItem_ContextMenu.ShowContextMenu(Point pt)
		{
			if (!Visible)
				Jalnora.Architecture.UI.Framework.Services.UIServices.Menu.ShowContextMenu(UIPackageGuid.ReportEditor, "InactiveContext", pt);
		}
		#endregion

		#region IOutlinerItem_Refresh Members

		public new event EventHandler ChildrenChanged;
		#region Nuevo evento: CH_MC_CE_NE_028
		private void OnChildrenChanged()
		{
				if (ChildrenChanged != null)
						ChildrenChanged(this, EventArgs.Empty);
		}
		#endregion

		public new event EventHandler PropertyChanged;
		#region Nuevo evento: CH_MC_CE_NE_028
		private void OnPropertyChanged()
		{
				if (PropertyChanged != null)
						PropertyChanged(this, EventArgs.Empty);
		}
		#endregion

		#endregion

		#endregion

		protected override void SaveLayoutInternal(Stream stream)
		{
			KBObject kbObject = this.ReportComponent.KBObject;
			using (LayoutStreamingContext streamingContext =
					new LayoutStreamingContext(kbObject))
			{
				ReportLayoutConverter.SerializeToStream(this.ReportComponent, stream, streamingContext);
			}
		}

		/// <summary>
		/// A stream that does not yield a ReportAttribute leaves the control bound to its current
		/// model.
		/// </summary>
		protected override void LoadLayoutInternal(Stream stream)
		{
			KBObject kbObject = this.ReportComponent.KBObject;
			using (LayoutStreamingContext streamingContext =
				new LayoutStreamingContext(kbObject))
			{
				ReportAttribute serializableElement =
						ReportLayoutConverter.DeserializeFromStream(stream,
								streamingContext) as ReportAttribute;
				if (serializableElement != null)
				{
					this.UpdateFrom(serializableElement);
				}
			}
		}
	}
}
