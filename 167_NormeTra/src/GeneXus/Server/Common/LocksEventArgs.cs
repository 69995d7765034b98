/*
 * Event data for a lock request on many entities. It holds the requested keys, the failed keys,
 * the model, comments and a success flag, plus a Cancel flag and message that start cleared.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;

namespace GeneXus.Server.Common
{
	public class LocksEventArgs : KBEventArgs
	{
		public List<EntityKey> KeyList { get; set; }

		public List<EntityKey> FailKeyList { get; set; }

		public KBModel Model { get; private set; }

		public string Comments { get; set; }

		public bool LockSucceded { get; set; }

		public bool Cancel { get; set; }

		public string CancelMessage { get; set; }

		public LocksEventArgs(KBModel model, List<EntityKey> list)
			: this(model, list, string.Empty, true)
		{ }

		/// <summary>
		/// Only the KB goes to the base type, so the model is kept in Model. FailKeyList is not set
		/// here and stays null until a caller assigns it.
		/// </summary>
		public LocksEventArgs(KBModel model, List<EntityKey> list, string comments, bool succeeded)
			: base(model.KB)
		{
			Model = model;
			KeyList = list;
			Comments = comments;
			LockSucceded = succeeded;
			Cancel = false;
			CancelMessage = "";
		}
	}
}
