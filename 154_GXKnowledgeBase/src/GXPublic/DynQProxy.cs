/*
 * Wraps a late-bound COM object created from a versioned ProgID and forwards calls to it through
 * Type.InvokeMember. The constructor throws KnowledgeBaseException when the ProgID is not
 * registered. SetKBase passes a knowledge base path to the object, and the other methods pass a
 * model id and ArrayLists to it unchanged.
 */
using System;
using System.Collections;
using System.Reflection;

namespace GXKnowledgeBase.GXPublic
{
	internal class DynQProxy
	{
		private Type m_DynQueryType;
		private object m_DynQuery;

		internal DynQProxy (int gxpVersion)
		{
			// Example: gxpVersion 5 gives "GxPublic.GxDynQuery.5", while any version below 4, such
			// as 3, gives "GxPublic.GxDynQuery.1".
			string DynQProgId = string.Format ("GxPublic.GxDynQuery.{0}", GetDynQVersion(gxpVersion));
			m_DynQueryType = Type.GetTypeFromProgID (DynQProgId);
			if (m_DynQueryType == null) 
				throw new KnowledgeBaseException ( string.Format ("Could not find {0} type. DynQ is not properly registered.", DynQProgId) );
			m_DynQuery = Activator.CreateInstance ( m_DynQueryType );
		}

		private int GetDynQVersion (int gxpVersion)
		{
			if ( gxpVersion >= 4 )
				return gxpVersion;
			else
				return 1;
		}

		internal void SetKBase (string kbpath)
		{
			m_DynQueryType.InvokeMember ( "SetKBase",
				BindingFlags.InvokeMethod, null, m_DynQuery, new object[] { kbpath } );
		}

		public void GetRelatedAttributes (Int32 modelId, ArrayList attIds, ArrayList relatedAttIds)
		{
			m_DynQueryType.InvokeMember ( "GetRelatedAttributes",
				BindingFlags.InvokeMethod, null, m_DynQuery, new object[] { modelId, attIds, relatedAttIds } );
		}

		public String GetSqlStatement (Int32 modelId, ArrayList attIds, string whereStr, ArrayList orders, ArrayList aliases)
		{
			object sql = null;
			// A non-null aliases list selects the five-argument GetSqlStatement2. With no aliases,
			// the four-argument GetSqlStatement is called.
			if (aliases != null)
				sql = m_DynQueryType.InvokeMember ( "GetSqlStatement2",
					BindingFlags.InvokeMethod, null, m_DynQuery, new object[] { modelId, attIds, whereStr, orders, aliases } );
			else
				sql = m_DynQueryType.InvokeMember ( "GetSqlStatement",
					BindingFlags.InvokeMethod, null, m_DynQuery, new object[] { modelId, attIds, whereStr, orders } );

			return (string)sql;
		}
	}
}
