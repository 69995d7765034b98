/*
 * A warning fix labelled "Add Table" that, when Apply runs, adds the named database object to the
 * selected objects and triggers ReAnalyze, but only if it is not already selected. The FixName
 * setter discards any assigned value.
 */
namespace Jalnora.ReverseEngineering.Core.Warnings
{
	/// <summary>
	/// Summary description for SelectObjectFix.
	/// </summary>
	public class SelectObjectFix : WarningFix
	{
		public SelectObjectFix()
        {
        }
		public SelectObjectFix(string objName):base(objName)
        {
        }
		public override string FixName
		{
			get{return "Add Table";}
			set{}
		}
		public override void Apply()
		{
			DB.DBObject tbl = DVGSystemClass.Instance.GetSelectedObject(base.objectName);
			if(tbl == null)
			{
				tbl = DVGSystemClass.Instance.GetDBObject(this.objectName);
				DVGSystemClass.Instance.SelectedObjects.Add(tbl);
				DVGSystemClass.Instance.ReAnalyze();
			}
		}
	}
}
