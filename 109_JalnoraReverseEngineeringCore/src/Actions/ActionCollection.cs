/*
 * A typed list of Action objects built on CollectionBase, kept in insertion order unless a
 * position is given.
 */
using System;
using System.Collections;

namespace Jalnora.ReverseEngineering.Core.Actions
{
	public class ActionCollection : CollectionBase
	{
		public ActionCollection()
		{
		}

		public void Add(Action action)
		{
			List.Add(action);
		}

		public void AddRange(ActionCollection actions)
		{
			foreach (Action action in actions)
			{
				List.Add(action);
			}
		}

		public void Add(Action action, int pos)
		{
			// A position of -1 appends at the end; any other value is passed to Insert unchecked.
			if (pos == -1)
			{
				List.Insert(List.Count, action);
			}
			else
			{
				List.Insert(pos, action);
			}
		}

		public Action this[int index]
		{
			get
			{
				return (Action) List[index];
			}
			set
			{
				List[index] = value;
			}
		}
	}
} 
