/*
 * Wraps a PatternInstance as an object tree. The root holds a business component name, an optional
 * notifications element and an ordered list of levels, all loaded from and saved to the instance's
 * root PatternInstanceElement. Load caches the built object in a property on the PatternInstance
 * and subscribes to the pattern part's InstanceChanged event. The event's handler drops that cache
 * entry and unsubscribes, so the next Load rebuilds the object. FastLoad reuses a cached object
 * when one exists, but it neither caches nor subscribes. GetElement maps an element's internal
 * path onto the matching object by walking its segments down from this root.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Common.Language;
using Jalnora.Common.Collections;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;

namespace Jalnora.Patterns.WorkWithDevices
{
	 public class WorkWithDevicesInstance : IWorkWithDevicesInstanceElement
	 {
		 #region Cache within PatternInstance
		 
		private static string INSTANCE_CACHE_PROPERTY
		{
			// The cache key embeds the pattern definition's name.
			get { return string.Format("Instance::{0}::Object", WorkWithDevicesPattern.Definition.Name); }
		}
		
		public static WorkWithDevicesInstance Load(PatternInstance instance)
		{
			if (instance == null)
				throw new ArgumentNullException("instance");
			
			// A hit returns the same object on repeated loads until InstanceChanged resets the
			// property.
			WorkWithDevicesInstance cacheObject = TryGetCached(instance);
			if (cacheObject != null)
				return cacheObject;
			
			WorkWithDevicesInstance result = new WorkWithDevicesInstance(instance);
			// The handler belongs to the object being cached, so a change to the instance both
			// clears the cached entry and detaches this handler.
			instance.PatternPart.InstanceChanged += new EventHandler<InstanceChangedEventArgs>(result.AssociatedInstance_InstanceChanged);
			instance.SilentSetPropertyValue(INSTANCE_CACHE_PROPERTY, result);

			return result;
		}

		/// <summary>
		/// Loads the instance without using the Cache of the PatternInstance.
		/// </summary>
		/// <param name="instance">The pattern instance.</param>
		/// <returns>The pattern instance object</returns>
		public static WorkWithDevicesInstance FastLoad(PatternInstance instance)
		{
			if (instance == null)
				throw new ArgumentNullException("instance");

			WorkWithDevicesInstance cacheObject = TryGetCached(instance);
			if (cacheObject != null)
				return cacheObject;

			// Built without touching the cache or the event, so later changes to the instance are
			// not tracked for this object.
			WorkWithDevicesInstance result = new WorkWithDevicesInstance(instance);
	  		return result;
		}
		
		private static WorkWithDevicesInstance TryGetCached(PatternInstance instance)
		{
			return instance.GetPropertyValue<WorkWithDevicesInstance>(INSTANCE_CACHE_PROPERTY);
		}

		private void AssociatedInstance_InstanceChanged(object sender, InstanceChangedEventArgs args)
		{
			args.Instance.ResetProperty(INSTANCE_CACHE_PROPERTY);
			// Removing with a new delegate works because delegates compare equal by target and
			// method; this makes the subscription fire only once.
			args.Instance.PatternPart.InstanceChanged -= new EventHandler<InstanceChangedEventArgs>(AssociatedInstance_InstanceChanged);
		}

		#endregion
		 
		 #region Catalogs and Auxiliary Classes
		 
		 public WorkWithDevicesSettings Settings
		 {
		 	// Looked up from the model on every access rather than stored.
		 	get { return WorkWithDevicesSettings.Get(Model); }
		 }
		 
		 #endregion
		 
		 #region Constructors

		 public WorkWithDevicesInstance(KBModel model)
		 {
		 	this.m_Model = model;
		 	// Starts in the model's root module; loading from a PatternInstance replaces this with
		 	// the instance's own module.
		 	this.m_Module = model.RootModule;

		 	this.Initialize();
		 }
		 		 
		 public WorkWithDevicesInstance(PatternInstance instance)
		 	: this(instance.Model)
		 {
		 	this.LoadFrom(instance);
		 }

		 #endregion

		 #region Properties
		
		 public void Initialize()
		 {
		 	this.m_ElementName = "<Unknown>";

		 	m_BusinessComponent = "";
		 	m_IsBusinessComponentDefault = true;

		 	m_Notifications = null;
		 	// A fresh collection is created and its ItemAdded is hooked, so each level added
		 	// afterwards, through AddLevel, loading or Levels.Add, gets this instance as its
		 	// Parent.
		 	m_Levels = new BaseCollection<LevelElement>();
		    m_Levels.ItemAdded += Levels_ItemAdded;
		 }

		 // IWorkWithDevicesInstanceElement members
		 
		 KBModel m_Model;
		 public KBModel Model
		 {
		 	get { return m_Model; }
		 }

		 Module m_Module;
		 public Module Module
		 {
		 	get { return m_Module; }
		 }

		 int m_Id;
		 public int Id
		 {
		 	get { return m_Id; }
		 }

		 string m_Name;
		 public string Name
		 {
		 	get { return m_Name; }
		 	internal set { m_Name = value; }
		 }

		 Transaction m_ParentObject;

		 public Transaction ParentObject
		 {
		 	get { return m_ParentObject; }
		 	private set { m_ParentObject = value; }
		 }
		 
		 #region IWorkWithDevicesInstanceElement
		 WorkWithDevicesInstance IWorkWithDevicesInstanceElement.Instance
		 {
		 	get { return this; }
		 }

		 IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Parent
		 {
		 	// The root has no parent; child elements reach the instance by walking Parent up to
		 	// here.
		 	get { return null; }
		 }
		 #endregion

		 internal string ElementName
		 {
		 	get { return m_ElementName; }
		 }
		 
		 #region BusinessComponent
		 string m_BusinessComponent;
		 bool m_IsBusinessComponentDefault;
		 public string BusinessComponent
		 {
		 	get { return m_BusinessComponent; }
		 	set
		 	{
		 		m_BusinessComponent = value;
		 		// Any assignment marks the value as explicitly set, so SaveTo writes it when it is
		 		// not null.
		 		m_IsBusinessComponentDefault = false;
		 	}
		 }
		#endregion BusinessComponent
		 
		 #region Notifications
		 NotificationsElement m_Notifications;

		 public NotificationsElement Notifications
		 {
		 	get { return m_Notifications; }
		 	// A non-null element is adopted as a child; null simply drops the current one.
		 	set { m_Notifications = value; if (m_Notifications != null) { m_Notifications.Parent = this; } }
		 }
		 #endregion
		 
		#region Levels
		 BaseCollection<LevelElement> m_Levels;

		 public IBaseCollection<LevelElement> Levels
		 {
		 	get { return m_Levels; }
		 }

		 public LevelElement AddLevel()
		 {
		 	LevelElement level = new LevelElement();
		 	m_Levels.Add(level);
		 	return level;
		 }

		 public LevelElement AddLevel(string id)
		 {
		     LevelElement level = new LevelElement(id);
		     m_Levels.Add(level);
		     return level;
		 }

		 public LevelElement FindLevel(string id)
		 {
		 	// Returns the first level whose Id equals the given id by string equality.
		 	return this.Levels.Find(delegate(LevelElement levelElement) { return levelElement.Id == id; });
		 }

		 private void Levels_ItemAdded(object sender, CollectionItemEventArgs<LevelElement> e)
		 {
		 	e.Data.Parent = this;
		 }
		#endregion Levels

		#region Load and Save
		 private void LoadFrom(PatternInstance instance)
		 {
		 	// Fields are reset first, then filled from the root element. ParentObject is set last,
		 	// and its cast throws if the instance's object is neither null nor a Transaction.
		 	this.Initialize();

		 	m_Id = instance.Id;
		 	m_Name = instance.Name;
		 	m_Module = instance.Module;
		 	this.LoadFrom(instance.PatternPart.RootElement);
			this.ParentObject = (Transaction)instance.KBObject;
		 }
		 
		 public void SaveTo(PatternInstance instance)
		 {
		 	this.SaveTo(instance.PatternPart.RootElement);
		 }
		#endregion
		#endregion Properties

		#region LoadAndSave
		 public string InternalPath
		 {
		 	get { return m_InternalPath; }
		 	internal set { m_InternalPath = value; }
		 }
		
		 internal void LoadFrom(PatternInstanceElement element)
		 {
		 	this.InternalPath = element.InternalPath;
		 	
		 	if (element == null)
		 		throw new ArgumentNullException("element");
		 	// Only an element of type "Instance" is accepted, and the check runs before any state
		 	// is reset.
		 	if (element.Type != "Instance")
		 		throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", GetType().FullName, "Instance"));
		 	
		 	
		 	this.Initialize();

		 	m_ElementName = element.Name;
		 	m_BusinessComponent = element.Attributes.GetPropertyValue<string>("businessComponent");
		 	m_IsBusinessComponentDefault = element.Attributes.IsPropertyDefault("businessComponent");

		 	// Children are read in document order. A later notifications child replaces an earlier
		 	// one, each level child is appended, and any other child name is ignored.
		 	foreach (PatternInstanceElement child in element.Children)
		 	{
		 		switch (child.Name)
		 		{
						case "notifications":
						{
							NotificationsElement notifElement = new NotificationsElement();
							notifElement.LoadFrom(child);
							Notifications = notifElement;
							break;
						}
						case "level":
						{
							LevelElement levelElement = new LevelElement();
							levelElement.LoadFrom(child);
							m_Levels.Add(levelElement);
							break;
						}
		 		}
		 	}
		 }

		 internal void SaveTo(PatternInstanceElement element)
		 {
		 	if (element == null)
		 		throw new ArgumentNullException("element");
		 	if (element.Type != "Instance")
		 		throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", GetType().FullName, "Instance"));

		 	element.Initialize();

		 	// The silent serializing marker encloses all of the attribute and child writes below
		 	// and is reset at the end.
		 	element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
		 	// Written only when the value was explicitly set, or loaded as non-default, and is not
		 	// null.
		 	SaveAttribute(element, "businessComponent", m_BusinessComponent, m_IsBusinessComponentDefault);
		 	
		 	if (m_Notifications != null)
		 	{
		 		// Notifications is written first, then one "level" child per level in collection
		 		// order; GetElement's one-based level[n] indices count in that order.
		 		PatternInstanceElement child = element.Children.AddNewElement("notifications");
		 		m_Notifications.SaveTo(child);
		 	}
		 	
		 	if (m_Levels != null)
		 	{
		 		foreach (LevelElement level in m_Levels)
		 		{
		 			PatternInstanceElement child = element.Children.AddNewElement("level");
		 			level.SaveTo(child);
		 		}
		 	}
        
		 	// InternalPath is refreshed from the saved element after its children have been added.
		 	InternalPath = element.InternalPath;
		 	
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
		 public WorkWithDevicesInstance Clone()
		 {
		 	// The model constructor yields an unloaded object, so Id, Name, Module, ParentObject
		 	// and the element name are not copied. Assigning BusinessComponent marks it as
		 	// non-default.
		 	WorkWithDevicesInstance clonedInstance = new WorkWithDevicesInstance(this.Model);
		 	clonedInstance.BusinessComponent = this.BusinessComponent;
		 	
		 	if(this.Notifications != null)
		 	{
		 		clonedInstance.Notifications = this.Notifications.Clone();
		 	}
		 	
		 	foreach(LevelElement level in Levels)
		 	{
		 		// Adding through Levels fires ItemAdded, so each cloned level is parented to the
		 		// clone.
		 		clonedInstance.Levels.Add(level.Clone());
		 	}

		 	return clonedInstance;
		 }

		 IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
		 {
		 	return this.Clone();
		 }

		#endregion
		 
		#region GetElement
		public TElement GetElement<TElement>(PatternInstanceElement element)
				    	where TElement : class
       	{
       		if(element == null)
       			throw new ArgumentNullException("element");

       		string path = element.InternalPath;
       		// Example: "/instance/level[2]/x" splits, dropping empty entries, into instance,
       		// level[2] and x. The first segment must be "instance" and is removed before walking.
       		List<string> segments = new List<string>(path.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries));
       		if(segments.Count < 1 || segments[0] != "instance")
              throw new PatternInstanceException(string.Format("Element with path {0} not found in instance", element.Path));
       		segments.RemoveAt(0);
       		
       		object retElement = GetElement(segments);
       		// A null result passes through as null; a non-null result of the wrong type throws.
       		if(retElement != null && !(retElement is TElement))
       			throw new PatternInstanceException(string.Format("Element with path {0} is not of type {1}", path, typeof(TElement).FullName));
       		
       		return retElement as TElement;
       }

		 /// <summary>
		 /// Matches a word-character name followed by an optional bracketed one-based index.
		 /// </summary>
		 static Regex ms_Regex = new Regex(@"(?<name>\w*)(\[(?<index>[0-9]+)\])?");

		internal static void ParseChildPath(string childPath, out string childName, out int childIndex)
		{
			Match match = ms_Regex.Match(childPath);
       		// When the name group is empty, for example a segment that starts with a non-word
       		// character, the whole segment is kept as the name.
       		childName = childPath;
       		if(match.Groups["name"].Length > 0)
       			childName = match.Groups["name"].Value;

       		childIndex = 0;
       		// Converts the one-based path index to zero-based. For example, "level[2]" gives name
       		// level and index 1, and no index gives 0. "level[0]" gives -1, which GetElement
       		// treats as not found.
       		if(match.Groups["index"].Length > 0 && int.TryParse(match.Groups["index"].Value, out childIndex))
       			childIndex--;
		}
		
		 internal object GetElement(List<string> path)
		 {
		 	if(path.Count == 0)
		 		return this;
		 
		 	string childName;
		 	int childIndex;
		 	ParseChildPath(path[0], out childName, out childIndex);

		 	// Consumes the first segment from the caller's list, which is then passed on and
		 	// shrinks at each level of descent.
		 	path.RemoveAt(0);
		 	switch (childName)
		 	{
		 		case "notifications":
		 			if (Notifications != null)
		 				return Notifications.GetElement(path);
		 			return null;

		 		 case "level":
		 		 	// An index outside 0 to Count-1 returns null rather than throwing; an unknown
		 		 	// child name throws below.
		 		 	if (Levels != null && childIndex >= 0 && childIndex < Levels.Count)
		 		 		return Levels[childIndex].GetElement(path);
		 		 	return null;
		 	}
		
		 	throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childName, GetType()));
		 }
		#endregion
		 
		 public override string ToString()
		 {
		 	return "Work With for Smart Devices";
		 }
		 
		protected string m_ElementName;
		string m_InternalPath;

	}
}
