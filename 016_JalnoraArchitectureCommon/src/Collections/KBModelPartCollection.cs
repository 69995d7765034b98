using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Collections
{
	/// <summary>
	/// Collection of <see cref="Jalnora.Architecture.Common.Objects.KBModelPart"/> instances.
	/// </summary>
	public class KBModelPartCollection : KBPartCollection<Objects.KBModel, Objects.KBModelPart>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="KBModelPartCollection"/> class.
		/// </summary>
		public KBModelPartCollection()
		{
		}
	}
}
