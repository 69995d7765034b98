/*
 * Defines a form-class entity that refuses deletion while anything references it, plus two
 * visitors over a form part's document, one per task. FormCheckNameVisitor walks each form
 * definition's canvas separately: Visit sorts every FormElement into defined, unnamed, invalid or
 * duplicated, and CheckNames then either reports those problems or renames the elements with
 * generated numbered names. Name comparisons are case-insensitive through lowercase keys.
 * GetNameFactory runs the same check while recording each form class's final name keys, and hands
 * them to a NameFactory that can produce more unique names later. ReferencesVisitor gathers one
 * reference per form class plus the property references of every visited properties object.
 */
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Types;
using System;
using System.Collections.Generic;

namespace CaldaTro.Common.Parts.Form
{
	/// <summary>
	/// Entidad que representa una clase de formularios 
	/// </summary>
	[Jalnora.Common.Properties.ObjectPropertyDefinitionAttribute("FORMCLASS", DefinitionLoader = "CaldaTro.Resolvers.FORMCLASSDefinitionLoader, CaldaTro.Resolvers")]
	[Jalnora.Architecture.Common.Descriptors.KBEntityDescriptor("FormClass")]
	[System.Runtime.InteropServices.GuidAttribute("F8846646-D9D7-4673-BBD0-22B41E8069EF")]
	public class FormClassEntity : Jalnora.Udm.Framework.Entity
	{
		/// <summary>
		/// The type id passed to the base is the value of this class's GuidAttribute, which is what
		/// Type.GUID returns when that attribute is present.
		/// </summary>
		public FormClassEntity(Jalnora.Architecture.Common.Objects.KBModel model) : 
				base(model, typeof(CaldaTro.Common.Parts.Form.FormClassEntity).GUID)
		{
		}
		
		/// <summary>
		/// Hides the base Model and casts it with "as", so this yields null if the base model is
		/// not a KBModel.
		/// </summary>
		public new Jalnora.Architecture.Common.Objects.KBModel Model
		{
			get
			{
				return base.Model as Jalnora.Architecture.Common.Objects.KBModel;
			}
		}
		
		public CaldaTro.Common.Parts.Form.FormType FormType
		{
			get
			{
				// The value is stored under the property key "FormType1", not "FormType"; the
				// getter and setter must keep using the same key.
				return this.GetPropertyValue<FormType>("FormType1");
			}
			set
			{
				this.SetPropertyValue("FormType1", value);
			}
		}
		
		public string Skin
		{
			get
			{
				return this.GetPropertyValue<String>("Skin");
			}
			set
			{
				this.SetPropertyValue("Skin", value);
			}
		}
		
		/// <summary>
		/// Deletion is blocked by throwing with the message from IsUsed, so base.Delete runs only
		/// when no reference to this entity exists.
		/// </summary>
		public override void Delete()
		{
			string errorMessage;
			if(this.IsUsed(out errorMessage))
			{
				throw new System.Exception(errorMessage);
			}
			base.Delete();
		}
		
		/// <summary>
		/// Returns true at the first reference found, so the message names only that one
		/// referencing entity. With no references it sets the message to null and returns false.
		/// </summary>
		public bool IsUsed(out string errorMessage)
		{
			foreach(Jalnora.Udm.Framework.References.EntityReference reference in this.GetReferencesTo())
			{
				Jalnora.Udm.Framework.Entity entity = this.Model.Objects.Get(reference.From);
				errorMessage = CaldaTro.Common.Resources.Messages.FormatEntityNotDeletedReferencedBy(this.GetFullName(), entity.GetFullName());
				return true;
			}
			errorMessage = null;
			return false;
		}
	}
}
namespace CaldaTro.Common.Parts.Form
{
	using Jalnora.Common.Diagnostics;
	using CaldaTro.Common.Parts.Form.DOM;
	
