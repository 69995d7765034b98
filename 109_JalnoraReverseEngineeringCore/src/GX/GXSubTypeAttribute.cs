/*
 * Pairs a subtype attribute Name with a SuperType name; both start null, and GXSubTypeGroup
 * searches on each of them.
 */
namespace Jalnora.ReverseEngineering.Core.GX
{
	public class GXSubTypeAttribute
	{
		private string name; 
		private string superType;

		public GXSubTypeAttribute()
		{
			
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
		public string SuperType
		{
			get
			{
				return superType;
			}
			set
			{
				superType = value;
			}
		}
	}
}
