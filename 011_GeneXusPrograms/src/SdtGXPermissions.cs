/*
 * Exposes the external GXPermissions class's permission names as read-only properties. Some cover
 * knowledge-base actions (view, documentation, security, locks), the others server actions
 * (security, user controls, patterns). Each getter reads a static member, so the values never
 * depend on ExternalInstance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The names of the server's permissions on a knowledge base (GXPermissions).
	/// </summary>
	[Serializable]
	public class SdtGXPermissions : GxUserType, IGxExternalObject
	{
		private static Hashtable mapper;
		protected global::Jalnora.Common.Security.GXPermissions GXPermissions_externalReference = null ;
		public SdtGXPermissions( )
		{
			initialize();
		}

		public SdtGXPermissions( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		/// <summary>
		/// The shared table is created lazily and never filled here, so every key maps to null.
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
		/// Names pass through unchanged, so a null from the external class reaches the caller as
		/// null.
		/// </summary>
		public string gxTpr_Knowledgebaseview
		{
			get { return global::Jalnora.Common.Security.GXPermissions.KnowledgeBaseView; }
		}

		public string gxTpr_Knowledgebaseeditdocumentation
		{
			get { return global::Jalnora.Common.Security.GXPermissions.KnowledgeBaseEditDocumentation; }
		}

		public string gxTpr_Servermanagesecurity
		{
			get { return global::Jalnora.Common.Security.GXPermissions.ServerManageSecurity; }
		}

		public string gxTpr_Servermanageusercontrols
		{
			get { return global::Jalnora.Common.Security.GXPermissions.ServerManageUserControls; }
		}

		public string gxTpr_Servermanagepatterns
		{
			get { return global::Jalnora.Common.Security.GXPermissions.ServerManagePatterns; }
		}

		public string gxTpr_Knowledgebasemanagesecurity
		{
			get { return global::Jalnora.Common.Security.GXPermissions.KnowledgeBaseManageSecurity; }
		}

		public string gxTpr_Knowledgebaseviewdocumentation
		{
			get { return global::Jalnora.Common.Security.GXPermissions.KnowledgeBaseViewDocumentation; }
		}

		public string gxTpr_Knowledgebasemanagelocks
		{
			get { return global::Jalnora.Common.Security.GXPermissions.KnowledgeBaseManageLocks; }
		}

		#region ExternalInstance
		/// <summary>
		/// Made on first read; a value of any other type assigned through the setter throws on the
		/// cast.
		/// </summary>
		public object ExternalInstance
		{
			get 
			{
				if ( GXPermissions_externalReference == null )
				{
					GXPermissions_externalReference = new global::Jalnora.Common.Security.GXPermissions();
				}
				return GXPermissions_externalReference;
			}

			set 
			{
				GXPermissions_externalReference = (global::Jalnora.Common.Security.GXPermissions)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
