/*
 * Holds one mutable name string, which is empty when constructed without an argument.
 */
namespace Jalnora.ReverseEngineering.Core.GX
{
    public class GXSubordAttribute
    {
		private string name;

		public GXSubordAttribute ()
		{
            name = "";
		}

		/// <summary>
		/// Stores the argument unchanged, so a null name stays null.
		/// </summary>
		public GXSubordAttribute (string aName)
		{
			name = aName;
		}

		public string Name
		{
			get { return name; }
			set { name = value; }
		}
	}
}