	/// <summary>
	/// Checks and repairs control names per form class. Names only need to be unique within one
	/// definition, because the working collections are rebuilt for each definition.
	/// </summary>
	public class FormCheckNameVisitor : IElementVisitor
	{
		private CaldaTro.Common.Parts.Form.DOM.FormDocument m_Document;
		
		/// <summary>
		/// Keys are lowercase names from GetNameKey, so "Edit1" and "edit1" collide; valid only
		/// while CheckNames is processing one definition.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, CaldaTro.Common.Parts.Form.FormCheckNameVisitor.NameInfo> m_DefinedNames;
		
		private System.Collections.Generic.List<CaldaTro.Common.Parts.Form.DOM.FormElement> m_UnnamedElements;
		
		private System.Collections.Generic.List<CaldaTro.Common.Parts.Form.DOM.FormElement> m_DuplicatedNameElements;
		
		private System.Collections.Generic.List<CaldaTro.Common.Parts.Form.DOM.FormElement> m_InvalidNameElements;
		
		/// <summary>
		/// Non-null only during GetNameFactory; CheckNames then stores each form class id with a
		/// snapshot of its final name keys.
		/// </summary>
		private System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<string>> m_AllDefinedNames;
		
		/// <summary>
		/// Chooses between reporting and renaming, and sets the level of messages added to the
		/// output.
		/// </summary>
		private Jalnora.Common.Diagnostics.MessageLevel m_InfoLevel;
		
		public FormCheckNameVisitor(CaldaTro.Common.Parts.WinFormPart document) : 
				this(document, Jalnora.Common.Diagnostics.MessageLevel.Information)
		{
		}
		
		public FormCheckNameVisitor(CaldaTro.Common.Parts.WinFormPart document, Jalnora.Common.Diagnostics.MessageLevel msgLevel)
		{
			this.Document = document.MyDocument;
			m_InfoLevel = msgLevel;
		}
		
		private CaldaTro.Common.Parts.Form.DOM.FormDocument Document
		{
			get
			{
				return this.m_Document;
			}
			set
			{
				this.m_Document = value;
			}
		}
		
		private System.Collections.Generic.Dictionary<string, CaldaTro.Common.Parts.Form.FormCheckNameVisitor.NameInfo> DefinedNames
		{
			get
			{
				return this.m_DefinedNames;
			}
			set
			{
				this.m_DefinedNames = value;
			}
		}
		
		private System.Collections.Generic.List<CaldaTro.Common.Parts.Form.DOM.FormElement> UnnamedElements
		{
			get
			{
				return this.m_UnnamedElements;
			}
			set
			{
				this.m_UnnamedElements = value;
			}
		}
		
		private System.Collections.Generic.List<CaldaTro.Common.Parts.Form.DOM.FormElement> DuplicatedNameElements
		{
			get
			{
				return this.m_DuplicatedNameElements;
			}
			set
			{
				this.m_DuplicatedNameElements = value;
			}
		}
		
		private System.Collections.Generic.List<CaldaTro.Common.Parts.Form.DOM.FormElement> InvalidNameElements
		{
			get
			{
				return this.m_InvalidNameElements;
			}
			set
			{
				this.m_InvalidNameElements = value;
			}
		}
		
		public void CheckNames()
		{
			this.CheckNames(null);
		}
		
