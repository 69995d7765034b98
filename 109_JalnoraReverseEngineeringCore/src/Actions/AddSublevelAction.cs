/*
 * Adds a transaction level for a base table under another object named by objectName. That object
 * is either a transaction or an existing transaction level. Execute decides which parent to use,
 * and CreateNewLevel supplies the child. The child is either the level GetTransactionLevel already
 * finds for the base table name, or a new one registered in the shared Action.sublevels map, so
 * later lookups by that name can return it.
 */
using System;
using System.Windows.Forms;

using Jalnora.ReverseEngineering.Core.Sda.Design;
using Jalnora.ReverseEngineering.Core.DB;
using Jalnora.ReverseEngineering.Core.GX;

namespace Jalnora.ReverseEngineering.Core.Actions
{
	/// <summary>
	/// Summary description for AddSublevelAction.
	/// </summary>
	public class AddSublevelAction : AddAction
	{
		string baseTableName;
		string objectExternalName;

		public AddSublevelAction() : base()
		{
			baseTableName = "";
			objectExternalName = "";
		}

		public string BaseTableName
		{
			set{baseTableName = value;}
			get{return baseTableName;}
		}

		public string ObjectExternalName
		{
			set{objectExternalName = value;}
			get{return objectExternalName;}
		}

		public override string Message
		{
			get{return "Adding sublevel " + baseTableName + " to " + objectExternalName;}
		}
		
		#region IAction Members

		/// <summary>
		/// The parent is looked up as a transaction first, and only if none is found as a
		/// transaction level. If neither exists, nothing is added.
		/// </summary>
		public override void Execute()
		{
			GXTransaction trn = GetTransaction(objectName);
			if(trn != null)
			{
				trn.Levels.Add(CreateNewLevel());
			}
			else
			{
				GXTransactionLevel level = GetTransactionLevel(objectName);
				if(level != null)
				{
					level.Levels.Add(CreateNewLevel());
				}
			}
		}

		/// <summary>
		/// New levels get their table from GetTable and are keyed in Action.sublevels by
		/// baseTableName, the same name used for the lookup above.
		/// </summary>
		private GXTransactionLevel CreateNewLevel()
		{
			GXTransactionLevel newLevel = GetTransactionLevel(baseTableName);
			if(newLevel == null)
			{
				newLevel = new GXTransactionLevel();
				newLevel.BaseTable = GetTable(baseTableName);
				Action.sublevels.Add(baseTableName, newLevel);
			}
			return newLevel;
		}
		#endregion

		public override string ToString()
		{
			return "Add Sublevel " + baseTableName + " to " + objectName;
		}
	}
}
