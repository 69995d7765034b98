/*
 * A warning fix that makes a set of named attributes the primary key of a database object. Apply
 * runs only when infoProvider exists and its SetFixInformation accepts this fix. It then finds the
 * object by objectName and builds a unique index with one ascending entry per attribute found. It
 * flags those attributes as primary keys, adds the index to the table, and triggers a reanalysis.
 */
using System.Collections;
using System.Xml.Serialization;
using System.Windows.Forms;

using Jalnora.ReverseEngineering.Core.DB;
using Jalnora.ReverseEngineering.Core.Util.Types;
using Jalnora.ReverseEngineering.Config.Settings;


namespace Jalnora.ReverseEngineering.Core.Warnings
{
	public class ChoosePrimaryKeyFix : WarningFix
	{
		private ArrayList pkAttributes;
		
		public ChoosePrimaryKeyFix()
		{
		}

		public ChoosePrimaryKeyFix(string objName): base(objName)
		{
			pkAttributes = new ArrayList();  //pk attributes shouldnt be written in xml, but objectname should tell what pk is unique for....
		}
		
		public override string FixName
		{
			get{return "Choose Primary Key";}
			set{}
		}

		[XmlIgnore] 
		public ArrayList PKAttributes
		{
			get { return pkAttributes; }
			set { pkAttributes = value; }
		}

		public override void Apply()
		{
			if(infoProvider!=null && infoProvider.SetFixInformation(this))
			{
				DBObject obj = DVGSystemClass.Instance.GetSelectedObject(objectName);
				if(obj != null)
				{
					DBIndex index = new DBIndex();
					index.Name = "IPK_"+obj.ExternalName;
					index.ExternalName = index.Name;
					index.UniqueDuplicate = "Unique";
					AttributeOrder auxOrder;
					DBAttribute auxAttr;
					// Names the object does not have are skipped. The index is still added, even
					// when no name matched.
					foreach(string pkName in pkAttributes)
					{
						auxAttr = obj.GetAttribute(pkName);
						if(auxAttr != null)
						{						
							auxOrder = new AttributeOrder();
							auxOrder.attributeName = auxAttr.ExternalName;
							auxOrder.order = "Ascending";
							index.AddAttribute(auxOrder);	
							auxAttr.IsPrimaryKey = true;
						}
					}					
					((DBTable)obj).Indexes.Add(index);
					DVGSystemClass.Instance.ReAnalyze();
				}
			}
		}
	}
}
