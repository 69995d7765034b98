/*
 * Wraps a proxy knowledge-base object for generated programs, exposing its key, type, name,
 * description, ids, modification data and versions, and looking up other objects by model and key.
 * Wrap is the shared entry point that the model, document and lookup methods use to turn a proxy
 * result into a wrapper, and it leaves the wrapper empty when that result is null. An empty
 * wrapper still answers every property, because ExternalInstance supplies a proxy built over null
 * on first access.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// An object of a knowledge base in the KB facade: its key, type, name; an empty one wraps no object.
	/// </summary>
	[Serializable]
	public class SdtGxKBObject : GxUserType, IGxExternalObject
	{
		private static Hashtable mapper;
		protected CaldaTro.WebIdeProxy.GxKBObject GxKBObject_externalReference = null ;
		public SdtGxKBObject( )
		{
			initialize();
		}

		public SdtGxKBObject( IGxContext context )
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

		/// <summary>The object wrapped for a program (an empty one for none).</summary>
		internal static SdtGxKBObject Wrap( IGxContext context ,
		                                    CaldaTro.WebIdeProxy.GxKBObject obj )
		{
			SdtGxKBObject sdt = new SdtGxKBObject(context);
			if ( obj != null )
			{
				sdt.ExternalInstance = obj;
			}
			return sdt ;
		}

		public SdtGxEntityKey gxTpr_Key
		{
			get
			{
				// Each read builds a fresh SdtGxEntityKey over the proxy's Key, so two reads give
				// distinct wrapper objects.
				SdtGxEntityKey intValue = new SdtGxEntityKey(context);
				intValue.ExternalInstance = ((CaldaTro.WebIdeProxy.GxKBObject)ExternalInstance).Key;
				return intValue;
			}
		}

		/// <summary>The object's type (the type of its key) as a lower-case GUID; empty for no object.</summary>
		public string gxTpr_Type
		{
			get { return ((CaldaTro.WebIdeProxy.GxKBObject)ExternalInstance).IsNull ? "" : ((CaldaTro.WebIdeProxy.GxKBObject)ExternalInstance).Key.Type.ToString(); }
		}

		public string gxTpr_Name
		{
			get { return ((CaldaTro.WebIdeProxy.GxKBObject)ExternalInstance).Name; }
		}

		public string gxTpr_Description
		{
			// Checked with IsNull first, like gxTpr_Type, so an empty wrapper yields an empty
			// string instead of reading InnerKBObject.
			get { return ((CaldaTro.WebIdeProxy.GxKBObject)ExternalInstance).IsNull ? "" : ((CaldaTro.WebIdeProxy.GxKBObject)ExternalInstance).InnerKBObject.Description; }
		}

		public bool gxTpr_Isnull
		{
			get { return ((CaldaTro.WebIdeProxy.GxKBObject)ExternalInstance).IsNull; }
		}

		public int gxTpr_Id
		{
			get { return ((CaldaTro.WebIdeProxy.GxKBObject)ExternalInstance).Id; }
		}

		public int gxTpr_Versionid
		{
			get { return ((CaldaTro.WebIdeProxy.GxKBObject)ExternalInstance).VersionId; }
		}

		public DateTime gxTpr_Modified
		{
			get { return ((CaldaTro.WebIdeProxy.GxKBObject)ExternalInstance).Modified; }
		}

		public string gxTpr_User
		{
			get { return ((CaldaTro.WebIdeProxy.GxKBObject)ExternalInstance).User; }
		}

		public string gxTpr_Createdin
		{
			get { return ((CaldaTro.WebIdeProxy.GxKBObject)ExternalInstance).CreatedIn; }
		}

		public string gxTpr_Currentin
		{
			get { return ((CaldaTro.WebIdeProxy.GxKBObject)ExternalInstance).CurrentIn; }
		}

		public IGxCollection getversions( )
		{
			GxExternalCollection returncollection = new GxExternalCollection( context, "SdtGxKBObject", "GeneXus.Programs");
			returncollection.ExternalInstance = ((CaldaTro.WebIdeProxy.GxKBObject)ExternalInstance).GetVersions();
			return returncollection ;
		}

		public SdtGxKBObject get( SdtGxKBModel gxTp_model ,
		                          SdtGxEntityKey gxTp_key )
		{
			// Called on an existing wrapper but looks up through its proxy; the result goes
			// through Wrap, so a missing object comes back as an empty wrapper, not null.
			return Wrap(context, ((CaldaTro.WebIdeProxy.GxKBObject)ExternalInstance).Get((CaldaTro.WebIdeProxy.GxKBModel)gxTp_model.ExternalInstance, (CaldaTro.WebIdeProxy.GxEntityKey)gxTp_key.ExternalInstance));
		}

		#region ExternalInstance
		public object ExternalInstance
		{
			get 
			{
				if ( GxKBObject_externalReference == null )
				{
					// Built over null so that an empty wrapper, such as one from Wrap(context,
					// null), has a proxy whose IsNull the properties can test.
					GxKBObject_externalReference = new CaldaTro.WebIdeProxy.GxKBObject(null);
				}
				return GxKBObject_externalReference;
			}

			set 
			{
				// Casts to the proxy type; storing null makes the next get build a fresh proxy
				// over null.
				GxKBObject_externalReference = (CaldaTro.WebIdeProxy.GxKBObject)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
