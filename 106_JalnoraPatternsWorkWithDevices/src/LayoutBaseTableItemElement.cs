/*
 * Models one element of a work-with-devices pattern instance tree that carries only an identifier,
 * and loads it from or saves it to a PatternInstanceElement. Id keeps a flag telling whether it
 * still holds its default. SaveTo writes the id attribute only when that flag is clear and the
 * value is not null. Parent is assigned internally by an owner, and Instance walks up through it
 * to the root. GetElement resolves a child path, which succeeds here only when the path is empty.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Collections;
using Jalnora.Common.Language;
using CaldaTro.Common;
using CaldaTro.Common.CodeGeneration;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices
{
	
	 public class LayoutBaseTableItemElement : IWorkWithDevicesInstanceElement
	 {
		#region Constructors

		 public LayoutBaseTableItemElement()
		 {
		 	Initialize();
		 }
		 
		public LayoutBaseTableItemElement(string id)
		{
			Initialize();
			Id = id;
		}
		 #endregion

		 #region Properties
		
		 /// <summary>
		 /// Resets to defaults; the id counts as default until the Id setter or LoadFrom says
		 /// otherwise.
		 /// </summary>
		 public virtual void Initialize()
		 {
		 	m_ElementName = "<Unknown>";
		 	m_Id = "";
		 	m_IsIdDefault = true;
		 }

		 // IWorkWithDevicesInstanceElement members
		 public  WorkWithDevicesInstance Instance
		 {
		 	// Delegates up the Parent chain, so Parent must already be set or this throws a
		 	// NullReferenceException.
		 	get { return Parent.Instance; }
		 }

		 IWorkWithDevicesInstanceElement m_Parent;
		 public IWorkWithDevicesInstanceElement Parent
		 {
		 	get { return m_Parent; }
		 	internal set { m_Parent = value; }
		 }
		 IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Parent
		 {
		 	get { return this.Parent; }
		 }

		 internal string ElementName
		 {
		     get { return m_ElementName; }
		 }

		 string m_Id;
		 bool m_IsIdDefault;
		 public string Id
		 {
		 	get { return m_Id; }
		 	// Any assignment, even an empty string, marks the id as explicitly set.
		 	set { m_Id = value; m_IsIdDefault = false; }
		 }

		 string m_InternalPath;
		 public string InternalPath
		 {
		 	get { return m_InternalPath; }
		 	internal set { m_InternalPath = value; }
		 }

		#endregion Properties

		#region LoadAndSave
		 internal virtual void LoadFrom(PatternInstanceElement element)
		 {
		 	this.InternalPath = element.InternalPath;
		 	if (element == null)
		 		throw new ArgumentNullException("element");

		 	// InternalPath is copied before Initialize, which leaves it untouched while the other
		 	// fields are reset and then read back from the attributes.
		 	this.Initialize();

		 	m_ElementName = element.Name;
		 	m_Id = element.Attributes.GetPropertyValue<string>("id");
		 	m_IsIdDefault = element.Attributes.IsPropertyDefault("id");
		 }

		 internal virtual void SaveTo(PatternInstanceElement element)
		 {
		 	if (element == null)
		 		throw new ArgumentNullException("element");

		 	element.Initialize();
		 	
		 	// Marker property set silently before the write and reset at the end of the method.
		 	element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
		 	SaveAttribute(element, "id", m_Id, m_IsIdDefault);
		        
		 	this.InternalPath = element.InternalPath;
		 	
		 	element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		 }

		 private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		 {
		 	if (!isAttDefault)
		 		if (attValue != null)
		 			element.Attributes.SilentSetPropertyValue(attName, attValue);
		 }

		#endregion
		 
		#region Clonation
		 /// <summary>
		 /// Clones only children and the element header.
		 /// </summary>
		 public LayoutBaseTableItemElement Clone()
		 {
		 	// Only Id is copied; assigning it through the property marks the clone's id as
		 	// non-default even when the source id was default.
		 	LayoutBaseTableItemElement clonedElement = new LayoutBaseTableItemElement();
		 	clonedElement.Id = this.Id;
		 	return clonedElement;
		 }

		 IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
		 {
		 	return this.Clone();
		 }

		#endregion
		 
		#region GetElement
		 
		internal virtual object GetElement(List<string> path)
		 {
		 	// An empty path addresses this element; any remaining segment reaches the exception
		 	// below.
		 	if(path.Count == 0)
		 		return this;
		 	
		 	string childName = path[0];
		 	
			throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childName, GetType()));
		 }
		#endregion
		 
		public override string ToString()
		{
			return ElementName;
		}

		protected string m_ElementName;
	
	}

}
