/*
 * Exposes a model's main document to generated programs: maindocument unwraps the model and asks
 * the proxy class statically for its main document, so it needs no assigned instance. It returns
 * the result wrapped as a SdtGxKBObject, which is empty when the proxy returns null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// A document (wiki page) of a knowledge base in the KB facade: the main document of a model.
	/// </summary>
	[Serializable]
	public class SdtGxDocument : GxUserType, IGxExternalObject
	{
		private static Hashtable mapper;
		protected CaldaTro.WebIdeProxy.Objects.GxDocument GxDocument_externalReference = null ;
		public SdtGxDocument( )
		{
			initialize();
		}

		public SdtGxDocument( IGxContext context )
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

		public SdtGxKBObject maindocument( SdtGxKBModel gxTp_model )
		{
			return SdtGxKBObject.Wrap(context, CaldaTro.WebIdeProxy.Objects.GxDocument.MainDocument((CaldaTro.WebIdeProxy.GxKBModel)gxTp_model.ExternalInstance));
		}

		#region ExternalInstance
		/// <summary>
		/// No proxy document is created here, so the getter returns whatever the setter last
		/// stored, null until then; the setter throws InvalidCastException for a value that is not
		/// a GxDocument.
		/// </summary>
		public object ExternalInstance
		{
			get 
			{
				if ( GxDocument_externalReference == null )
				{
					GxDocument_externalReference = null;
				}
				return GxDocument_externalReference;
			}

			set 
			{
				GxDocument_externalReference = (CaldaTro.WebIdeProxy.Objects.GxDocument)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
