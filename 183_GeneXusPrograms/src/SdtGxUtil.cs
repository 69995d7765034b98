/*
 * Gives generated code access to web IDE helper routines: a unique GUID string, raising an
 * invalid-operation error, a prefix test and debug error output. Only getuniqueguidstr goes
 * through the wrapped helper instance, which is created on first use. The other methods call
 * static helpers and ignore that instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The KB facade's helpers (GxUtil): a new unique id for a session.
	/// </summary>
	[Serializable]
	public class SdtGxUtil : GxUserType, IGxExternalObject
	{
		private static Hashtable mapper;
		protected CaldaTro.WebIdeProxy.Helpers.GxUtil GxUtil_externalReference = null ;
		public SdtGxUtil( )
		{
			initialize();
		}

		public SdtGxUtil( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		/// <summary>
		/// Returns null for every name, since the map is never filled here.
		/// </summary>
		public override string JsonMap( string value )
		{
			if ( mapper == null )
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		/// <summary>
		/// Uses the lazily created helper and asks it for a new string on each call.
		/// </summary>
		public string getuniqueguidstr( )
		{
			return ((CaldaTro.WebIdeProxy.Helpers.GxUtil)ExternalInstance).GetUniqueGuidStr();
		}

		public void invalidoperationexception( )
		{
			CaldaTro.WebIdeProxy.Helpers.GxUtil.InvalidOperationException();
		}

		/// <summary>
		/// Forwards both strings unchanged; nothing is checked here.
		/// </summary>
		public bool startswith( string gxTp_text ,
		                        string gxTp_substr )
		{
			return CaldaTro.WebIdeProxy.Helpers.GxUtil.StartsWith(gxTp_text, gxTp_substr);
		}

		public void debugerror( string gxTp_message )
		{
			CaldaTro.WebIdeProxy.Helpers.GxUtil.DebugError(gxTp_message);
		}

		#region ExternalInstance
		/// <summary>
		/// Created on first read when nothing was assigned; the setter's cast rejects any other
		/// type.
		/// </summary>
		public object ExternalInstance
		{
			get 
			{
				if ( GxUtil_externalReference == null )
				{
					GxUtil_externalReference = new CaldaTro.WebIdeProxy.Helpers.GxUtil();
				}
				return GxUtil_externalReference;
			}

			set 
			{
				GxUtil_externalReference = (CaldaTro.WebIdeProxy.Helpers.GxUtil)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
