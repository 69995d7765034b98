/*
 * Declares what every web form tag exposes: its XML node and text, the object and model it belongs
 * to, its WebTagType, a property definition beside the property values, and readers that return
 * one property as a string, number or flag. Bulk transfer goes through a Hashtable in
 * GetProperties and SetProperties, each reporting success as a bool.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Parts.WebForm
{
	/// <summary>
	/// A tag of a web form's XML, with the properties of the control it stands for.
	/// </summary>
	public interface IWebTag
	{
		KBObject ContainerObject { get; }
		KBModel Model { get; }
		WebTagType Type { get; }
		bool IsElement { get; }
		bool IsText { get; }
		bool IsUserControl { get; }
		string UserControlId { get; }
		XmlNode Node { get; }
		string NodeValue { get; }
		/// <summary>
		/// Data is the only member callers can set; every other member is read-only through this
		/// interface.
		/// </summary>
		object Data { get; set; }
		PropertiesObject PropertiesDefinition { get; }
		PropertiesObject Properties { get; }
		bool GetProperties(Hashtable props);
		bool SetProperties(Hashtable props);
		bool SaveProperties();
		void OnBeforeLoadingProperties(PropertiesObject propObj);
		string ValStr(string propName);
		string ValStrRaw(string propName);
		int ValNum(string propName);
		bool ValBool(string propName);
		IEnumerable<IMemberInfo> Events { get; }
		IEnumerable<IMemberInfo> Methods { get; }
	}
}
