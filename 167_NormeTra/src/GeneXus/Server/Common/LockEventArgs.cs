/*
 * Event data for a lock attempt on one entity, adding comments and a success flag to the model and
 * key. The short constructor assumes success with empty comments.
 */
using System;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;

namespace GeneXus.Server.Common
{
	public class LockEventArgs : KBObjectEventArgs
	{
		public String Comments { get; set;}
		public bool LockSucceded { get; set;}

		public LockEventArgs(KBModel model, EntityKey key) :this(model, key, string.Empty, true){}

		public LockEventArgs(KBModel model, EntityKey key, String comments, bool succeeded) : base(model, key)
		{
			Comments = comments;
			LockSucceded = succeeded;
		}
	}
}
