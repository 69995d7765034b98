using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;
using Jalnora.Common.Controls.ToolStrip;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework.References;
using CaldaTro.Common.Controls;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Types;

namespace CaldaTro.Common.Parts.WebForm
{
	/// <summary>
	/// Walks the tags of a web form and answers what the part, its editors and its converters ask
	/// of them: their control names, the variables and objects they refer to, and the control
	/// each one stands for.
	/// </summary>
	public static class WebFormHelper
	{
		private const string CONTROL_NAME = "ControlName";

		#region Walking the tags

		/// <summary>
		/// Every tag of the part's html forms, each form from its root element down, in document
		/// order. A part without a document has none.
		/// </summary>
		public static IEnumerable<IWebTag> EnumerateWebTag(WebFormPart part)
		{
			if (part == null || part.Document == null)
				yield break;

			foreach (MultiFormSerializer.Form form in MultiFormSerializer.GetForms(part.Document))
			{
				if (form.Handler != MultiForm.Html)
					continue;
				foreach (IWebTag tag in EnumerateWebTag(part.KBObject, form.Element))
					yield return tag;
			}
		}

		/// <summary>
		/// The tag of the element and every tag below it, parents before their children.
		/// </summary>
		public static IEnumerable<IWebTag> EnumerateWebTag(KBObject kbObj, XmlElement formElement)
		{
			if (formElement == null)
				yield break;

			INavigator navigator = WebTagNavigator.Create(kbObj, formElement);
			if (navigator.Current == null)
				yield break;

			yield return navigator.Current;
			// Depth first: down to the first child, else on to the next sibling, else back up
			// until an ancestor has a next sibling.
			while (true)
			{
				if (navigator.MoveToFirst() || navigator.MoveToNext())
				{
					yield return navigator.Current;
					continue;
				}

				bool moved = false;
				while (navigator.MoveToParent())
				{
					if (navigator.MoveToNext())
					{
						moved = true;
						break;
					}
				}
				if (!moved)
					yield break;
				yield return navigator.Current;
			}
		}

		/// <summary>
		/// A navigator over the part's form, its child forms expanded.
		/// </summary>
		public static INavigator CreateNavigator(WebFormPart part)
		{
			XmlDocument doc = part.Document ?? new XmlDocument();
			return WebTagNavigator.Create(part.KBObject, doc);
		}

		/// <summary>
		/// The tags of the element as a tree: the element's tag at the root and its child tags
		/// below it.
		/// </summary>
		public static Tree<IWebTag> GetWebTagTree(KBObject kbObj, XmlElement formElement)
		{
			INavigator navigator = WebTagNavigator.Create(kbObj, formElement);
			return navigator.Current == null ? null : GetWebTagTree(navigator);
		}

		private static Tree<IWebTag> GetWebTagTree(INavigator navigator)
		{
			Tree<IWebTag> tree = new Tree<IWebTag>(navigator.Current);
			tree.Children = new List<Tree<IWebTag>>();
			if (navigator.MoveToFirst())
			{
				do
				{
					tree.Children.Add(GetWebTagTree(navigator));
				}
				while (navigator.MoveToNext());
				navigator.MoveToParent();
			}
			return tree;
		}

		#endregion

		#region Control names

		/// <summary>
		/// The tag's control name; null for a tag that has no such property (text, plain markup).
		/// </summary>
		public static string GetControlName(IWebTag webTag)
		{
			if (webTag == null)
				return null;
			PropertiesObject definition = webTag.PropertiesDefinition;
			if (definition == null || definition.GetPropertyDefinition(CONTROL_NAME) == null)
				return null;
			return webTag.ValStr(CONTROL_NAME);
		}

		public static string GetControlName(IWebTag webTag, WebFormPart part)
		{
			return GetControlName(webTag);
		}

		public static void SetControlName(IWebTag webTag, string name)
		{
			PropertiesObject props = webTag.Properties;
			if (props == null)
				return;
			props.SetPropertyValue(CONTROL_NAME, name);
			webTag.SaveProperties();
		}

