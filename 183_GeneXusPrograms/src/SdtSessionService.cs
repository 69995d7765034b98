/*
 * Lets generated code register a session's context with the web IDE session service and fetch it
 * back by session id. The wrapped service is obtained from SessionService.GetInstance on first use
 * rather than constructed, so separate wrappers get their service the same way. Contexts travel as
 * their proxy objects: unwrapped on registration and rewrapped on lookup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The KB facade's session service: registers a session's context.
	/// </summary>
	[Serializable]
	public class SdtSessionService : GxUserType, IGxExternalObject
	{
		private static Hashtable mapper;
		protected CaldaTro.WebIdeProxy.Services.SessionService SessionService_externalReference = null ;
		public SdtSessionService( )
		{
			initialize();
		}

		public SdtSessionService( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		public override string JsonMap( string value )
		{
			if ( mapper == null )
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		/// <summary>
		/// Registers the context's proxy object from its ExternalInstance; a context never given
		/// one gets a fresh empty proxy here.
		/// </summary>
		public void registersession1( SdtGxContext gxTp_context )
		{
			((CaldaTro.WebIdeProxy.Services.SessionService)ExternalInstance).RegisterSession((CaldaTro.WebIdeProxy.GxContext)gxTp_context.ExternalInstance);
		}

		/// <summary>
		/// If the service returns null for an unknown id, the returned wrapper's getter later
		/// creates an empty context, so callers get an empty context rather than null.
		/// </summary>
		public SdtGxContext getcontext1( string gxTp_sessionId )
		{
			SdtGxContext returngetcontext1 = new SdtGxContext(context);
			returngetcontext1.ExternalInstance = ((CaldaTro.WebIdeProxy.Services.SessionService)ExternalInstance).GetContext(gxTp_sessionId);
			return returngetcontext1 ;
		}

		#region ExternalInstance
		public object ExternalInstance
		{
			get 
			{
				if ( SessionService_externalReference == null )
				{
					SessionService_externalReference = CaldaTro.WebIdeProxy.Services.SessionService.GetInstance();
				}
				return SessionService_externalReference;
			}

			set 
			{
				SessionService_externalReference = (CaldaTro.WebIdeProxy.Services.SessionService)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
