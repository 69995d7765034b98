/*
 * Presents an external translation item (message, translation, user-type flag) as a GxUserType.
 * Every getter reads through ExternalInstance, which creates an empty external item on first read
 * when none was assigned, so whoever sets ExternalInstance decides what the getters return.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// A message of a knowledge base with its translation, in the KB facade.
	/// </summary>
	[Serializable]
	public class SdtGxTranslationItem : GxUserType, IGxExternalObject
	{
		private static Hashtable mapper;
		protected CaldaTro.WebIdeProxy.Parts.GxTranslationItem GxTranslationItem_externalReference = null ;
		public SdtGxTranslationItem( )
		{
			initialize();
		}

		public SdtGxTranslationItem( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		/// <summary>
		/// mapper starts empty and this class adds nothing to it, so every lookup gives null, which
		/// is Hashtable's answer for a missing key.
		/// </summary>
		public override string JsonMap( string value )
		{
			if ( mapper == null )
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		public string gxTpr_Message
		{
			get { return ((CaldaTro.WebIdeProxy.Parts.GxTranslationItem)ExternalInstance).Message; }
		}

		public string gxTpr_Translation
		{
			// A null Translation becomes an empty string; Message gets no such treatment and may
			// come back null.
			get { return ((CaldaTro.WebIdeProxy.Parts.GxTranslationItem)ExternalInstance).Translation ?? ""; }
		}

		public bool gxTpr_Isusertype
		{
			get { return ((CaldaTro.WebIdeProxy.Parts.GxTranslationItem)ExternalInstance).IsUserType; }
		}

		#region ExternalInstance
		public object ExternalInstance
		{
			get 
			{
				if ( GxTranslationItem_externalReference == null )
				{
					GxTranslationItem_externalReference = new CaldaTro.WebIdeProxy.Parts.GxTranslationItem();
				}
				return GxTranslationItem_externalReference;
			}

			set 
			{
				GxTranslationItem_externalReference = (CaldaTro.WebIdeProxy.Parts.GxTranslationItem)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
