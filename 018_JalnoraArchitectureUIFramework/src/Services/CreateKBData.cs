using Jalnora.Udm.Layers.Common;

namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// What the user chose in the create knowledge base dialog: where to create it and from which
	/// item; null from the dialog when it is cancelled.
	/// </summary>
	public class CreateKBData
	{
		public CreateKBData(KBConnectionInfo connectionInfo, INewKBItem item)
		{
			ConnectionInfo = connectionInfo;
			Item = item;
		}

		public KBConnectionInfo ConnectionInfo { get; private set; }

		public INewKBItem Item { get; private set; }
	}
}
