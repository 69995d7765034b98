using System.Collections.Generic;
using Jalnora.Udm.Architecture.Common.Loaders;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Framework.Helpers
{
	/// <summary>
	/// The <see cref="Jalnora.Udm.Architecture.Common.Objects.IUser"/> internal loader.
	/// </summary>
	/// <remarks>
	/// This class implements a simple cache for IUsers. All code has to execute queries using
	/// this class instead of using the UdmLayer to load users system cache is used if
	/// the object is already loaded.
	/// </remarks>
	internal class UserLoader
	{
		private readonly UdmKnowledgeBase m_KB;
		private readonly Dictionary<int, Entity> m_Users;
		private readonly object m_LockObject = new object();

		public UserLoader(UdmKnowledgeBase kb)
		{
			m_KB = kb;
			m_Users = new Dictionary<int, Entity>();
		}

		public Entity Get(int id)
		{
			Entity user;
			// Both the lookup and the load are serialised on one lock, so concurrent callers load
			// each user at most once.
			lock (m_LockObject)
			{
				if (!m_Users.TryGetValue(id, out user))
				{
					user = m_KB.GetEntity(EntityType.BuiltInType.User, id);
					// Users that are not found are not cached and are looked up again on every
					// request.
					if (user != null)
					{
						m_Users[id] = user;
					}
				}
			}
			return user;
		}

	}
}
