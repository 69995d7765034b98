/*
 * Presents an external translations part as a GxUserType whose only value is its list of
 * translation items. ExternalInstance holds the external part and creates an empty one on first
 * read if none was assigned. gxTpr_Translations wraps that part's Translations so callers see
 * SdtGxTranslationItem elements, each of which reads through its own external item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The translations part of a language in the KB facade.
	/// </summary>
	[Serializable]
	public class SdtGxTranslationsPart : GxUserType, IGxExternalObject
	{
		private static Hashtable mapper;
		protected CaldaTro.WebIdeProxy.Parts.GxTranslationsPart GxTranslationsPart_externalReference = null ;
		public SdtGxTranslationsPart( )
		{
			initialize();
		}

		public SdtGxTranslationsPart( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		/// <summary>
		/// mapper is never filled by this class, so the lookup returns null for every name.
		/// </summary>
		public override string JsonMap( string value )
		{
			if ( mapper == null )
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		/// <summary>Every message of the knowledge base with its translation in this language (empty when none).</summary>
		public IGxCollection gxTpr_Translations
		{
			get
			{
				// A new wrapper is built on every read, naming SdtGxTranslationItem in
				// GeneXus.Programs as its element type.
				GxExternalCollection intValue = new GxExternalCollection( context, "SdtGxTranslationItem", "GeneXus.Programs");
				intValue.ExternalInstance = ((CaldaTro.WebIdeProxy.Parts.GxTranslationsPart)ExternalInstance).Translations;
				return intValue;
			}
		}

		#region ExternalInstance
		public object ExternalInstance
		{
			get 
			{
				if ( GxTranslationsPart_externalReference == null )
				{
					GxTranslationsPart_externalReference = new CaldaTro.WebIdeProxy.Parts.GxTranslationsPart();
				}
				return GxTranslationsPart_externalReference;
			}

			set 
			{
				GxTranslationsPart_externalReference = (CaldaTro.WebIdeProxy.Parts.GxTranslationsPart)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
