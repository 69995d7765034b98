/*
 * Wraps an external web-panel object in the same way as the transaction wrapper. get loads a panel
 * by model and entity key, and gxTpr_Webform exposes its web form. ExternalInstance lazily creates
 * an empty panel, which lets a context-only wrapper call get. Every other member casts that object
 * to the panel type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// A web panel of a knowledge base in the KB facade: its web form.
	/// </summary>
	[Serializable]
	public class SdtGxWebPanel : GxUserType, IGxExternalObject
	{
		private static Hashtable mapper;
		protected CaldaTro.WebIdeProxy.Objects.GxWebPanel GxWebPanel_externalReference = null ;
		public SdtGxWebPanel( )
		{
			initialize();
		}

		public SdtGxWebPanel( IGxContext context )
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
				// A fresh wrapper is built on every read rather than kept, so changes reach the
				// panel only through the shared WebForm object.
				SdtGxWebFormPart intValue = new SdtGxWebFormPart(context);
				intValue.ExternalInstance = ((CaldaTro.WebIdeProxy.Objects.GxWebPanel)ExternalInstance).WebForm;
				return intValue;
			}
		}

		public SdtGxWebPanel get( SdtGxKBModel gxTp_model ,
		                          SdtGxEntityKey gxTp_key )
		{
			SdtGxWebPanel sdt = new SdtGxWebPanel(context);
			// The result is wrapped in a new SdtGxWebPanel on the same context; the wrapper get is
			// called on keeps its own panel.
			sdt.ExternalInstance = ((CaldaTro.WebIdeProxy.Objects.GxWebPanel)ExternalInstance).Get((CaldaTro.WebIdeProxy.GxKBModel)gxTp_model.ExternalInstance, (CaldaTro.WebIdeProxy.GxEntityKey)gxTp_key.ExternalInstance);
			return sdt ;
		}

		#region ExternalInstance
		public object ExternalInstance
		{
			get 
			{
				if ( GxWebPanel_externalReference == null )
				{
					GxWebPanel_externalReference = new CaldaTro.WebIdeProxy.Objects.GxWebPanel();
				}
				return GxWebPanel_externalReference;
			}

			set 
			{
				GxWebPanel_externalReference = (CaldaTro.WebIdeProxy.Objects.GxWebPanel)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