		/// <summary>
		/// Returns true only when an output is supplied and it holds no errors after all
		/// definitions; with a null output it always returns false after renaming everything it
		/// finds.
		/// </summary>
		public bool CheckNames(Jalnora.Common.Diagnostics.OutputMessages output)
		{
			foreach(int id in this.m_Document.Definitions.Keys)
			{
				CaldaTro.Common.Parts.Form.DOM.FormDefinition definition = this.m_Document.Definitions[id];
				// Fresh collections per definition keep names from one form class from clashing
				// with another's.
				this.DefinedNames = new System.Collections.Generic.Dictionary<string, CaldaTro.Common.Parts.Form.FormCheckNameVisitor.NameInfo>();
				this.UnnamedElements = new System.Collections.Generic.List<CaldaTro.Common.Parts.Form.DOM.FormElement>();
				this.DuplicatedNameElements = new System.Collections.Generic.List<CaldaTro.Common.Parts.Form.DOM.FormElement>();
				this.InvalidNameElements = new System.Collections.Generic.List<CaldaTro.Common.Parts.Form.DOM.FormElement>();
				if(definition.Canvas != null)
				{
					definition.Canvas.Accept(this);
				}
				if(this.UnnamedElements.Count > 0)
				{
					// Unnamed controls are only reported, as one message, when an output is given
					// and the level equals Info; otherwise each gets a generated name.
					if((output != null) && (m_InfoLevel == Jalnora.Common.Diagnostics.MessageLevel.Info))
					{
						output.Add(new Jalnora.Common.Diagnostics.OutputError(CaldaTro.Common.Resources.Messages.ControlsWithoutName, m_InfoLevel));
					}
					else
					{
						foreach(CaldaTro.Common.Parts.Form.DOM.FormElement elem in this.UnnamedElements)
						{
							string name;
							// The base is the element's runtime type name, so an element of type
							// Foo becomes "Foo1", or "Foo2" if "foo1" is already a key. Adding
							// each new key keeps the next generated name distinct.
							CaldaTro.Common.Parts.Form.FormCheckNameVisitor.NameFactory.GetUniqueName(this.DefinedNames.Keys, elem.GetType().Name, out name);
							elem.Name = name;
							this.DefinedNames.Add(CaldaTro.Common.Parts.Form.FormCheckNameVisitor.NameFactory.GetNameKey(name), new CaldaTro.Common.Parts.Form.FormCheckNameVisitor.NameInfo(elem));
						}
					}
				}
				// Handled after unnamed elements, so the keys generated above are already taken
				// and cannot be reused here.
				if(this.DuplicatedNameElements.Count > 0)
				{
					foreach(CaldaTro.Common.Parts.Form.DOM.FormElement elem in this.DuplicatedNameElements)
					{
						if((output != null) && (m_InfoLevel == Jalnora.Common.Diagnostics.MessageLevel.Info))
						{
							output.Add(new Jalnora.Common.Diagnostics.OutputError(CaldaTro.Common.Resources.Messages.FormatDuplicateControlName(elem.Name), m_InfoLevel));
						}
						else
						{
							string name;
							// The existing name is the base, so a duplicate "Button1" becomes
							// "Button11", then "Button12" if "button11" is taken.
							CaldaTro.Common.Parts.Form.FormCheckNameVisitor.NameFactory.GetUniqueName(this.DefinedNames.Keys, elem.Name, out name);
							// A rename message is added only when an output exists and the level
							// is not Off; the rename happens either way.
							if((output != null) && (m_InfoLevel != Jalnora.Common.Diagnostics.MessageLevel.Off))
							{
								output.Add(new Jalnora.Common.Diagnostics.OutputError(CaldaTro.Common.Resources.Messages.FormatDuplicateControlNameRenamed(this.FriendlyTypeName(elem.Type), elem.Name, name), m_InfoLevel));
							}
							elem.Name = name;
							this.DefinedNames.Add(CaldaTro.Common.Parts.Form.FormCheckNameVisitor.NameFactory.GetNameKey(name), new CaldaTro.Common.Parts.Form.FormCheckNameVisitor.NameInfo(elem));
						}
					}
				}
				// Invalid names are always renamed, whatever the output or level: the "&"
				// characters are dropped and a number appended, so "&Save" becomes "Save1".
				if(this.InvalidNameElements.Count > 0)
				{
					foreach(CaldaTro.Common.Parts.Form.DOM.FormElement elem in this.InvalidNameElements)
					{
						string name;
						CaldaTro.Common.Parts.Form.FormCheckNameVisitor.NameFactory.GetUniqueName(this.DefinedNames.Keys, elem.Name.Replace("&", ""), out name);
						elem.Name = name;
						this.DefinedNames.Add(CaldaTro.Common.Parts.Form.FormCheckNameVisitor.NameFactory.GetNameKey(name), new CaldaTro.Common.Parts.Form.FormCheckNameVisitor.NameInfo(elem));
					}
				}
				if(this.m_AllDefinedNames != null)
				{
					// Copies the keys so the stored list does not depend on DefinedNames, which is
					// discarded below.
					List<string> namesForAllDefinedNames = new List<string>(DefinedNames.Keys);
					this.m_AllDefinedNames.Add(id, namesForAllDefinedNames);
				}
				this.DefinedNames = null;
				this.UnnamedElements = null;
				this.DuplicatedNameElements = null;
				this.InvalidNameElements = null;
			}
			return (output != null) && !output.HasErrors;
		}
		
