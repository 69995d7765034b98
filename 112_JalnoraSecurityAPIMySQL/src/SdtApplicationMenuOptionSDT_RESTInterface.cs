/*
 * Wraps an SdtApplicationMenuOptionSDT so a data-contract serializer can read and write it as
 * "ApplicationMenuOptionSDT" in the "jalnora.security" namespace, with fixed member names and
 * order. Every property reads and writes through the wrapped sdt, so a setter changes that object
 * directly. Numeric ids travel as text: they are formatted on read and parsed back on write. Text
 * fields are right-trimmed on read, and dates go through the TToC2/CToT2 pair. checkSdt ensures a
 * wrapped instance exists before any setter runs during deserialization.
 */
using System;
using System.Runtime.Serialization;
using System.Web.SessionState;
using GeneXus.Configuration;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	[DataContract(Name = @"ApplicationMenuOptionSDT", Namespace = "jalnora.security")]
	public class SdtApplicationMenuOptionSDT_RESTInterface : GxGenericCollectionItem<SdtApplicationMenuOptionSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtApplicationMenuOptionSDT_RESTInterface(): base()
		{
		}

		public SdtApplicationMenuOptionSDT_RESTInterface(SdtApplicationMenuOptionSDT psdt): base(psdt)
		{
		}

		#region Json

		[DataMember(Name = @"ApplicationId", Order = 0)]
		public string gxTpr_Applicationid
		{
			get {
				// Str formats the id with 12 digits and no decimals, and LTrim drops any leading
				// spaces, so the value comes out as bare digits.
				return StringUtil.LTrim(StringUtil.Str((decimal)(sdt.gxTpr_Applicationid), 12, 0));
			}

			set {
				// Val parses with "." as the decimal separator, and the cast to long drops any
				// fraction, so "7.9" stores 7.
				sdt.gxTpr_Applicationid = (long)(NumberUtil.Val(value, "."));
			}
		}

		[DataMember(Name = @"MenuId", Order = 1)]
		public string gxTpr_Menuid
		{
			get {
				return StringUtil.LTrim(StringUtil.Str((decimal)(sdt.gxTpr_Menuid), 12, 0));
			}

			set {
				sdt.gxTpr_Menuid = (long)(NumberUtil.Val(value, "."));
			}
		}

		[DataMember(Name = @"Id", Order = 2)]
		public string gxTpr_Id
		{
			get {
				return StringUtil.LTrim(StringUtil.Str((decimal)(sdt.gxTpr_Id), 12, 0));
			}

			set {
				sdt.gxTpr_Id = (long)(NumberUtil.Val(value, "."));
			}
		}

		[DataMember(Name = @"GUID", Order = 3)]
		public string gxTpr_Guid
		{
			get {
				return StringUtil.RTrim(sdt.gxTpr_Guid);
			}

			set {
				sdt.gxTpr_Guid = value;
			}
		}

		[DataMember(Name = @"Name", Order = 4)]
		public string gxTpr_Name
		{
			get {
				return StringUtil.RTrim(sdt.gxTpr_Name);
			}

			set {
				sdt.gxTpr_Name = value;
			}
		}

		[DataMember(Name = @"Description", Order = 5)]
		public string gxTpr_Description
		{
			get {
				return StringUtil.RTrim(sdt.gxTpr_Description);
			}

			set {
				sdt.gxTpr_Description = value;
			}
		}

		/// <summary>
		/// Text fields are right-trimmed on read but stored as given on write.
		/// </summary>
		[DataMember(Name = @"Type", Order = 6)]
		public string gxTpr_Type
		{
			get {
				return StringUtil.RTrim(sdt.gxTpr_Type);
			}

			set {
				sdt.gxTpr_Type = value;
			}
		}

		[DataMember(Name = @"RelatedApplicationId", Order = 7)]
		public string gxTpr_Relatedapplicationid
		{
			get {
				return StringUtil.LTrim(StringUtil.Str((decimal)(sdt.gxTpr_Relatedapplicationid), 12, 0));
			}

			set {
				sdt.gxTpr_Relatedapplicationid = (long)(NumberUtil.Val(value, "."));
			}
		}

		[DataMember(Name = @"RelatedMenuId", Order = 8)]
		public string gxTpr_Relatedmenuid
		{
			get {
				return StringUtil.LTrim(StringUtil.Str((decimal)(sdt.gxTpr_Relatedmenuid), 12, 0));
			}

			set {
				sdt.gxTpr_Relatedmenuid = (long)(NumberUtil.Val(value, "."));
			}
		}

		[DataMember(Name = @"RelatedResourceId", Order = 9)]
		public string gxTpr_Relatedresourceid
		{
			get {
				// Uses a width of 9 rather than 12 because this id is written back as an int.
				return StringUtil.LTrim(StringUtil.Str((decimal)(sdt.gxTpr_Relatedresourceid), 9, 0));
			}

			set {
				// The int cast drops any fraction of the parsed value in the same way as the long
				// ids.
				sdt.gxTpr_Relatedresourceid = (int)(NumberUtil.Val(value, "."));
			}
		}

		[DataMember(Name = @"RelatedResourceParameters", Order = 10)]
		public string gxTpr_Relatedresourceparameters
		{
			get {
				return StringUtil.RTrim(sdt.gxTpr_Relatedresourceparameters);
			}

			set {
				sdt.gxTpr_Relatedresourceparameters = value;
			}
		}

		[DataMember(Name = @"Order", Order = 11)]
		public Nullable<short> gxTpr_Order
		{
			get {
				return sdt.gxTpr_Order;
			}

			set {
				// A null or missing Order is stored as 0, so it can't be told apart from an
				// explicit 0 afterwards.
				sdt.gxTpr_Order = (short)(value.HasValue ? value.Value : 0);
			}
		}

		[DataMember(Name = @"DateCreated", Order = 12)]
		public string gxTpr_Datecreated
		{
			get {
				// Dates are converted to text with TToC2 on read and parsed back with CToT2 on
				// write.
				return DateTimeUtil.TToC2(sdt.gxTpr_Datecreated);
			}

			set {
				sdt.gxTpr_Datecreated = DateTimeUtil.CToT2(value);
			}
		}

		[DataMember(Name = @"UserCreated", Order = 13)]
		public string gxTpr_Usercreated
		{
			get {
				// Unlike the other text fields, the user fields are passed through without
				// trimming.
				return sdt.gxTpr_Usercreated;
			}

			set {
				sdt.gxTpr_Usercreated = value;
			}
		}

		[DataMember(Name = @"DateUpdated", Order = 14)]
		public string gxTpr_Dateupdated
		{
			get {
				return DateTimeUtil.TToC2(sdt.gxTpr_Dateupdated);
			}

			set {
				sdt.gxTpr_Dateupdated = DateTimeUtil.CToT2(value);
			}
		}

		[DataMember(Name = @"UserUpdated", Order = 15)]
		public string gxTpr_Userupdated
		{
			get {
				return sdt.gxTpr_Userupdated;
			}

			set {
				sdt.gxTpr_Userupdated = value;
			}
		}

		[DataMember(Name = @"Descriptions", Order = 16)]
		public GxGenericCollection<SdtDescriptionSDT_RESTInterface> gxTpr_Descriptions
		{
			get {
				// Every read builds a new wrapper collection over the wrapped descriptions.
				return new GxGenericCollection<SdtDescriptionSDT_RESTInterface>(sdt.gxTpr_Descriptions);
			}

			set {
				// The incoming items are loaded into the wrapped object's existing collection
				// instead of replacing that collection's reference.
				value.LoadCollection(sdt.gxTpr_Descriptions);
			}
		}

		[DataMember(Name = @"Properties", Order = 17)]
		public GxGenericCollection<SdtPropertySDT_RESTInterface> gxTpr_Properties
		{
			get {
				return new GxGenericCollection<SdtPropertySDT_RESTInterface>(sdt.gxTpr_Properties);
			}

			set {
				value.LoadCollection(sdt.gxTpr_Properties);
			}
		}

		#endregion

		/// <summary>
		/// Casts the base class's Sdt to the concrete type; all the properties above go through it.
		/// </summary>
		public SdtApplicationMenuOptionSDT sdt
		{
			get {
				return (SdtApplicationMenuOptionSDT)Sdt;
			}

			set {
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContractSerializer does not run constructors, so sdt may be null when
		/// deserialization starts. This creates an empty instance first, so the property setters
		/// don't dereference null.
		/// </summary>
		[OnDeserializing]
		void checkSdt(StreamingContext ctx)
		{
			if (sdt == null)
			{
				sdt = new SdtApplicationMenuOptionSDT();
			}
		}
	}
}