		/// <summary>
		/// The controls the events and rules refer to by name, which must have one.
		/// </summary>
		public static bool NeedControlName(WebTagType type)
		{
			switch (type)
			{
				case WebTagType.Attribute:
				case WebTagType.Column:
				case WebTagType.Grid:
				case WebTagType.FreeStyleGrid:
				case WebTagType.SimpleGrid:
				case WebTagType.Button:
				case WebTagType.Bitmap:
				case WebTagType.Image:
				case WebTagType.TextBlock:
				case WebTagType.HyperLink:
				case WebTagType.Table:
				case WebTagType.Group:
				case WebTagType.ErrorViewer:
				case WebTagType.EmbeddedPage:
				case WebTagType.WebComponent:
				case WebTagType.UserControl:
					return true;
			}
			return false;
		}

		/// <summary>
		/// The controls whose properties can refer to attributes, variables, images or objects.
		/// </summary>
		public static bool CanHaveEntityReferences(WebTagType type)
		{
			switch (type)
			{
				case WebTagType.Attribute:
				case WebTagType.Column:
				case WebTagType.Grid:
				case WebTagType.FreeStyleGrid:
				case WebTagType.Button:
				case WebTagType.Image:
				case WebTagType.Bitmap:
				case WebTagType.WebComponent:
				case WebTagType.EmbeddedPage:
				case WebTagType.UserControl:
					return true;
			}
			return false;
		}

		#endregion

		#region References

		/// <summary>
		/// The variables the form's attribute and column controls show, each once.
		/// </summary>
		public static IEnumerable<Variable> GetVariables(WebFormPart part)
		{
			HashSet<Variable> seen = new HashSet<Variable>();
			foreach (IWebTag webTag in EnumerateWebTag(part))
			{
				AttributeVariableReference reference = GetAttributeVariable(webTag);
				Variable variable = reference == null ? null : reference.TypedObject as Variable;
				if (variable != null && seen.Add(variable))
					yield return variable;
			}
		}

		/// <summary>
		/// The form's variable of the same name (case ignored); null when the form does not show
		/// it.
		/// </summary>
		public static Variable GetVariable(WebFormPart part, Variable var)
		{
			if (var == null)
				return null;
			return GetVariables(part).FirstOrDefault(v => string.Equals(v.Name, var.Name, StringComparison.InvariantCultureIgnoreCase));
		}

		public static Variable GetVariable(WebFormPart part, int id)
		{
			return GetVariables(part).FirstOrDefault(v => v.Id == id);
		}

		private static AttributeVariableReference GetAttributeVariable(IWebTag webTag)
		{
			string propName;
			switch (webTag.Type)
			{
				case WebTagType.Attribute:
					propName = "AttID";
					break;
				case WebTagType.Column:
					propName = "ColAttId";
					break;
				default:
					return null;
			}
			PropertiesObject props = webTag.Properties;
			return props == null ? null : props.GetPropertyValue(propName) as AttributeVariableReference;
		}

		/// <summary>
		/// The references the properties of the form's controls make.
		/// </summary>
		public static IEnumerable<EntityReference> GetReferences(WebFormPart part)
		{
			List<EntityReference> references = new List<EntityReference>();
			foreach (IWebTag webTag in EnumerateWebTag(part))
			{
				if (!CanHaveEntityReferences(webTag.Type))
					continue;
				PropertiesObject props = webTag.Properties;
				if (props != null)
					references.AddRange(KBObject.GetPropertiesReferences(part.Model, part.KBObject.Key, props));
			}
			return references;
		}

		#endregion

		#region Controls

		/// <summary>
		/// The control a tag stands for, as the events and rules see it; null for a tag without a
		/// control name.
		/// </summary>
		public static IGxControl CreateWebControl(KBObjectPart webForm, IWebTag webTag)
		{
			string name = GetControlName(webTag);
			if (string.IsNullOrEmpty(name))
				return null;
			return new WebTagControl(webTag, name);
		}

		/// <summary>
		/// The type name the language gives a property of the given .NET type.
		/// </summary>
		public static string MapToGenexusTypeName(string propertyName, Type propertyType)
		{
			if (propertyType == typeof(bool))
				return "Boolean";
			if (propertyType == typeof(DateTime))
				return "DateTime";
			if (propertyType == typeof(Color) || propertyType.IsEnum || propertyType == typeof(int) || propertyType == typeof(long)
				|| propertyType == typeof(short) || propertyType == typeof(byte) || propertyType == typeof(decimal)
				|| propertyType == typeof(double) || propertyType == typeof(float))
				return "Numeric";
			return "Character";
		}

