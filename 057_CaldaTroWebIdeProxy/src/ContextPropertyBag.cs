/*
 * Keeps named context values in four separate typed stores (string, int, bool, object), each
 * guarded by its own lock. Setters add or overwrite an entry. Getters return a default of empty
 * string, 0, false or null when the name is absent. Only the object store supports removal.
 */
using System.Collections.Generic;

namespace CaldaTro.WebIdeProxy
{
	public class ContextPropertyBag
	{
		/// <summary>
		/// The stores are independent: one name can hold a string, an int, a bool and an object at
		/// once. Each dictionary is also its own lock object, so calls on different stores never
		/// wait on each other.
		/// </summary>
		private Dictionary<string, string> m_propertiesS = new Dictionary<string, string>();
		private Dictionary<string, int> m_propertiesI = new Dictionary<string, int>();
		private Dictionary<string, bool> m_propertiesB = new Dictionary<string, bool>();
		private Dictionary<string, object> m_propertiesO = new Dictionary<string, object>();

		#region Contains
		/// <summary>
		/// The Contains methods are the only way to tell an absent name from a stored default,
		/// because the getters return the same value in both cases.
		/// </summary>
		public bool ContainsS(string name)
		{
			lock (m_propertiesS)
			{
				return m_propertiesS.ContainsKey(name);
			}
		}

		public bool ContainsI(string name)
		{
			lock (m_propertiesI)
			{
				return m_propertiesI.ContainsKey(name);
			}
		}

		public bool ContainsB(string name)
		{
			lock (m_propertiesB)
			{
				return m_propertiesB.ContainsKey(name);
			}
		}
		
		public bool ContainsO(string name)
		{
			lock (m_propertiesO)
			{
				return m_propertiesO.ContainsKey(name);
			}
		}
		#endregion

		#region Properties
		#region S
		public string GetPropertyS(string name)
		{
			lock (m_propertiesS)
			{
				// A stored null string comes back as null; only an absent name yields
				// string.Empty.
				return (m_propertiesS.ContainsKey(name)) ? m_propertiesS[name] : string.Empty;
			}	
		}

		/// <summary>
		/// A null name makes the dictionary throw ArgumentNullException, here and in every other
		/// method of this class.
		/// </summary>
		public void SetPropertyS(string name, string value)
		{
			lock (m_propertiesS)
			{
				m_propertiesS[name] = value;
			}	
		}
		#endregion
		
		#region I
		public int GetPropertyI(string name)
		{
			lock (m_propertiesI)
			{
				return (m_propertiesI.ContainsKey(name)) ? m_propertiesI[name] : 0;
			}	
		}

		public void SetPropertyI(string name, int value)
		{
			lock (m_propertiesI)
			{
				m_propertiesI[name] = value;
			}	
		}
		#endregion

		#region B
		public bool GetPropertyB(string name)
		{
			lock (m_propertiesB)
			{
				return (m_propertiesB.ContainsKey(name)) ? m_propertiesB[name] : false;
			}	
		}

		public void SetPropertyB(string name, bool value)
		{
			lock (m_propertiesB)
			{
				m_propertiesB[name] = value;
			}	
		}
		#endregion

		#region O
		public object GetPropertyO(string name)
		{
			lock (m_propertiesO)
			{
				return (m_propertiesO.ContainsKey(name)) ? m_propertiesO[name] : null;
			}	
		}

		public void SetPropertyO(string name, object value)
		{
			lock (m_propertiesO)
			{
				m_propertiesO[name] = value;
			}	
		}

		/// <summary>
		/// Removing a name that is not present does nothing.
		/// </summary>
		public void ResetPropertyO(string name){
			lock (m_propertiesO)
			{
				if (m_propertiesO.ContainsKey(name))
				{
					m_propertiesO.Remove(name);
				}
			}	
		}
		#endregion 
		#endregion	
	}
}
