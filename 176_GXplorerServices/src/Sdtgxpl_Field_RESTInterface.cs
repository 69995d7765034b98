/*
 * Presents a gxpl_Field object to data-contract serialization as 25 named members, Order 0 through
 * 24, and each one forwards to the object held in sdt. String members are right-trimmed when read
 * and stored unchanged when written, while booleans pass straight through. Nested single objects
 * are returned inside their own REST interface types and unwrapped through .sdt on set. The two
 * style collections are wrapped in GxGenericCollection on get and passed to LoadCollection on set.
 */
using System.Xml.Serialization;
using System.Web.Services;
using System.Web.Services.Description;
using System.Runtime.Serialization;
using System.Web;
using System.Web.SessionState;
using System.Security.Principal;
using GeneXus.Utils;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.XML;
using GeneXus.Encryption;
using VeltaZa.Helpers;
using System.ServiceModel;
using System.ServiceModel.Web;
using VeltaZa.Web;
namespace GXplorer.Services
{
	[DataContract(Name = @"gxpl_Field", Namespace = "GXplorerServices")]
	public class Sdtgxpl_Field_RESTInterface : GxGenericCollectionItem<Sdtgxpl_Field>, System.Web.SessionState.IRequiresSessionState
	{
		public Sdtgxpl_Field_RESTInterface( ) : base()
		{	
		}

		public Sdtgxpl_Field_RESTInterface( Sdtgxpl_Field psdt ) : base(psdt)
		{	
		}

		#region Rest Properties
		/// <summary>
		/// Order sets each member's position in the serialized output and matches the order in
		/// which the members are declared here.
		/// </summary>
		[DataMember(Name="Name", Order=0)]
		public  string gxTpr_Name
		{
			get { 
					// Trailing spaces are removed only on output. A value written in with trailing
					// spaces is stored as is, so reading it back can differ from what was set.
					return StringUtil.RTrim( sdt.gxTpr_Name);
				}
			set {
					 sdt.gxTpr_Name = value;
				}
		}

