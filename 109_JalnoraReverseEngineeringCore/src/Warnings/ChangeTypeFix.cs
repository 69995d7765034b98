/*
 * A warning fix that changes an attribute's type. It adds a ChangeTypeRule mapping the attribute's
 * current type name to NewType to the system's attribute rules, then has the system analyze again.
 */
using System;
using System.Xml.Serialization;
using Jalnora.ReverseEngineering.Core.Rules;
using Jalnora.ReverseEngineering.Core.DB;

namespace Jalnora.ReverseEngineering.Core.Warnings
{
	/// <summary>
	/// Summary description for ChangeTypeFix.
	/// </summary>
	public class ChangeTypeFix : WarningFix
	{
		private string attributeName;
		private string newType;

		public ChangeTypeFix() : base()
		{
		}

		public ChangeTypeFix(string objName, string attName) : base(objName)
		{
			attributeName = attName;
		}

		#region Properties
		
		public override string FixName
		{
			get{return "Change Type";}
			// Assignments are ignored, so FixName is always "Change Type".
			set{}
		}

		/// <summary>
		/// Excluded from XML serialization, so a saved fix does not keep the chosen type.
		/// </summary>
		[XmlIgnore]
		public string NewType
		{
			set{newType = value;}
			get{return newType;}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Runs only when an info provider is set and SetFixInformation accepts this fix. A missing
		/// object or attribute leaves the rules unchanged. The rule stores type names, not the
		/// attribute name.
		/// </summary>
		public override void Apply()
		{
			if(this.infoProvider != null &&
				this.infoProvider.SetFixInformation(this))
			{
				DBObject obj = DVGSystemClass.Instance.GetSelectedObject(this.objectName);
				if(obj != null)
				{
					DBAttribute att = obj.GetAttribute(this.attributeName);
					if(att != null)
					{						
						ChangeTypeRule rule = new ChangeTypeRule();
						rule.OldType = att.Type.Name;
						rule.NewType = this.newType;
						DVGSystemClass.Instance.AttributeRules.Add(rule);
						DVGSystemClass.Instance.ReAnalyze();
					}
				}
			}
		}

		#endregion
	}
}
