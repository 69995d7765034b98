/*
 * Describes one table index: its name, external name, record format and UniqueDuplicate value, the
 * IsPKIndex, IsFKIndex and LoadedFormKB flags, and an ordered list of attributes.
 */
using System.Collections;

namespace Jalnora.ReverseEngineering.Core.GX
{
	public class GXIndex
	{
		private string name;
		private string externalName;
		private string recordFormat;
		private string uniqueDuplicate;

		private ArrayList attributes;
		private bool loadedFormKB;
		private bool isPKIndex;
		private bool isFKIndex;

		/// <summary>
		/// All three flags start false and the list starts empty, while the string properties stay
		/// null until they are set.
		/// </summary>
		public GXIndex()
		{
			isPKIndex = false;
			isFKIndex = false;
			loadedFormKB = false;
			attributes = new ArrayList();
		}
		public string Name
		{
			get 
			{
				return name;
			}
			set 
			{
				name = value;
			}
		}
		public string RecordFormat
		{
			get 
			{
				return recordFormat;
			}
			set 
			{
				recordFormat = value;
			}
		}
		public string ExternalName
		{
			get 
			{
				return externalName;
			}
			set 
			{
				externalName = value;
			}
		}
		public string UniqueDuplicate
		{
			get 
			{
				return uniqueDuplicate;
			}
			set 
			{
				uniqueDuplicate = value;
			}
		}
		public bool LoadedFormKB 
		{
			get 
			{
				return loadedFormKB;
			}
			set 
			{
				loadedFormKB = value;
			}
		}
		public bool IsPKIndex 
		{
			get 
			{
				return isPKIndex;
			}
			set 
			{
				isPKIndex = value;
			}
		}
		public bool IsFKIndex 
		{
			get 
			{
				return isFKIndex;
			}
			set 
			{
				isFKIndex = value;
			}
		}
		/// <summary>
		/// The property has no setter, but it returns the live list, so callers can still change
		/// its entries.
		/// </summary>
		public ArrayList Attributes
		{
			get 
			{
				return attributes;
			}
		}
		/// <summary>
		/// Appends to the end of that same list, so entries keep call order; nothing checks for
		/// null or duplicates.
		/// </summary>
		public void AddAttribute(AttributeOrder attribute)
		{
			attributes.Add(attribute);
		}
	}
}