		[DataMember(Name="Caption", Order=1)]
		public  string gxTpr_Caption
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Caption);
				}
			set {
					 sdt.gxTpr_Caption = value;
				}

		}

		[DataMember(Name="DataField", Order=2)]
		public  string gxTpr_Datafield
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Datafield);
				}
			set {
					 sdt.gxTpr_Datafield = value;
				}
		}

		[DataMember(Name="GXType", Order=3)]
		public  string gxTpr_Gxtype
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Gxtype);
				}
			set {
					 sdt.gxTpr_Gxtype = value;
				}
		}

		/// <summary>
		/// Boolean members are copied both ways without conversion or trimming.
		/// </summary>
		[DataMember(Name="IsGroupingField", Order=4)]
		public bool gxTpr_Isgroupingfield
		{
			get { 
					return sdt.gxTpr_Isgroupingfield;
				}
			set {
					sdt.gxTpr_Isgroupingfield = value;
				}
		}

		[DataMember(Name="IsQuantityField", Order=5)]
		public bool gxTpr_Isquantityfield
		{
			get { 
					return sdt.gxTpr_Isquantityfield;
				}
			set {
					sdt.gxTpr_Isquantityfield = value;
				}
		}

		/// <summary>
		/// Each get builds a new wrapper around the current Grouping object. The setter stores
		/// value.sdt, so assigning null throws NullReferenceException.
		/// </summary>
		[DataMember(Name="Grouping", Order=6)]
		public Sdtgxpl_Field_Grouping_RESTInterface gxTpr_Grouping
		{
			get { 
					return new Sdtgxpl_Field_Grouping_RESTInterface(sdt.gxTpr_Grouping);
				}
			set {
					sdt.gxTpr_Grouping = value.sdt;
				}
		}

		[DataMember(Name="IsPercentage", Order=7)]
		public bool gxTpr_Ispercentage
		{
			get { 
					return sdt.gxTpr_Ispercentage;
				}
			set {
					sdt.gxTpr_Ispercentage = value;
				}
		}

		[DataMember(Name="IsTranslatable", Order=8)]
		public bool gxTpr_Istranslatable
		{
			get { 
					return sdt.gxTpr_Istranslatable;
				}
			set {
					sdt.gxTpr_Istranslatable = value;
				}
		}

		[DataMember(Name="IsClientSideFormula", Order=9)]
		public bool gxTpr_Isclientsideformula
		{
			get { 
					return sdt.gxTpr_Isclientsideformula;
				}
			set {
					sdt.gxTpr_Isclientsideformula = value;
				}
		}

		[DataMember(Name="ClientSideFormula", Order=10)]
		public  string gxTpr_Clientsideformula
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Clientsideformula);
				}
			set {
					 sdt.gxTpr_Clientsideformula = value;
				}
		}

		[DataMember(Name="Subtotals", Order=11)]
		public  string gxTpr_Subtotals
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Subtotals);
				}
			set {
					 sdt.gxTpr_Subtotals = value;
				}

		}

		[DataMember(Name="CanDragToPages", Order=12)]
		public  string gxTpr_Candragtopages
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Candragtopages);
				}
			set {
					 sdt.gxTpr_Candragtopages = value;
				}
		}

		[DataMember(Name="Style", Order=13)]
		public  string gxTpr_Style
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Style);
				}
			set {
					 sdt.gxTpr_Style = value;
				}
		}

		/// <summary>
		/// The getter wraps the stored collection in a new GxGenericCollection on every call. The
		/// setter does not replace the stored reference; it calls LoadCollection on the incoming
		/// value with the stored collection as the argument.
		/// </summary>
		[DataMember(Name="ConditionalStyles", Order=14)]
		public GxGenericCollection<Sdtgxpl_ConditionalStyle_RESTInterface> gxTpr_Conditionalstyles
		{
			get { 
					return new GxGenericCollection<Sdtgxpl_ConditionalStyle_RESTInterface>(sdt.gxTpr_Conditionalstyles);
				}
			set { value.LoadCollection(sdt.gxTpr_Conditionalstyles); }
		}

		[DataMember(Name="ValuesStyles", Order=15)]
		public GxGenericCollection<Sdtgxpl_ValueStyle_RESTInterface> gxTpr_Valuesstyles
		{
			get { 
					return new GxGenericCollection<Sdtgxpl_ValueStyle_RESTInterface>(sdt.gxTpr_Valuesstyles);
				}
			set { value.LoadCollection(sdt.gxTpr_Valuesstyles); }
		}

		[DataMember(Name="Axis", Order=16)]
		public Sdtgxpl_Axis_RESTInterface gxTpr_Axis
		{
			get { 
					return new Sdtgxpl_Axis_RESTInterface(sdt.gxTpr_Axis);
				}
			set {
					sdt.gxTpr_Axis = value.sdt;
				}
		}

		[DataMember(Name="Aggregation", Order=17)]
		public  string gxTpr_Aggregation
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Aggregation);
				}
			set {
					 sdt.gxTpr_Aggregation = value;
				}

		}

		[DataMember(Name="AverageNumerator", Order=18)]
		public  string gxTpr_Averagenumerator
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Averagenumerator);
				}
			set {
					 sdt.gxTpr_Averagenumerator = value;
				}

		}

		[DataMember(Name="AverageDenominator", Order=19)]
		public  string gxTpr_Averagedenominator
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Averagedenominator);
				}
			set {
					 sdt.gxTpr_Averagedenominator = value;
				}

		}

		[DataMember(Name="Picture", Order=20)]
		public  string gxTpr_Picture
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Picture);
				}
			set {
					 sdt.gxTpr_Picture = value;
				}
		}

		[DataMember(Name="Color", Order=21)]
		public  string gxTpr_Color
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Color);
				}
			set {
					 sdt.gxTpr_Color = value;
				}
		}

		/// <summary>
		/// Uses the ExpandCollapse REST wrapper, whose Type is right-trimmed on read and whose
		/// Values pass through unchanged.
		/// </summary>
		[DataMember(Name="ExpandCollapse", Order=22)]
		public Sdtgxpl_Field_ExpandCollapse_RESTInterface gxTpr_Expandcollapse
		{
			get { 
					return new Sdtgxpl_Field_ExpandCollapse_RESTInterface(sdt.gxTpr_Expandcollapse);
				}
			set {
					sdt.gxTpr_Expandcollapse = value.sdt;
				}
		}

		[DataMember(Name="Order", Order=23)]
		public Sdtgxpl_Field_Order_RESTInterface gxTpr_Order
		{
			get { 
					return new Sdtgxpl_Field_Order_RESTInterface(sdt.gxTpr_Order);
				}
			set {
					sdt.gxTpr_Order = value.sdt;
				}
		}

		/// <summary>
		/// Follows the same pattern as ExpandCollapse: a fresh wrapper on get, and only the wrapped
		/// object is kept on set.
		/// </summary>
		[DataMember(Name="Filter", Order=24)]
		public Sdtgxpl_Field_Filter_RESTInterface gxTpr_Filter
		{
			get { 
					return new Sdtgxpl_Field_Filter_RESTInterface(sdt.gxTpr_Filter);
				}
			set {
					sdt.gxTpr_Filter = value.sdt;
				}
		}


		#endregion

		/// <summary>
		/// Typed access to the base class's Sdt, cast to Sdtgxpl_Field. Every member above reads
		/// and writes through it.
		/// </summary>
		public Sdtgxpl_Field sdt
		{
			get { 
				return (Sdtgxpl_Field)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Runs before the DataMember setters so that each one has a non-null object to write into.
		/// An object that already exists is kept.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new Sdtgxpl_Field() ;
			}
		}
	}
}
