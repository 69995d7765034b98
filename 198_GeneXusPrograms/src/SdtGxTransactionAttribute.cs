/*
 * Gives generated code read-only access to one transaction attribute. Every gxTpr_ getter casts
 * the object stored through ExternalInstance back to its type and returns one property. There are
 * four strings (name, description, data type text and formula) and five flags for the attribute's
 * role in its level.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// An attribute of a transaction's level in the KB facade: its name, description, data type, formula and its role (key, description, nullable, foreign key, inferred).
	/// </summary>
	[Serializable]
	public class SdtGxTransactionAttribute : GxUserType, IGxExternalObject
	{
		/// <summary>
		/// Created empty by the first JsonMap call and never filled, so that call returns null for
		/// any name.
		/// </summary>
		private static Hashtable mapper;
		protected CaldaTro.WebIdeProxy.Parts.GxTransactionAttribute GxTransactionAttribute_externalReference = null ;
		public SdtGxTransactionAttribute( )
		{
			initialize();
		}

		public SdtGxTransactionAttribute( IGxContext context )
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

		public string gxTpr_Name
		{
			get { return ((CaldaTro.WebIdeProxy.Parts.GxTransactionAttribute)ExternalInstance).Name; }
		}

		public string gxTpr_Description
		{
			get { return ((CaldaTro.WebIdeProxy.Parts.GxTransactionAttribute)ExternalInstance).Description; }
		}

		public string gxTpr_Datatypestring
		{
			get { return ((CaldaTro.WebIdeProxy.Parts.GxTransactionAttribute)ExternalInstance).DataTypeString; }
		}

		public string gxTpr_Formula
		{
			get { return ((CaldaTro.WebIdeProxy.Parts.GxTransactionAttribute)ExternalInstance).Formula; }
		}

		/// <summary>
		/// Each of the five flags below is read on its own; nothing here checks how they combine.
		/// </summary>
		public bool gxTpr_Iskey
		{
			get { return ((CaldaTro.WebIdeProxy.Parts.GxTransactionAttribute)ExternalInstance).IsKey; }
		}

		public bool gxTpr_Isdescriptionattribute
		{
			get { return ((CaldaTro.WebIdeProxy.Parts.GxTransactionAttribute)ExternalInstance).IsDescriptionAttribute; }
		}

		public bool gxTpr_Isnullable
		{
			get { return ((CaldaTro.WebIdeProxy.Parts.GxTransactionAttribute)ExternalInstance).IsNullable; }
		}

		public bool gxTpr_Isforeignkey
		{
			get { return ((CaldaTro.WebIdeProxy.Parts.GxTransactionAttribute)ExternalInstance).IsForeignKey; }
		}

		public bool gxTpr_Isinferred
		{
			get { return ((CaldaTro.WebIdeProxy.Parts.GxTransactionAttribute)ExternalInstance).IsInferred; }
		}

		#region ExternalInstance
		/// <summary>
		/// The setter keeps the caller's reference after a cast that throws InvalidCastException
		/// for other types. A null reference makes every getter throw NullReferenceException, since
		/// the cast yields null before the member is read.
		/// </summary>
		public object ExternalInstance
		{
			get 
			{
				if ( GxTransactionAttribute_externalReference == null )
				{
					GxTransactionAttribute_externalReference = null;
				}
				return GxTransactionAttribute_externalReference;
			}

			set 
			{
				GxTransactionAttribute_externalReference = (CaldaTro.WebIdeProxy.Parts.GxTransactionAttribute)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
