/*
 * Exposes one repository property, an id and a value, to REST callers as a data contract nested
 * under Repository. SdtRepository_RESTInterface uses it as the item type for its Prop list, and
 * reads and writes go straight to the wrapped SdtRepository_RepositoryProperties.
 */
using GeneXus.Utils;
using System;
using System.Runtime.Serialization;
using System.Web.Services;
using System.Web.SessionState;
using System.Xml.Serialization;

namespace GAM.API
{
	[DataContract(Name = @"Repository.RepositoryProperties", Namespace = "GAM")]
	public class SdtRepository_RepositoryProperties_RESTInterface : GxGenericCollectionItem<SdtRepository_RepositoryProperties>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtRepository_RepositoryProperties_RESTInterface() : base()
		{
		}

		public SdtRepository_RepositoryProperties_RESTInterface(SdtRepository_RepositoryProperties psdt) : base(psdt)
		{
		}

		#region Rest Properties
		[DataMember(Name = @"RepPropId", Order = 0)]
		[GxSeudo()]
		public String gxTpr_Reppropid
		{

			get {
				// Trailing blanks are removed from the id on output.
				return StringUtil.RTrim(sdt.gxTpr_Reppropid);
			}

			set {
				sdt.gxTpr_Reppropid = (String)(value);
			}

		}

		[DataMember(Name = @"RepPropVal", Order = 1)]
		[GxSeudo()]
		public String gxTpr_Reppropval
		{

			get {
				// The value is returned untrimmed, so any trailing spaces are kept.
				return sdt.gxTpr_Reppropval;
			}

			set {
				sdt.gxTpr_Reppropval = (String)(value);
			}

		}

		#endregion

		public SdtRepository_RepositoryProperties sdt
		{
			get { 
				return (SdtRepository_RepositoryProperties)Sdt;
			}

			set { 
				Sdt = value;
			}

		}

		/// <summary>
		/// Constructors do not run during deserialization, so this callback supplies an empty
		/// wrapped object before the setters run.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtRepository_RepositoryProperties() ;
			}
		}
	}
}
