/*
 * Asks a COM connection factory, found by ProgID, for a connection string and a version number for
 * a knowledge base path. The factory type and instance are static, created once on first use and
 * shared by every later call. Failures of the late-bound call are converted to
 * KnowledgeBaseException, except that a COMException wrapped by the invoked method is rethrown on
 * its own.
 */
using System;
using System.Data.OleDb;

using System.Reflection;

using System.Runtime.InteropServices;

namespace GXKnowledgeBase.GXPublic
{
	internal class GXPublicConnectionFactory
	{
		private static Type m_FactoryType;
		private static object m_FactoryInstance;

		/// <summary>
		/// The private constructor keeps the class static-only.
		/// </summary>
		private GXPublicConnectionFactory ()
		{
		}

		public static string ConnectionString (String kbPath, ref Int32 version)
		{
			if ( m_FactoryInstance == null )
				CreateFactoryInstance ();
			// The array slot, not the ref argument, is what the COM call can update, so version is
			// copied back from parameters[1] after the call.
			object[] parameters = new object[]{kbPath, version};
			ParameterModifier pm = new ParameterModifier(2);
			// Marks the second argument (index 1) as by-reference so the factory can write the
			// version back.
			pm [1] = true;
			string result;
			try
			{
				result = (string)m_FactoryType.InvokeMember ( "ConnectionString",
					BindingFlags.InvokeMethod, null, m_FactoryInstance, parameters, new ParameterModifier[]{pm}, null, null );
				version = (int)parameters[1];
			}
			catch ( COMException ex )
			{
				throw new KnowledgeBaseException ( String.Format ( "The current GXPublic Factory does not support the ConnectionString method.\r\n{0}", ex.Message ) );
			}
			catch ( TargetInvocationException ex )
			{
				// A COMException thrown inside the factory method reaches the caller unwrapped.
				// Any other inner error becomes a KnowledgeBaseException.
				if ( ex.InnerException != null &&  ex.InnerException is COMException )
					throw ex.InnerException;
				else
					throw new KnowledgeBaseException ( String.Format ( "The current GXPublic Factory does not support the ConnectionString method.\r\n{0}", ex.Message ) );
			}
			catch ( MemberAccessException ex )
			{
				throw new KnowledgeBaseException ( String.Format ( "The current GXPublic Factory does not support the ConnectionString method.\r\n{0}", ex.Message ) );
			}
			return result;
		}

		private static void CreateFactoryInstance ()
		{
			string factoryProgId = "GXPublicFactory.ConnectionFactory";
			m_FactoryType = Type.GetTypeFromProgID ( factoryProgId );
			if (m_FactoryType == null) 
				throw new KnowledgeBaseException ( "Could not connect to GXpublic. It may not have been installed during GeneXus setup. You may need to reinstall GeneXus and/or GXpublic." );
			// Only this method assigns the factory instance, so ConnectionString creates it just
			// once.
			m_FactoryInstance = Activator.CreateInstance ( m_FactoryType );
		}
	}
}
