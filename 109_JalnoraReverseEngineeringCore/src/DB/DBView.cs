/*
 * A database view: it adds nothing to DBObject except its answers to the kind checks, true for
 * IsView and false for IsTable.
 */
using Jalnora.ReverseEngineering.Core.Actions;
using Jalnora.ReverseEngineering.Core.Warnings;
using Jalnora.ReverseEngineering.Config;

namespace Jalnora.ReverseEngineering.Core.DB
{
	public class DBView : DBObject
	{
		#region Methods
		public DBView()
		{
		}
		#endregion

	    #region Miscelaneous Methods
        public override bool IsView()
		{
			return true;
		}

		public override bool IsTable()
		{
			return false;
		}
		#endregion
	}
}
