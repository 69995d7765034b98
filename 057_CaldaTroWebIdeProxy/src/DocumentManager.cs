/*
 * Tracks the objects open in one session, keyed by GxEntityKey, along with a list of keys marked
 * through AddInserted. When an object opens and its inner key is marked, the mark is consumed and
 * ONLY_HEADER_PROP is set true on the object. Close deletes any object whose flag is still true,
 * sends an AfterDeleteKBObjectEventArgs UI event with its key and parent, and then drops it from
 * the open set. Both collections have their own locks; Open takes m_openObjects before m_inserted.
 */
using System;
using System.Collections.Generic;
using CaldaTro.WebIdeProxy.Helpers;
using CaldaTro.WebIdeProxy.Output;
using Jalnora.Architecture.BL.Framework;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.IO;
using Jalnora.Architecture.Common;
using CaldaTro.WebIdeProxy.Object;
using CaldaTro.WebIdeProxy.DesignerContentManager;
using Jalnora.Udm.Framework;

namespace CaldaTro.WebIdeProxy
{
	public class DocumentManager
	{
		private readonly Dictionary<GxEntityKey, GxKBObject> m_openObjects = new Dictionary<GxEntityKey, GxKBObject>();
		readonly List<EntityKey> m_inserted = new List<EntityKey>();

		internal bool TryGetObject(KBObject obj, out GxKBObject gxkbo)
		{
			gxkbo = null;
			GxEntityKey key = new GxEntityKey(obj.Key);

			lock (m_openObjects)
			{
				if (m_openObjects.ContainsKey(key))
				{
					gxkbo = m_openObjects[key];
					return true;
				}
			}
			return false;
		}

		public bool IsOpen(GxEntityKey key)
		{
			lock (m_openObjects)
			{
				return m_openObjects.ContainsKey(key);
			}
		}

		public void Open(GxKBObject obj)
		{
			lock (m_openObjects)
			{
				// The indexer replaces any object already open under the same key.
				m_openObjects[obj.Key] = obj;
				lock (m_inserted)
				{
					if (m_inserted.Contains(obj.InnerKBObject.Key))
					{
						m_inserted.Remove(obj.InnerKBObject.Key);
						obj.InnerKBObject["ONLY_HEADER_PROP"] = true;
					}
				}
			}
		}

		internal void AddInserted(EntityKey key)
		{
			lock (m_inserted)
			{
				if (!m_inserted.Contains(key))
				{
					m_inserted.Add(key);
				}
			}
		}

		public void Close(GxEntityKey key)
		{
			lock (m_openObjects)
			{
				if (m_openObjects.ContainsKey(key))
				{
                    GxKBObject obj = m_openObjects[key];
                    object flag = obj.InnerKBObject.GetPropertyValue("ONLY_HEADER_PROP");
					// A missing or non-bool value counts as false, so only a true flag triggers
					// the delete.
					if (flag is bool && (bool)flag)
					{
						try
						{
							obj.InnerKBObject.Delete();
                            // ParentId is an empty string when the object has no parent.
                            OutputService.Instance.AddUIEvent("AfterDeleteKBObjectEventArgs", GxUtil.ToJson(new AfterDeleteArgs { Key = obj.Key.Serialize(), ParentId = obj.InnerKBObject.Parent == null ? "" : obj.Parent.Key.Serialize() }));
						}
						catch (System.Exception e)
						{
							OutputService.Instance.AddErrorLine(e.Message);
						}
                    }
					
					// The entry is removed even when the delete failed.
					m_openObjects.Remove(key);
				}
			}
		}

		public List<GxKBObject> OpenObjects
		{
			get
			{
				// Returns a copy, so callers can iterate without holding the lock.
				List<GxKBObject> list = new List<GxKBObject>();
				lock (m_openObjects)
				{
					foreach (GxKBObject obj in m_openObjects.Values)
						list.Add(obj);
				}
				return list;
				
			}
		}

		private class AfterDeleteArgs
		{
			public string Key { get; set; }
			public string ParentId { get; set; }
		}
    }
}
