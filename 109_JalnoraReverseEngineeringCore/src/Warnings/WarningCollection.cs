/*
 * Typed list of Warning objects built on CollectionBase. AddRange appends another collection's
 * items in order and ignores a null argument.
 */
using System.Collections;

namespace Jalnora.ReverseEngineering.Core.Warnings
{
	public class WarningCollection : CollectionBase
	{
		public WarningCollection()
		{
		}
		public void Add(Warning wrn)
		{
			List.Add(wrn);
		}

		public void AddRange(WarningCollection coll)
		{
			if (coll != null) 
			{
				foreach(Warning wrg in coll)
				{			
					List.Add(wrg);
				}
			}
		}

		public Warning this[int index]
		{
			get{ return (Warning) List[index]; }
			set{ List[index] = value; }
		}
	}
}
