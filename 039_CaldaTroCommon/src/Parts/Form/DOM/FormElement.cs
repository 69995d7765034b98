using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using Jalnora.Common.Framework.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts.WebForm;
using CaldaTro.Common.Types;

namespace CaldaTro.Common.Parts.Form.DOM
{
	/// <summary>
	/// A control of a (Windows or text) form: a property bag defined by its control class
	/// (FORMTEXT, FORMATT, FORMBTN ...) in the form object definitions, placed in a container.
	/// Written to XML as an element named after its runtime control type holding its properties.
	/// </summary>
	public abstract class FormElement : PropertiesObject, IElementVisitable, IControl
	{
		readonly string m_PropObj;

		internal FormElement(string propObj)
			: base(PropDefinitionFactory.GetWinControlPropDefinition(propObj))
		{
			m_PropObj = propObj;
		}

		/// <summary>
		/// The control class whose definition gives the element its properties.
		/// </summary>
		public string PropObj
		{
			get { return m_PropObj; }
		}

		public abstract RuntimeControlType Type { get; }

		public virtual string Name
		{
			get { return GetPropertyValue<string>("ControlName"); }
			set { SetPropertyValue("ControlName", value); }
		}

		/// <summary>
		/// The attribute the control shows; 0 for controls that show none.
		/// </summary>
		public virtual int AttributeId
		{
			get { return 0; }
		}

		public FormContainer Parent { get; internal set; }

		public object this[string propName]
		{
			get { return GetPropertyValue(propName); }
			set { SetPropertyValue(propName, value); }
		}

		/// <summary>
		/// The value the property's converter reads from the text, e.g. a variable reference from
		/// "&amp;Name".
		/// </summary>
		public object GetPropertyValueFromString(string propName, string value)
		{
			PropertyDescriptor descriptor = GetPropertyDescriptor(propName);
			if (descriptor == null || descriptor.Converter == null || !descriptor.Converter.CanConvertFrom(typeof(string)))
				return value;
			return descriptor.Converter.ConvertFromString(value);
		}

		/// <summary>
		/// Whether the control can stand on a form of the type; the conversion between form types
		/// drops the ones that cannot.
		/// </summary>
		public virtual bool IsValidFor(FormType type)
		{
			return true;
		}

		public virtual void Accept(IElementVisitor visitor)
		{
			visitor.EnterVisitor(this);
			visitor.Visit(this);
			visitor.LeaveVisitor(this);
		}

		/// <summary>
		/// The name an element of the type is written under: the type's first declared name (CTRL_...), which the
		/// readers look for; the type's ToString may give one of the other names the enum declares for the value.
		/// </summary>
		internal static string SerializationName(RuntimeControlType type)
		{
			return typeof(RuntimeControlType).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static).First(field => type.Equals(field.GetValue(null))).Name;
		}

		public virtual void WriteToXml<TProperty>(XmlTextWriter xtw, object context) where TProperty : IStringInitialize, new()
		{
			xtw.WriteStartElement(SerializationName(Type));
			SerializeToXml<TProperty>(xtw);
			xtw.WriteEndElement();
		}

		public virtual void ReadFromXml<TProperty>(FormType formType, XPathNavigator path, object context) where TProperty : IStringInitialize, new()
		{
			// Its own Properties element: a container's element also holds its controls' properties.
			DeserializeFromXml<TProperty>(path.SelectSingleNode("Properties") ?? path);
		}

		#region IControl Members

		string IControl.ControlName
		{
			get { return Name; }
		}

		object IControl.PropertyObject
		{
			get { return this; }
		}

		IControl IControl.Parent
		{
			get { return Parent; }
		}

		public virtual IEnumerable<IControl> Children
		{
			get { return Enumerable.Empty<IControl>(); }
		}

		#endregion

		public override string ToString()
		{
			return Name ?? Type.ToString();
		}
	}
}
