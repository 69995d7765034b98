/*
 * Base for fixes attached to warnings. Each instance gets an id from a static counter and holds
 * the name of its target object and an optional info provider. Subclasses supply Apply and
 * FixName.
 */
using System.Xml.Serialization;

namespace Jalnora.ReverseEngineering.Core.Warnings
{
	/// <summary>
	/// Summary description for WarningFix.
	/// </summary>
	public abstract class WarningFix
	{
		private static int lastId;

		private int id;
		protected string objectName;
		protected IWrnFixInfoProvider infoProvider;

		public WarningFix()
		{
			// Ids start at 0 and rise by one per instance across every subclass.
			this.id = lastId++;
			objectName = "";
			infoProvider = null;
		}

		public WarningFix(string objName) : this()
		{			
			objectName = objName;
		}

		#region Properties
		public int Id
		{
			// Assignments are ignored, so an id set from outside does not change it.
			set{}
			get{return id;}
		}

		public string ObjectName
		{
			get{return objectName;}
		}

		public void SetInfoProvider(IWrnFixInfoProvider infoProv)
		{
			infoProvider = infoProv;
		}
		#endregion

		#region Abstract
		
		public abstract void Apply();

		public abstract string FixName
		{
			get;
			set;
		}

		#endregion
	}
}
