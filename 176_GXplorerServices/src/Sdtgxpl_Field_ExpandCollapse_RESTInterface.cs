/*
 * Exposes a gxpl_Field.ExpandCollapse object to data-contract serialization by forwarding its Type
 * and Values members to the object held in sdt.
 */
using System;
using System.Runtime.Serialization;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web;
using System.Web.SessionState;
using System.Security.Principal;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Encryption;
using GeneXus.Http.Client;
using VeltaZa.Helpers;
using System.ServiceModel;
using VeltaZa.Web;
namespace GXplorer.Services
{
	[DataContract(Name = @"gxpl_Field.ExpandCollapse", Namespace = "GXplorerServices")]
	public class Sdtgxpl_Field_ExpandCollapse_RESTInterface : GxGenericCollectionItem<Sdtgxpl_Field_ExpandCollapse>, System.Web.SessionState.IRequiresSessionState
	{
		public Sdtgxpl_Field_ExpandCollapse_RESTInterface( ) : base()
		{	
		}

		public Sdtgxpl_Field_ExpandCollapse_RESTInterface( Sdtgxpl_Field_ExpandCollapse psdt ) : base(psdt)
		{	
		}

		#region Rest Properties
		[DataMember(Name="Type", Order=0)]
		public  string gxTpr_Type
		{
			// Trailing spaces are removed only when the value is read out. The setter stores the
			// incoming value as given.
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Type);
				}
			set {
					 sdt.gxTpr_Type = value;
				}
		}

		[DataMember(Name="Values", Order=1)]
		public GxSimpleCollection gxTpr_Values
		{
			get { 
					return (GxSimpleCollection)sdt.gxTpr_Values;
				}
			set {
					sdt.gxTpr_Values = value;
				}
		}


		#endregion

		/// <summary>
		/// Typed view of the base class's Sdt. The getter casts it to Sdtgxpl_Field_ExpandCollapse.
		/// </summary>
		public Sdtgxpl_Field_ExpandCollapse sdt
		{
			get { 
				return (Sdtgxpl_Field_ExpandCollapse)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Runs before the member setters during deserialization and supplies an empty object when
		/// none exists, because every setter dereferences sdt.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new Sdtgxpl_Field_ExpandCollapse() ;
			}
		}
	}
}
