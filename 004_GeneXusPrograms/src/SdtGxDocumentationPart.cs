/*
 * Wraps an external documentation-part object so generated code can use it; every member casts
 * ExternalInstance to the wrapped type and forwards the call. A part comes from a knowledge base
 * object through fromgxkbobject. Its content is read or changed through gxTpr_Editablecontent, and
 * save stores it. Both act on whatever object ExternalInstance holds at that moment.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The documentation part of a knowledge base object in the KB facade: its editable content, saved
	/// with its object.
	/// </summary>
	[Serializable]
	public class SdtGxDocumentationPart : GxUserType, IGxExternalObject
	{
		private static Hashtable mapper;
		/// <summary>
		/// Stays null until ExternalInstance is set or first read; it is the one object every
		/// member acts on.
		/// </summary>
		protected CaldaTro.WebIdeProxy.Parts.GxDocumentationPart GxDocumentationPart_externalReference = null ;
		public SdtGxDocumentationPart( )
		{
			initialize();
		}

		public SdtGxDocumentationPart( IGxContext context )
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

		public SdtGxDocumentationPart fromgxkbobject( SdtGxKBObject gxTp_obj )
		{
			// The result is a new wrapper sharing this one's context; this instance's own wrapped
			// part is left as it was.
			SdtGxDocumentationPart returnfromgxkbobject = new SdtGxDocumentationPart(context);
			returnfromgxkbobject.ExternalInstance = CaldaTro.WebIdeProxy.Parts.GxDocumentationPart.FromGxKBObject((CaldaTro.WebIdeProxy.GxKBObject)gxTp_obj.ExternalInstance);
			return returnfromgxkbobject ;
		}

		public string gxTpr_Editablecontent
		{
			get { return ((CaldaTro.WebIdeProxy.Parts.GxDocumentationPart)ExternalInstance).EditableContent; }
			set { ((CaldaTro.WebIdeProxy.Parts.GxDocumentationPart)ExternalInstance).EditableContent = value; }
		}

		public void save( )
		{
			((CaldaTro.WebIdeProxy.Parts.GxDocumentationPart)ExternalInstance).Save();
		}

		#region ExternalInstance
		public object ExternalInstance
		{
			get 
			{
				// Because the part is created lazily, reading content from a wrapper that was
				// never given a part yields a fresh, empty part rather than null.
				if ( GxDocumentationPart_externalReference == null )
				{
					GxDocumentationPart_externalReference = new CaldaTro.WebIdeProxy.Parts.GxDocumentationPart();
				}
				return GxDocumentationPart_externalReference;
			}

			set 
			{
				// An object of another type makes this cast throw InvalidCastException; null is
				// accepted and makes the next read create a new part.
				GxDocumentationPart_externalReference = (CaldaTro.WebIdeProxy.Parts.GxDocumentationPart)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
