/*
 * Environments of a model and the list that holds them. An environment cannot change after
 * construction, and it keeps its model so that ActualGenerator can fall back to the model's
 * Default environment. The list wraps an ArrayList, searches it linearly by id or by name, and is
 * filled only through the internal Add.
 */
using System;
using System.Collections;

namespace GXKnowledgeBase
{
	/// <summary>
	/// Summary description for GXModelEnvironment.
	/// </summary>
	public class GXModelEnvironment
	{
		internal const string k_DefaultEnvironment = "Default";
		internal const string k_ReorgEnvironment = "Reorg";
		readonly GXModel m_Model;
		readonly int m_Id;
		readonly string m_Name;
		readonly string m_Platform;
		readonly int m_GeneratorId;
		readonly GeneratorTarget m_Target;

		internal GXModelEnvironment(GXModel model, int id, string name, string platform,
			int generatorId, GeneratorTarget target)
		{
			m_Model = model;
			m_Id = id;
			m_Name = name;
			m_Platform = platform;
			m_GeneratorId = generatorId;
			m_Target = target;
		}

		public override string ToString()
		{
			return (string.Format("{0} ({1})", Name, Platform));
		}

		public int Id
		{
			get { return m_Id; }
		}

		public string Name
		{
			get { return m_Name; }
		}

		public string Platform
		{
			get { return m_Platform; }
		}

		public int GeneratorId
		{
			get { return m_GeneratorId; }
		}

		public GeneratorTarget Target
		{
			get { return m_Target; }
		}

		public int ActualGenerator
		{
			get
			{
				// A generator id of 0 means inherit. Any environment other than "Default" then
				// returns the Default environment's GeneratorId, so Reorg with 0 takes Default's
				// 15.
				if (GeneratorId == 0 && Name != k_DefaultEnvironment)
				{
					return m_Model.DefaultEnvironment.GeneratorId;
				}
				return GeneratorId;
			}
		}
	}

	/// <summary>
	/// Summary description for GXModelEnvironmentList.
	/// </summary>
	public class GXModelEnvironmentList : IEnumerable
	{
		const int k_DefaultCount = 2;
		private ArrayList m_List = new ArrayList();

		public GXModelEnvironmentList()
		{
		}

		public GXModelEnvironment this[int id]
		{
			get
			{
				// On repeated ids the first match wins, and null comes back when nothing matches.
				foreach (GXModelEnvironment env in this)
				{
					if (env.Id == id)
					{
						return env;
					}
				}
				return null;
			}
		}

		public GXModelEnvironment this[string name]
		{
			get
			{
				foreach (GXModelEnvironment env in this)
				{
					if (env.Name == name)
					{
						return env;
					}
				}
				return null;
			}
		}

		public bool IsDefault()
		{
			// At most two environments counts as default: a count of 2 gives true and 3 gives
			// false.
			return Count <= k_DefaultCount;
		}

		#region ICollection
		public int Count
		{
			get
			{
				return m_List.Count;
			}
		}

		internal int Add(GXModelEnvironment env)
		{
			if (env == null)
			{
				throw (new ArgumentNullException("Environment object cannot be null."));
			}

			return m_List.Add(env);
		}
		#endregion

		#region IEnumerable
		public IEnumerator GetEnumerator()
		{
			return m_List.GetEnumerator();
		}
		#endregion
	}
}