		/// <summary>
		/// Maps a runtime control type to a localized label for the rename message; the
		/// variable-like controls share one label, and CTRL_qty and any unlisted value give the
		/// unknown label.
		/// </summary>
		private string FriendlyTypeName(CaldaTro.Common.Types.RuntimeControlType type)
		{
			switch (type)
			{
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_COMBO:
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_RADIO:
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_EDIT:
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_CHECK:
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_COLUMNOLD:
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_DYNCOMBO:
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_LISTBX:
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_DYNLISTBX:
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_COLUMN:
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_ATTOVAR:
					return Messages.ControlTypeVariable;
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_ISATT:
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_DBLRECT:
					return Messages.ControlTypeRectangle;
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_LINE:
					return Messages.ControlTypeLine;
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_TEXT:
					return Messages.ControlTypeTextBlock;
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_FRAME:
					return Messages.ControlTypeForm;
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_GRID:
					return Messages.ControlTypeGrid;
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_IMAGE:
					return Messages.ControlTypeImage;
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_BUTTON:
					return Messages.ControlTypeButton;
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_PRINTBLOCK:
					return Messages.ControlTypePrintBlock;
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_TAB:
					return Messages.ControlTypeTab;
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_TAB_PAGE:
					return Messages.ControlTypeTabPage;
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_ERRVIEWER:
					return Messages.ControlTypeErrorViewer;
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_WEBCOMP:
					return Messages.ControlTypeWebComponent;
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_EMBPAGE:
					return Messages.ControlTypeEmbeddedPage;
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_LAYOUT:
					return Messages.ControlTypeLayout;
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_TABLE:
					return Messages.ControlTypeTable;
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_DATAAREA:
					return Messages.ControlTypeDataArea;
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_CONTHOLD:
					return Messages.ControlTypeContentPlaceHolder;
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_USER_CONTROL:
					return Messages.ControlTypeUserControl;
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_GROUP:
					return Messages.ControlTypeGroup;
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_TABLE_ROW:
					return Messages.ControlTypeTableRow;
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_TABLE_CELL:
					return Messages.ControlTypeTableCell;
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_qty:
				default:
					return Messages.ControlTypeUnknown;
			}
		}
		
		/// <summary>
		/// Runs a full CheckNames with no output, so elements in the document are renamed as a side
		/// effect before the names are captured. The dictionary is handed to the factory and the
		/// field reset, so later CheckNames calls record nothing.
		/// </summary>
		public CaldaTro.Common.Parts.Form.FormCheckNameVisitor.NameFactory GetNameFactory()
		{
			CaldaTro.Common.Parts.Form.FormCheckNameVisitor.NameFactory factory = null;
			this.m_AllDefinedNames = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<string>>();
			this.CheckNames();
			factory = new CaldaTro.Common.Parts.Form.FormCheckNameVisitor.NameFactory(this.m_AllDefinedNames);
			this.m_AllDefinedNames = null;
			return factory;
		}
		
		public void EnterVisitor(IElementVisitable element)
		{
		}
		
