/*
 * Exposes a web IDE session context to generated code: the selected knowledge base and version,
 * the model, sign-in state and user. Every property is forwarded to a wrapped proxy context.
 * Properties returning objects build a fresh wrapper around the proxy's current object on each
 * read, so two reads give distinct wrappers over the same underlying object. Setters store the
 * unwrapped proxy object back, and the proxy is created on first use when none was assigned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The web IDE's context of a session (the KB facade's GxContext): the selected knowledge base and
	/// version, its design model, the signed-in user.
	/// </summary>
	[Serializable]
	public class SdtGxContext : GxUserType, IGxExternalObject
	{
		/// <summary>
		/// Static and created empty on the first JsonMap call; nothing in this class adds entries.
		/// </summary>
		private static Hashtable mapper;
		protected CaldaTro.WebIdeProxy.GxContext GxContext_externalReference = null ;
		public SdtGxContext( )
		{
			initialize();
		}

		public SdtGxContext( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		/// <summary>
		/// Returns null for every name, because the map is never filled here and the Hashtable
		/// indexer yields null for a missing key.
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
		/// Read-only; there is no setter.
		/// </summary>
		public bool gxTpr_Issecureserver
		{
			get { return ((CaldaTro.WebIdeProxy.GxContext)ExternalInstance).IsSecureServer; }
		}

		public SdtGxKbVersion gxTpr_Currentversion
		{
			get
			{
				// A new wrapper on each read. Changes made through it act on the context's current
				// version object, but switching to another version needs the setter.
				SdtGxKbVersion intValue = new SdtGxKbVersion(context);
				intValue.ExternalInstance = ((CaldaTro.WebIdeProxy.GxContext)ExternalInstance).CurrentVersion;
				return intValue;
			}
			// Stores the given version's proxy object. A null value throws NullReferenceException
			// when its ExternalInstance is read.
			set { ((CaldaTro.WebIdeProxy.GxContext)ExternalInstance).CurrentVersion = (CaldaTro.WebIdeProxy.GxKbVersion)value.ExternalInstance; }
		}

		public SdtGxKBModel gxTpr_Model
		{
			get
			{
				// Model can only be read here; there is no setter.
				SdtGxKBModel intValue = new SdtGxKBModel(context);
				intValue.ExternalInstance = ((CaldaTro.WebIdeProxy.GxContext)ExternalInstance).Model;
				return intValue;
			}
		}

		public SdtKB gxTpr_Knowledgebase
		{
			get
			{
				SdtKB intValue = new SdtKB(context);
				intValue.ExternalInstance = ((CaldaTro.WebIdeProxy.GxContext)ExternalInstance).KnowledgeBase;
				return intValue;
			}
			// Stores the knowledge-base wrapper's proxy object; a null value throws
			// NullReferenceException.
			set { ((CaldaTro.WebIdeProxy.GxContext)ExternalInstance).KnowledgeBase = (CaldaTro.WebIdeProxy.KB)value.ExternalInstance; }
		}

		public bool gxTpr_Kbselected
		{
			get { return ((CaldaTro.WebIdeProxy.GxContext)ExternalInstance).KBSelected; }
			set { ((CaldaTro.WebIdeProxy.GxContext)ExternalInstance).KBSelected = value; }
		}

		public bool gxTpr_Authenticated
		{
			get { return ((CaldaTro.WebIdeProxy.GxContext)ExternalInstance).Authenticated; }
			set { ((CaldaTro.WebIdeProxy.GxContext)ExternalInstance).Authenticated = value; }
		}

		public string gxTpr_Userid
		{
			get { return ((CaldaTro.WebIdeProxy.GxContext)ExternalInstance).UserId; }
			set { ((CaldaTro.WebIdeProxy.GxContext)ExternalInstance).UserId = value; }
		}

		public string gxTpr_Username
		{
			get { return ((CaldaTro.WebIdeProxy.GxContext)ExternalInstance).UserName; }
			set { ((CaldaTro.WebIdeProxy.GxContext)ExternalInstance).UserName = value; }
		}

		public string gxTpr_Sessionid
		{
			get { return ((CaldaTro.WebIdeProxy.GxContext)ExternalInstance).SessionId; }
			set { ((CaldaTro.WebIdeProxy.GxContext)ExternalInstance).SessionId = value; }
		}

		#region ExternalInstance
		/// <summary>
		/// With no assigned instance, the getter creates an empty proxy context, so properties
		/// never see null. Assigning null makes the next read create a new one. Assigning any other
		/// type fails with InvalidCastException.
		/// </summary>
		public object ExternalInstance
		{
			get 
			{
				if ( GxContext_externalReference == null )
				{
					GxContext_externalReference = new CaldaTro.WebIdeProxy.GxContext();
				}
				return GxContext_externalReference;
			}

			set 
			{
				GxContext_externalReference = (CaldaTro.WebIdeProxy.GxContext)(value);
			}

		}

		#endregion
		/// <summary>
		/// Empty; both constructors call it.
		/// </summary>
		public void initialize( )
		{
		}

	}

}
