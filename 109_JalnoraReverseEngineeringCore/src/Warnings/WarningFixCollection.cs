/*
 * Typed list of WarningFix objects built on CollectionBase. AddRange appends another collection's
 * items in order and does nothing when given null.
 */
using System.Collections;

namespace Jalnora.ReverseEngineering.Core.Warnings
{
	public class WarningFixCollection : CollectionBase
	{
		public WarningFixCollection()
		{
		}
		public void Add(WarningFix wrnFix)
		{
			List.Add(wrnFix);
		}

		public void AddRange(WarningFixCollection coll)
		{
			if (coll != null) 
			{
				foreach(WarningFix wrg in coll)
				{			
					List.Add(wrg);
				}
			}
		}

		public WarningFix this[int index]
		{
			get{ return (WarningFix) List[index]; }
			set{ List[index] = value; }
		}
	}
}
