/*
 * The base for knowledge-base objects: model, class, id and name are fixed at construction, while
 * description, folder and last update stay settable. Folder and single properties are resolved
 * through the shared KnowledgeBase.KB, and property values are cached per object by name.
 */
using System;
using System.Collections.Specialized;

namespace GXKnowledgeBase
{
	/// <summary>
	/// Identity depends on the key used: hashing uses class and id, ordering uses model, class and id, while Equals
	/// compares last update, class and id.
	/// </summary>
	public class GXObject: IComparable
	{
		private readonly int m_Model;
		private readonly GXClass m_ObjClass;
		private readonly int m_Id;
		private readonly string m_Name;

		private string m_Description;
		private int m_FolderId;
		private DateTime m_LastUpdate;
		private HybridDictionary m_prvProperties;

		internal GXObject(int model, GXClass objClass, int id, string name)
		{
			this.m_Model = model;
			this.m_ObjClass = objClass;
			this.m_Id = id;
			this.m_Name = name;
			this.m_Description = string.Empty;
			this.m_FolderId = 0;
			// Two unsaved objects with the same class and id compare equal, since both keep
			// MinValue here.
			this.m_LastUpdate = DateTime.MinValue;
		}
		internal GXObjectIdKey GetIdKey()
		{
			return new GXObjectIdKey(Model, ObjClass, Id);
		}
		internal GXObjectModifiedIdKey GetModifiedKey()
		{
			return new GXObjectModifiedIdKey(LastUpdate, ObjClass, Id);
		}
		internal GXObjectNameKey GetNameKey()
		{
			return new GXObjectNameKey(Model, ObjClass, Name);
		}
		public override string ToString()
		{
			return Name;
		}
		public string ToLongString()
		{
			return ClassInfo.Name + " " + Name;
		}
		public override bool Equals(object obj)
		{
			// Objects from different models with the same class, id and last update are equal;
			// changing LastUpdate changes Equals results but not the hash code.
			return obj != null && obj is GXObject && GetModifiedKey().Equals(((GXObject)obj).GetModifiedKey());
		}
		public override int GetHashCode()
		{
			return ObjClass.GetHashCode() ^ Id;
		}
		public int CompareTo(object obj)
		{
			// Null fails this test too and throws the ArgumentException below.
			if (obj is GXObject)
			{
				return GetIdKey().CompareTo(((GXObject)obj).GetIdKey());
			}
			throw new ArgumentException("obj is not an instance of the GXObject class.");
		}

		internal int Model
		{
			get { return m_Model; }
		}
		public GXClass ObjClass
		{
			get { return m_ObjClass; }
		}
		public int Id
		{
			get { return m_Id; }
		}
		public string Name
		{
			get { return m_Name; }
		}
		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}
		public DateTime LastUpdate
		{
			get { return m_LastUpdate; }
			set { m_LastUpdate = value; }
		}
		public virtual GXFolder Folder
		{
			// Resolved through the knowledge base on every read; FolderId starts at 0.
			get { return KnowledgeBase.KB.GetFolder(this.Model, m_FolderId); }
		}
		internal int FolderId
		{
			get { return m_FolderId; }
			set { m_FolderId = value; }
		}
		protected internal HybridDictionary m_Properties
		{
			get
			{
				if (m_prvProperties == null)
				{
					// Created on first use and case-insensitive, so names differing only in case
					// share one entry.
					m_prvProperties = new HybridDictionary(true);
				}
				return m_prvProperties;
			}
		}
		public GXClassInfo ClassInfo
		{
			get { return GXClassInfo.GetInfo(ObjClass); }
		}
		public virtual string GetProperty(string propName)
		{
			// With the knowledge base closed this returns only what is already cached, or null;
			// null results are queried again on each call.
			if (m_Properties[propName] == null && KnowledgeBase.KB.IsOpen)
			{
				this.m_Properties[propName] = KnowledgeBase.KB.ObjectLookup.GetProperty(this.Model, ObjClass, Id, propName);
			}
			return (string)this.m_Properties[propName];
		}
	}
}
