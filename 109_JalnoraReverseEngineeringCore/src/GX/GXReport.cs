/*
 * Object with attributes and inherited name lookup; its type tests return true only for IsReport,
 * and ObjPreffix is always "RPT".
 */
namespace Jalnora.ReverseEngineering.Core.GX
{
	public class GXReport : GXObjectWAttributes
	{
		public override bool IsDataView()
		{
			return false;
		}
		public override bool IsTable()
		{
			return false;
		}
		public override bool IsTransaction()
		{
			return false;
		}
		public override bool IsSubTypeGroup()
		{
			return false;
		}
		public override bool IsReport()
		{
			return true;
		}
		public override string ObjPreffix
		{
			get	 
			{
				return "RPT";
			}
			set  
			{
			}
		}
	}
}
