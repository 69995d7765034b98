/*
 * Wraps an external language object for generated program code. ExternalInstance holds the wrapped
 * language and creates an empty one on the first read if none was assigned. gxTpr_Translations
 * wraps its translations in a new SdtGxTranslationsPart that shares this context. get looks up a
 * language by model and key through the wrapped instance and returns it in a fresh wrapper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// A language of a knowledge base in the KB facade: its translations.
	/// </summary>
	[Serializable]
	public class SdtGxLanguage : GxUserType, IGxExternalObject
	{
		private static Hashtable mapper;
		protected CaldaTro.WebIdeProxy.Objects.GxLanguage GxLanguage_externalReference = null ;
		public SdtGxLanguage( )
		{
			initialize();
		}

		public SdtGxLanguage( IGxContext context )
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
			// The map is created empty and only this class can reach it, so every lookup returns
			// null.
			return (string)mapper[value]; ;
		}

		public SdtGxTranslationsPart gxTpr_Translations
		{
			get
			{
				SdtGxTranslationsPart intValue = new SdtGxTranslationsPart(context);
				intValue.ExternalInstance = ((CaldaTro.WebIdeProxy.Objects.GxLanguage)ExternalInstance).Translations;
				return intValue;
			}
		}

		public SdtGxLanguage get( SdtGxKBModel gxTp_model ,
		                          SdtGxEntityKey gxTp_key )
		{
			SdtGxLanguage sdt = new SdtGxLanguage(context);
			// Both arguments must wrap the expected proxy types, or these casts throw
			// InvalidCastException.
			sdt.ExternalInstance = ((CaldaTro.WebIdeProxy.Objects.GxLanguage)ExternalInstance).Get((CaldaTro.WebIdeProxy.GxKBModel)gxTp_model.ExternalInstance, (CaldaTro.WebIdeProxy.GxEntityKey)gxTp_key.ExternalInstance);
			return sdt ;
		}

		#region ExternalInstance
		public object ExternalInstance
		{
			get 
			{
				if ( GxLanguage_externalReference == null )
				{
					GxLanguage_externalReference = new CaldaTro.WebIdeProxy.Objects.GxLanguage(null);
				}
				return GxLanguage_externalReference;
			}

			set 
			{
				GxLanguage_externalReference = (CaldaTro.WebIdeProxy.Objects.GxLanguage)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