		private static RuntimeControlType GetRuntimeType(WebTagType type)
		{
			switch (type)
			{
				case WebTagType.Body: return RuntimeControlType.CTRL_FRAME;
				case WebTagType.Attribute: return RuntimeControlType.CTRL_ATTOVAR;
				case WebTagType.Column: return RuntimeControlType.CTRL_COLUMN;
				case WebTagType.Grid:
				case WebTagType.FreeStyleGrid:
				case WebTagType.SimpleGrid: return RuntimeControlType.CTRL_GRID;
				case WebTagType.Button: return RuntimeControlType.CTRL_BUTTON;
				case WebTagType.Bitmap:
				case WebTagType.Image: return RuntimeControlType.CTRL_IMAGE;
				case WebTagType.TextBlock: return RuntimeControlType.CTRL_TEXT;
				case WebTagType.Table: return RuntimeControlType.CTRL_TABLE;
				case WebTagType.TableRow: return RuntimeControlType.CTRL_TABLE_ROW;
				case WebTagType.TableCell: return RuntimeControlType.CTRL_TABLE_CELL;
				case WebTagType.Div: return RuntimeControlType.CTRL_DIV;
				case WebTagType.Group: return RuntimeControlType.CTRL_GROUP;
				case WebTagType.ErrorViewer: return RuntimeControlType.CTRL_ERRVIEWER;
				case WebTagType.EmbeddedPage: return RuntimeControlType.CTRL_EMBPAGE;
				case WebTagType.WebComponent: return RuntimeControlType.CTRL_WEBCOMP;
				case WebTagType.UserControl: return RuntimeControlType.CTRL_USER_CONTROL;
				case WebTagType.DataArea: return RuntimeControlType.CTRL_DATAAREA;
				case WebTagType.ContentPlaceHolder: return RuntimeControlType.CTRL_CONTHOLD;
			}
			return RuntimeControlType.CTRL_UNKNOWN;
		}

		/// <summary>
		/// A web form tag as a control: its name, properties, events and methods.
		/// </summary>
		private class WebTagControl : IGxControl
		{
			private readonly IWebTag m_Tag;
			private readonly string m_Name;

			public WebTagControl(IWebTag tag, string name)
			{
				m_Tag = tag;
				m_Name = name;
			}

			public int Id
			{
				get { return 0; }
			}

			public int AttributeId
			{
				get
				{
					AttributeVariableReference reference = GetAttributeVariable(m_Tag);
					return reference == null ? 0 : reference.Identifier;
				}
			}

			public RuntimeControlType Type
			{
				get { return GetRuntimeType(m_Tag.Type); }
			}

			public PropertiesObject Properties
			{
				get { return m_Tag.Properties; }
			}

			public IGxControl IGxControlParent
			{
				get { return null; }
			}

			public bool IsBasicType
			{
				get { return false; }
			}

			public bool IsPublic
			{
				get { return true; }
			}

			public string TypeId
			{
				get { return m_Tag.Type.ToString(); }
			}

			public object TypedObject
			{
				get { return m_Tag; }
			}

			public string Name
			{
				get { return m_Name; }
			}

			public string Namespace
			{
				get { return string.Empty; }
			}

			public string FullName
			{
				get { return m_Name; }
			}

			public bool HasInfo(PEMType type, PEMModifier modifier)
			{
				return GetPEMsByType(type, modifier).Any();
			}

			public IEnumerable<IMemberInfo> GetPEMs()
			{
				return GetPEMsByType(PEMType.All, PEMModifier.All);
			}

			public IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier)
			{
				return GetPEMsByType(type, modifier, PEMFlags.None);
			}

			/// <summary>
			/// The tag's events and methods of the kind asked for; All gives both.
			/// </summary>
			public IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags)
			{
				IEnumerable<IMemberInfo> members = Enumerable.Empty<IMemberInfo>();
				if (m_Tag.Events != null)
					members = members.Concat(m_Tag.Events);
				if (m_Tag.Methods != null)
					members = members.Concat(m_Tag.Methods);
				if (type == PEMType.All || type == PEMType.PEMCount)
					return members;
				return members.Where(member => member.PEMType == type);
			}
		}

		#endregion
	}
}