		/// <summary>
		/// Checks run in order: empty name, then "&amp;" in a name that must be unique, then
		/// duplicate key. A key already defined counts as a duplicate only if either element must
		/// be unique; when both have read-only names the second is accepted and left out of
		/// DefinedNames.
		/// </summary>
		public void Visit(IElementVisitable element)
		{
			if(element is CaldaTro.Common.Parts.Form.DOM.FormElement)
			{
				CaldaTro.Common.Parts.Form.DOM.FormElement formElement = (CaldaTro.Common.Parts.Form.DOM.FormElement) element;
				if(string.IsNullOrEmpty(formElement.Name))
				{
					this.UnnamedElements.Add(formElement);
					return;
				}
				CaldaTro.Common.Parts.Form.FormCheckNameVisitor.NameInfo info = new CaldaTro.Common.Parts.Form.FormCheckNameVisitor.NameInfo(formElement);
				if(info.MustBeUnique && formElement.Name.Contains("&"))
				{
					this.InvalidNameElements.Add(formElement);
					return;
				}
				string key = CaldaTro.Common.Parts.Form.FormCheckNameVisitor.NameFactory.GetNameKey(formElement.Name);
				if(this.DefinedNames.ContainsKey(key))
				{
					if(this.DefinedNames[key].MustBeUnique || info.MustBeUnique)
					{
						this.DuplicatedNameElements.Add(formElement);
						return;
					}
				}
				else
				{
					this.DefinedNames.Add(key, info);
				}
			}
		}
		
		public void LeaveVisitor(IElementVisitable element)
		{
		}
		
		/// <summary>
		/// Holds, per form class id, the lowercase name keys in use, and hands out new names that
		/// avoid them.
		/// </summary>
		public class NameFactory
		{
			private System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<string>> m_DefinedNames;
			
			internal NameFactory(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<string>> definedNames)
			{
				m_DefinedNames = definedNames;
			}
			
			internal static string GetNameKey(string name)
			{
				// Case-insensitive comparison relies on every stored key and every lookup going
				// through this method.
				return name.ToLower();
			}
			
			/// <summary>
			/// Always appends a number starting at 1, even when baseName itself is free: with keys
			/// {"edit1","edit2"} and base "Edit" the result is "Edit3". Always returns true.
			/// </summary>
			internal static bool GetUniqueName(System.Collections.Generic.ICollection<string> definedNames, string baseName, out string name)
			{
				int i = 0;
				do 
				{
					name = baseName + (++i);
				}
				while(definedNames.Contains(CaldaTro.Common.Parts.Form.FormCheckNameVisitor.NameFactory.GetNameKey(name)));
				return true;
			}
			
			/// <summary>
			/// Also records the new key in the list, so repeated calls with the same base yield
			/// "X1", "X2", and so on.
			/// </summary>
			internal static string GetUniqueName(System.Collections.Generic.List<string> definedNames, string baseName)
			{
				string name;
				CaldaTro.Common.Parts.Form.FormCheckNameVisitor.NameFactory.GetUniqueName(definedNames, baseName, out name);
				definedNames.Add(CaldaTro.Common.Parts.Form.FormCheckNameVisitor.NameFactory.GetNameKey(name));
				return name;
			}
			
			/// <summary>
			/// Returns null when the factory has no dictionary or the form class id was not
			/// recorded; an empty base falls back to "Control".
			/// </summary>
			public string GetUniqueName(int formClassId, string baseName)
			{
				string name = null;
				if((m_DefinedNames != null) && m_DefinedNames.ContainsKey(formClassId))
				{
					if(string.IsNullOrEmpty(baseName))
					{
						baseName = "Control";
					}
					name = CaldaTro.Common.Parts.Form.FormCheckNameVisitor.NameFactory.GetUniqueName(m_DefinedNames[formClassId], baseName);
				}
				return name;
			}
			
