using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The key of a knowledge base object in the KB facade, as the pages pass it ("type-id").
	/// </summary>
	[Serializable]
	public class SdtGxEntityKey : GxUserType, IGxExternalObject
	{
		private static Hashtable mapper;
		protected CaldaTro.WebIdeProxy.GxEntityKey GxEntityKey_externalReference = null ;
		public SdtGxEntityKey( )
		{
			initialize();
		}

		public SdtGxEntityKey( IGxContext context )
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

		public int gxTpr_Id
		{
			get { return ((CaldaTro.WebIdeProxy.GxEntityKey)ExternalInstance).IsEmpty ? 0 : ((CaldaTro.WebIdeProxy.GxEntityKey)ExternalInstance).Id; }
		}

		/// <summary>The key's type as a lower-case GUID; empty for an empty key.</summary>
		public string gxTpr_Type
		{
			get { return ((CaldaTro.WebIdeProxy.GxEntityKey)ExternalInstance).IsEmpty ? "" : ((CaldaTro.WebIdeProxy.GxEntityKey)ExternalInstance).Type.ToString(); }
		}

		public string serialize( )
		{
			return ((CaldaTro.WebIdeProxy.GxEntityKey)ExternalInstance).Serialize();
		}

		/// <summary>Reads the key from its text; false when the text is no key.</summary>
		public bool deserialize( string gxTp_value )
		{
			((CaldaTro.WebIdeProxy.GxEntityKey)ExternalInstance).Deserialize(gxTp_value);
			return ! ((CaldaTro.WebIdeProxy.GxEntityKey)ExternalInstance).IsEmpty ;
		}

		#region ExternalInstance
		public object ExternalInstance
		{
			get 
			{
				if ( GxEntityKey_externalReference == null )
				{
					GxEntityKey_externalReference = new CaldaTro.WebIdeProxy.GxEntityKey(null);
				}
				return GxEntityKey_externalReference;
			}

			set 
			{
				GxEntityKey_externalReference = (CaldaTro.WebIdeProxy.GxEntityKey)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
