using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The web form of a transaction or web panel in the KB facade (the programs hand it on to the facade's form helper).
	/// </summary>
	[Serializable]
	public class SdtGxWebFormPart : GxUserType, IGxExternalObject
	{
		private static Hashtable mapper;
		protected CaldaTro.WebIdeProxy.Parts.GxWebFormPart GxWebFormPart_externalReference = null ;
		public SdtGxWebFormPart( )
		{
			initialize();
		}

		public SdtGxWebFormPart( IGxContext context )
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



		#region ExternalInstance
		public object ExternalInstance
		{
			get 
			{
				if ( GxWebFormPart_externalReference == null )
				{
					GxWebFormPart_externalReference = new CaldaTro.WebIdeProxy.Parts.GxWebFormPart();
				}
				return GxWebFormPart_externalReference;
			}

			set 
			{
				GxWebFormPart_externalReference = (CaldaTro.WebIdeProxy.Parts.GxWebFormPart)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