			/// <summary>
			/// Creates the list for an unseen form class id. Returns true only when the name's key
			/// was newly added; false for an empty name, a missing dictionary or a name already
			/// present in any letter case.
			/// </summary>
			public bool AddName(int formClassId, string name)
			{
				if(!string.IsNullOrEmpty(name) && (m_DefinedNames != null))
				{
					if(!m_DefinedNames.ContainsKey(formClassId))
					{
						m_DefinedNames.Add(formClassId, new List<string>());
					}
					string key = CaldaTro.Common.Parts.Form.FormCheckNameVisitor.NameFactory.GetNameKey(name);
					if(!m_DefinedNames[formClassId].Contains(key))
					{
						m_DefinedNames[formClassId].Add(key);
						return true;
					}
				}
				return false;
			}
			
			public bool IsDefined(int formClassId, string name)
			{
				// False for empty names, a missing dictionary or an unknown form class; otherwise
				// a case-insensitive membership test.
				return !string.IsNullOrEmpty(name) && (m_DefinedNames != null) && m_DefinedNames.ContainsKey(formClassId) && m_DefinedNames[formClassId].Contains(CaldaTro.Common.Parts.Form.FormCheckNameVisitor.NameFactory.GetNameKey(name));
			}
		}
		
		/// <summary>
		/// MustBeUnique is true when the element's Name property is editable; elements with
		/// read-only names may share a name with each other.
		/// </summary>
		private class NameInfo
		{
			public NameInfo(CaldaTro.Common.Parts.Form.DOM.FormElement element)
			{
				this.Name = element.Name;
				this.MustBeUnique = !element.GetPropertyDescriptor("Name").IsReadOnly;
			}
			
			public string Name;
			
			public bool MustBeUnique;
		}
	}
}
namespace CaldaTro.Common.Parts.Form
{
	using Jalnora.Common.Diagnostics;
	using CaldaTro.Common.Parts.Form.DOM;
	using System.Collections.Generic;
	
	/// <summary>
	/// Collects the entity references held by a form part's document, by walking every form
	/// definition's canvas.
	/// </summary>
	public class ReferencesVisitor : IElementVisitor
	{
		public ReferencesVisitor(CaldaTro.Common.Parts.WinFormPart document)
		{
			this.m_Document = document.MyDocument;
		}
		
		private CaldaTro.Common.Parts.Form.DOM.FormDocument m_Document;
		
		/// <summary>
		/// Filled by GetReferences and Visit; the same list instance is returned to the caller.
		/// </summary>
		private System.Collections.Generic.IList<Jalnora.Udm.Framework.References.EntityReference> m_References = new System.Collections.Generic.List<Jalnora.Udm.Framework.References.EntityReference>();
		
		public IList<Jalnora.Udm.Framework.References.EntityReference> GetReferences()
		{
			foreach(int formClassId in m_Document.Definitions.Keys)
			{
				CaldaTro.Common.Parts.Form.DOM.FormDefinition formClassDefinition = m_Document.Definitions[formClassId];
				// One reference per form class, from the part's KB object to that form class id,
				// is added before its canvas is visited.
				m_References.Add(FormClassManager.GetReference(m_Document.Part.Model, m_Document.Part.KBObject.Key, formClassId));
				if(formClassDefinition.Canvas != null)
				{
					formClassDefinition.Canvas.Accept(this);
				}
			}
			return m_References;
		}
		
		public void EnterVisitor(IElementVisitable element)
		{
		}
		
		public void Visit(IElementVisitable element)
		{
			// Only elements that are PropertiesObject instances contribute; every reference found
			// in their properties is appended.
			if(element is Jalnora.Common.Properties.PropertiesObject)
			{
				Jalnora.Common.Properties.PropertiesObject propertiesObject = (Jalnora.Common.Properties.PropertiesObject) element;
				foreach(Jalnora.Udm.Framework.References.EntityReference reference in Jalnora.Architecture.Common.Objects.KBObject.GetPropertiesReferences(m_Document.Part.Model, m_Document.Part.KBObject.Key, propertiesObject))
				{
					m_References.Add(reference);
				}
			}
		}
		
		public void LeaveVisitor(IElementVisitable element)
		{
		}
	}
}
