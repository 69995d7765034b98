/*
 * WarningFix subclass whose display name is always "Deselect Object". Apply looks up the object
 * named by objectName through the DVGSystemClass singleton's GetSelectedObject.
 */
using System;
using Jalnora.ReverseEngineering.Core.DB;

namespace Jalnora.ReverseEngineering.Core.Warnings
{
	public class DeselectObjectFix : WarningFix
	{
		#region Methods
		public DeselectObjectFix()
		{}

		/// <summary>
		/// objName goes to the base constructor.
		/// </summary>
		public DeselectObjectFix(string objName):base(objName)
		{}
		#endregion

		#region Properties
		public override string FixName
		{
			get {return "Deselect Object";} 
			// The name cannot be changed; assigned values are ignored.
			set {}
		}
		#endregion

		public override void Apply()
		{
			DBObject myTable = DVGSystemClass.Instance.GetSelectedObject(objectName);
		}
	}
}
