/*
 * Holds the objects a pattern instance generates, grouped by pattern object id. InstanceObjects
 * keeps the groups in an OrderedDictionary, so enumeration follows the order in which each id was
 * first added. Adding an id that is already present replaces that group with a new one holding the
 * old objects followed by the new ones. Objects, GeneratedObjects and Guids are lazy views that
 * flatten the groups in that order. Each InstanceObject ties a pattern object to an instance or
 * model, an element, a resolved name and description, and the KB object generated for it.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns.Definition;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.Patterns.Engine
{
	public class InstanceObjects : IEnumerable<InstanceObject>
	{
		readonly PatternInstance m_Instance;
		/// <summary>
		/// Maps group id strings to InstanceObjectsGroup values. Assigning to an existing key keeps
		/// its position, so a merged group stays where it was first added.
		/// </summary>
		readonly OrderedDictionary m_Groups;

		internal InstanceObjects(PatternInstance instance)
		{
			m_Instance = instance;
			m_Groups = new OrderedDictionary();
		}

		public PatternInstance Instance
		{
			get { return m_Instance; }
		}

		public InstanceObjectsGroup GetGroup(PatternObject patternObject)
		{
			return GetGroup(patternObject.Id);
		}

		/// <summary>
		/// An unknown id returns null rather than throwing.
		/// </summary>
		public InstanceObjectsGroup GetGroup(string id)
		{
			if (m_Groups.Contains(id))
			{
				return (InstanceObjectsGroup)m_Groups[id];
			}
			return null;
		}

		internal void Add(PatternObject patternObj, IEnumerable<InstanceObject> objs)
		{
			Add(new InstanceObjectsGroup(patternObj, objs));
		}

		/// <summary>
		/// For example, if group "A" holds [x, y] and a group "A" with [z] is added, it becomes a
		/// new group "A" holding [x, y, z] at the same position. It keeps the existing pattern
		/// object, and the incoming one is not used.
		/// </summary>
		internal void Add(InstanceObjectsGroup group)
		{
			if (m_Groups.Contains(group.Id))
			{
				InstanceObjectsGroup existing = (InstanceObjectsGroup)m_Groups[group.Id];
				List<InstanceObject> merged = new List<InstanceObject>(existing);
				merged.AddRange(group.Objects);
				m_Groups[group.Id] = new InstanceObjectsGroup(existing.Group, merged);
			}
			else
			{
				m_Groups.Add(group.Id, new InstanceObjectsGroup(group.Group, group.Objects));
			}
		}

		/// <summary>
		/// Matches by Guid rather than by reference, scanning every generated object in order.
		/// </summary>
		internal bool Contains(KBObject kbObject)
		{
			foreach (KBObject obj in GeneratedObjects)
			{
				if (obj.Guid == kbObject.Guid)
					return true;
			}
			return false;
		}

		public IEnumerable<InstanceObject> Objects
		{
			get
			{
				foreach (InstanceObjectsGroup group in m_Groups.Values)
				foreach (InstanceObject o in group.Objects)
					yield return o;
			}
		}

		public IEnumerable<KBObject> GeneratedObjects
		{
			get
			{
				// Yields GeneratedObject as stored, and that value stays null until the internal
				// setter assigns it.
				foreach (InstanceObject o in Objects)
					yield return o.GeneratedObject;
			}
		}

		public IEnumerable<InstanceObjectsGroup> Groups
		{
			get
			{
				foreach (InstanceObjectsGroup group in m_Groups.Values)
					yield return group;
			}
		}

		internal IEnumerable<Guid> Guids
		{
			get
			{
				foreach (KBObject kbObject in GeneratedObjects)
					yield return kbObject.Guid;
			}
		}

		#region IEnumerable<InstanceObject> Members

		public IEnumerator<InstanceObject> GetEnumerator()
		{
			return this.Objects.GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		#endregion
	}

	public class InstanceObjectsGroup : IEnumerable<InstanceObject>
	{
		readonly PatternObject m_Group;
		/// <summary>
		/// Filled from the constructor's sequence. Objects exposes it only through a read-only
		/// view.
		/// </summary>
		readonly Common.Collections.BaseCollection<InstanceObject> m_GroupObjects;

		public InstanceObjectsGroup(PatternObject group, IEnumerable<InstanceObject> groupObjects)
		{
			m_Group = group;
			m_GroupObjects = new Common.Collections.BaseCollection<InstanceObject>(groupObjects);
		}

		public override string ToString()
		{
			return string.Format("{0} - {1} object(s)", Group.Id, Count);
		}

		public string Id
		{
			get
			{
				return Group.Id;
			}
		}

		public PatternObject Group
		{
			get { return m_Group; }
		}

		public int Count
		{
			get { return m_GroupObjects.Count; }
		}

		public Common.Collections.IBaseCollection<InstanceObject> Objects
		{
			get { return m_GroupObjects.AsReadOnly(); }
		}

		public IEnumerable<KBObject> GeneratedObjects
		{
			get
			{
				return Objects.ConvertAll<KBObject>(delegate(InstanceObject instanceObject) { return instanceObject.GeneratedObject; });
			}
		}

		/// <summary>
		/// Filters on the runtime type of each generated object, so entries whose GeneratedObject
		/// is null are skipped because the is test fails on null.
		/// </summary>
		public IEnumerable<TKBObject> GetObjects<TKBObject>() where TKBObject : KBObject
		{
			foreach (InstanceObject obj in Objects)
			{
				if (obj.GeneratedObject is TKBObject)
				{
					yield return (TKBObject)obj.GeneratedObject;
				}
			}
		}

		#region IEnumerable<InstanceObject> Members

		public IEnumerator<InstanceObject> GetEnumerator()
		{
			return m_GroupObjects.GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		#endregion
	}

	public class InstanceObject
	{
		readonly KBModel m_Model;
		readonly PatternObject m_Object;
		readonly PatternInstance m_Instance;
		readonly PatternInstanceElement m_Element;
		KBObject m_GeneratedObject;
		bool m_Generate;
		string m_Name;
		string m_Description;

		/// <summary>
		/// Instance may be null only for a global pattern object, and a model is then required.
		/// Generate starts as true. Name and Description are resolved once here and change
		/// afterwards only through their setters.
		/// </summary>
		internal InstanceObject(PatternObject patternObject, KBModel model, PatternInstance instance, PatternInstanceElement element)
		{
			if (instance == null && !patternObject.Global)
				throw new ArgumentNullException("instance");

			if (instance == null && model == null)
				throw new ArgumentNullException("model");

			this.m_Model = model;
			this.m_Object = patternObject;
			this.m_Instance = instance;
			this.m_Element = element;

			this.m_Generate = true;

			this.m_Name = patternObject.ResolvedName(Instance, Element);
			this.m_Description = patternObject.ResolvedDescription(Instance, Element);
		}

		public KBModel Model
		{
			get { return m_Model; }
		}

		public Module Module
		{
			get
			{
				// A global object without an instance falls back to the model's root module, which
				// the constructor guarantees is available.
				return m_Instance != null ? m_Instance.Module : m_Model.RootModule;
			}
		}
		
		public PatternObject Object
		{
			get { return m_Object; }
		}
		
		public PatternInstance Instance 
		{ 
			get { return m_Instance; }
		}
		
		public PatternInstanceElement Element
		{ 
			get { return m_Element; }
		}

		public KBObject GeneratedObject
		{
			get { return m_GeneratedObject; }
			internal set { m_GeneratedObject = value; }
		}

		public bool Generate
		{
			get { return m_Generate; }
			set { m_Generate = value; }
		}

		public Guid Type
		{
			get
			{
				return Object.Type;
			}
		}

		public QualifiedName QualifiedName
		{
			get
			{
				// Built anew on each read from the current Module and Name, so it follows later
				// changes to Name.
				return new QualifiedName(Module, Name);
			}
		}

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

		/// <summary>
		/// A three-state flag that is null until it is assigned.
		/// </summary>
		public bool? SaveObject
		{
			get;
			set;
		}
	}
}
