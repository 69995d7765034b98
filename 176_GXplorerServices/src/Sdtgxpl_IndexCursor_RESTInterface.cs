/*
 * A data-contract view of Sdtgxpl_IndexCursor for REST. It exposes the three integers as strings:
 * each getter formats the wrapped value, and each setter parses text back into it. The view holds
 * no state of its own, so every change lands on the wrapped cursor.
 */
using System.Runtime.Serialization;
using System.Web.SessionState;
using GeneXus.Utils;



namespace GXplorer.Services
{
	[DataContractAttribute(Name="gxpl_IndexCursor", Namespace="GXplorerServices")]
	public class Sdtgxpl_IndexCursor_RESTInterface : GxGenericCollectionItem<GXplorer.Services.Sdtgxpl_IndexCursor>, IRequiresSessionState
	{
		public Sdtgxpl_IndexCursor_RESTInterface() : base()
		{
		}

		public Sdtgxpl_IndexCursor_RESTInterface(GXplorer.Services.Sdtgxpl_IndexCursor psdt) : base(psdt)
		{
		}

		#region Rest Properties
		/// <summary>
		/// The value is formatted with a width of 8 and no decimals, then left-trimmed, so 42
		/// becomes 42. The setter parses with "." as the decimal separator and truncates to int.
		/// </summary>
		[DataMemberAttribute(Name="IndexEntryIndex", Order=0)]
		public  string gxTpr_Indexentryindex
		{
			get { 
				return StringUtil.LTrim(StringUtil.Str((decimal)(sdt.gxTpr_Indexentryindex), 8, 0));
			}
			set { 
				sdt.gxTpr_Indexentryindex = (int)(NumberUtil.Val( value, "."));
			}
		}

		[DataMemberAttribute(Name="RowNumberIndex", Order=1)]
		public  string gxTpr_Rownumberindex
		{
			get { 
				return StringUtil.LTrim(StringUtil.Str((decimal)(sdt.gxTpr_Rownumberindex), 8, 0));
			}
			set { 
				sdt.gxTpr_Rownumberindex = (int)(NumberUtil.Val( value, "."));
			}
		}

		[DataMemberAttribute(Name="CurrentRowValue", Order=2)]
		public  string gxTpr_Currentrowvalue
		{
			get { 
				return StringUtil.LTrim(StringUtil.Str((decimal)(sdt.gxTpr_Currentrowvalue), 8, 0));
			}
			set { 
				sdt.gxTpr_Currentrowvalue = (int)(NumberUtil.Val( value, "."));
			}
		}

		#endregion

		#region Other Methods / Properties
		public Sdtgxpl_IndexCursor sdt
		{
			get { 
				return (Sdtgxpl_IndexCursor)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Supplies a blank cursor before the setters run, because DataContractSerializer does not
		/// run constructors.
		/// </summary>
		[OnDeserializing]
		void checkSdt(StreamingContext ctx)
		{
			if (sdt == null)
			{
				sdt = new GXplorer.Services.Sdtgxpl_IndexCursor();
			}
		}
		#endregion
	}
}
