/*
 * Keeps an ArrayList free of nulls and duplicates. DesignItemList builds on it to gather a data
 * adapter along with its four commands and the select command's connection.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.XtraReports.Native {
	public class UniqueItemList : System.Collections.ArrayList {
		/// <summary>
		/// The foreach casts each element to IComponent, so a non-component element throws
		/// InvalidCastException before it is added.
		/// </summary>
		public override void AddRange(System.Collections.ICollection components) {
			foreach(IComponent obj in components) {
				Add(obj);
			}
		}
		public override int Add(object value) {
			// A rejected value returns -1 instead of an index, so callers such as AddRange skip
			// nulls and repeats without error.
			if(!CanAdd(value)) return -1;
			return base.Add(value);
		}
		private bool CanAdd(object value) {
			return value != null && !Contains(value);
		}
	}

	public class DesignItemList : UniqueItemList {
		public void AddDataAdapter(object dataAdapter) {
			Add(dataAdapter);
			AddIDbDataAdapterComponents(dataAdapter as System.Data.IDbDataAdapter);
		}
		public void AddIDbDataAdapterComponents(System.Data.IDbDataAdapter dbDataAdapter) {
			if(dbDataAdapter == null) return;
			Add(dbDataAdapter.InsertCommand);
			Add(dbDataAdapter.SelectCommand);
			Add(dbDataAdapter.DeleteCommand);
			Add(dbDataAdapter.UpdateCommand);
			// Only the select command's connection is collected, and Add drops it if it is already
			// present.
			if(dbDataAdapter.SelectCommand != null)
				Add(dbDataAdapter.SelectCommand.Connection);
		}
	}
}
