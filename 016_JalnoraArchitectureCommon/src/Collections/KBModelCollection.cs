namespace Jalnora.Architecture.Common.Collections
{
	/// <summary>
	/// Collection of <see cref="Jalnora.Architecture.Common.Objects.KBModel"/> instances.
	/// </summary>
	public class KBModelCollection : Jalnora.Common.Collections.BaseCollection<Objects.KBModel>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="KBModelCollection"/> class.
		/// </summary>
		public KBModelCollection()
		{
		}
	}
}
