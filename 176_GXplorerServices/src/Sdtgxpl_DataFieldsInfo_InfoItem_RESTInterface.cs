/*
 * Exposes one data-fields info item to the REST/JSON layer by wrapping the underlying item object
 * and forwarding each data member to it. JSON reads go through the getters, which right-trim
 * strings and turn the integer field index into text. JSON writes go through the setters into the
 * same wrapped object. Before deserialization fills any member, an OnDeserializing hook makes sure
 * a wrapped object exists for the setters to write into.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Web.Script.Serialization;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.XMLSerialize;
using GAM.API;
using GeneXus.Http;
using GeneXus.Http.Server;


namespace GXplorer.Services
{
	[DataContract(Name = @"gxpl_DataFieldsInfo.InfoItem", Namespace = "GXplorerServices")]
	public class Sdtgxpl_DataFieldsInfo_InfoItem_RESTInterface : GxGenericCollectionItem<Sdtgxpl_DataFieldsInfo_InfoItem>, System.Web.SessionState.IRequiresSessionState
	{
		public Sdtgxpl_DataFieldsInfo_InfoItem_RESTInterface( ) : base()
		{
		}

		public Sdtgxpl_DataFieldsInfo_InfoItem_RESTInterface( Sdtgxpl_DataFieldsInfo_InfoItem psdt ) : base(psdt)
		{
		}

		#region Json
		/// <summary>
		/// The field index travels as a string. The getter formats the integer with Str(value, 8,
		/// 0), which gives a right-aligned eight-character field such as '      42', and LTrim
		/// reduces it to '42'. The setter parses the text with '.' as the decimal separator and
		/// casts the result to int.
		/// </summary>
		[DataMember(Name="FieldNameIndex", Order=0)]
		public  String gxTpr_Fieldnameindex
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Fieldnameindex), 8, 0));
			}
			set {
				sdt.gxTpr_Fieldnameindex = (int)(NumberUtil.Val( value, "."));
			}
		}
		[DataMember(Name="Aggregation", Order=1)]
		public  string gxTpr_Aggregation
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Aggregation);
			}
			set {
				sdt.gxTpr_Aggregation = (string)(value);
			}
		}
		[DataMember(Name="AverageNumerator", Order=2)]
		public  string gxTpr_Averagenumerator
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Averagenumerator);
			}
			set {
				sdt.gxTpr_Averagenumerator = (string)(value);
			}
		}
		[DataMember(Name="AverageDenominator", Order=3)]
		public  string gxTpr_Averagedenominator
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Averagedenominator);
			}
			set {
				sdt.gxTpr_Averagedenominator = (string)(value);
			}
		}
		[DataMember(Name="IsAverageComponent", Order=4)]
		public  bool gxTpr_Isaveragecomponent
		{
			get {
				return sdt.gxTpr_Isaveragecomponent;
			}
			set {
				sdt.gxTpr_Isaveragecomponent = (bool)(value);
			}
		}
		[DataMember(Name="IsClientSideFormula", Order=5)]
		public  bool gxTpr_Isclientsideformula
		{
			get {
				return sdt.gxTpr_Isclientsideformula;
			}
			set {
				sdt.gxTpr_Isclientsideformula = (bool)(value);
			}
		}
		[DataMember(Name="ClientSideFormula", Order=6)]
		public  string gxTpr_Clientsideformula
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Clientsideformula);
			}
			set {
				sdt.gxTpr_Clientsideformula = (string)(value);
			}
		}
		[DataMember(Name="IsClientSideFormulaItem", Order=7)]
		public  bool gxTpr_Isclientsideformulaitem
		{
			get {
				return sdt.gxTpr_Isclientsideformulaitem;
			}
			set {
				sdt.gxTpr_Isclientsideformulaitem = (bool)(value);
			}
		}

		#endregion

		#region Sdt

		public Sdtgxpl_DataFieldsInfo_InfoItem sdt
		{
			get { 
				return (Sdtgxpl_DataFieldsInfo_InfoItem)Sdt;
			}
			set { 
				Sdt = value;
			}
		}
		/// <summary>
		/// DataContractSerializer does not run constructors, so without this hook the member
		/// setters would run against a null wrapped object; creating an empty item first gives them
		/// a target.
		/// </summary>
		[OnDeserializing]
		private void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new Sdtgxpl_DataFieldsInfo_InfoItem() ;
			}
		}
	
		#endregion
	}
}
