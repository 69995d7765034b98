/*
 * Wraps an external transaction object. A transaction is loaded with get, which takes a model and
 * an entity key, and its web form is reached through gxTpr_Webform. Each member casts
 * ExternalInstance to the wrapped transaction type. ExternalInstance creates an empty transaction
 * on first read if none was set, so get can be called on a wrapper made only with a context.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// A transaction of a knowledge base in the KB facade: its web form.
	/// </summary>
	[Serializable]
	public class SdtGxTransaction : GxUserType, IGxExternalObject
	{
		private static Hashtable mapper;
		protected CaldaTro.WebIdeProxy.Objects.GxTransaction GxTransaction_externalReference = null ;
		public SdtGxTransaction( )
		{
			initialize();
		}

		public SdtGxTransaction( IGxContext context )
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

		public SdtGxWebFormPart gxTpr_Webform
		{
			get
			{
				// Each read builds a new web-form wrapper around the transaction's current
				// WebForm, so two reads give two wrappers over whatever WebForm returns.
				SdtGxWebFormPart intValue = new SdtGxWebFormPart(context);
				intValue.ExternalInstance = ((CaldaTro.WebIdeProxy.Objects.GxTransaction)ExternalInstance).WebForm;
				return intValue;
			}
		}

		public SdtGxTransaction get( SdtGxKBModel gxTp_model ,
		                             SdtGxEntityKey gxTp_key )
		{
			SdtGxTransaction sdt = new SdtGxTransaction(context);
			// The model and key are unwrapped by casting, so their ExternalInstance must hold the
			// matching external types. The loaded transaction goes into a new wrapper, and this
			// one is unchanged.
			sdt.ExternalInstance = ((CaldaTro.WebIdeProxy.Objects.GxTransaction)ExternalInstance).Get((CaldaTro.WebIdeProxy.GxKBModel)gxTp_model.ExternalInstance, (CaldaTro.WebIdeProxy.GxEntityKey)gxTp_key.ExternalInstance);
			return sdt ;
		}

		#region ExternalInstance
		public object ExternalInstance
		{
			get 
			{
				if ( GxTransaction_externalReference == null )
				{
					GxTransaction_externalReference = new CaldaTro.WebIdeProxy.Objects.GxTransaction();
				}
				return GxTransaction_externalReference;
			}

			set 
			{
				GxTransaction_externalReference = (CaldaTro.WebIdeProxy.Objects.GxTransaction)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
