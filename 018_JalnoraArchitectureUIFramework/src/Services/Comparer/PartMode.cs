namespace Jalnora.Architecture.UI.Framework.Services.Comparer
{
	/// <summary>
	/// The state of a comparer page after comparing: Disabled when there is nothing to compare,
	/// Active when it shows its parts, Compared once compared; views answer Equal or Different.
	/// </summary>
	public enum PartMode
	{
		Disabled = 0,
		Active,
		Compared,
		Equal,
		Different,
		/// <summary>
		/// Shows only the first (left) side.
		/// </summary>
		ModeA
	}
}
