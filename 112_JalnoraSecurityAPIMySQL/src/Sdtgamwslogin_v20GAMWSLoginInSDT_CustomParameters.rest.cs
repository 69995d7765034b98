/*
 * Exposes the custom-parameter collection to REST callers through a data contract. Its only
 * member, Items, reads from and writes to a wrapped
 * Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters instance.
 */
using System.Runtime.Serialization;
using System.Web.SessionState;
using GeneXus.Utils;

namespace Jalnora.Security.API.MySQL
{
	[DataContract(Name = @"gamwslogin_v20GAMWSLoginInSDT.CustomParameters", Namespace = "GAM")]
	public class Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters_RESTInterface : GxGenericCollectionItem<Jalnora.Security.API.MySQL.Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters>, IRequiresSessionState
	{
		public Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters_RESTInterface() : base()
		{	
		}

		public Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters_RESTInterface( Jalnora.Security.API.MySQL.Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters psdt ) : base(psdt)
		{	
		}

		#region Rest Properties
		#region GxSilentTrnGridCollection
		[DataMember(Name="Items", Order=0)]
		public  GxGenericCollection<Jalnora.Security.API.MySQL.Sdtgamwslogin_v20GAMWSLoginCusParSDT_RESTInterface> gxTpr_Items
		{
			get { 
				// Each get builds a fresh wrapper over the underlying items, which that object's
				// getter creates when missing. Each set loads the incoming entries into that
				// existing collection.
				return new GxGenericCollection<Jalnora.Security.API.MySQL.Sdtgamwslogin_v20GAMWSLoginCusParSDT_RESTInterface>(sdt.gxTpr_Items);
			}
			set { 
				value.LoadCollection(sdt.gxTpr_Items);
			}
		}

		#endregion
		#endregion

		#region Rest Sdt Instance
		public Jalnora.Security.API.MySQL.Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters sdt
		{
			get { 
				return (Jalnora.Security.API.MySQL.Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Data contract deserialization runs no constructor, so this creates the wrapped object
		/// before any member is assigned. Without it, the Items setter would reach through a null
		/// sdt.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( Sdt == null )
			{
				Sdt = new Jalnora.Security.API.MySQL.Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters();
			}
		}
		#endregion
	}
}
