using System;
using Jalnora.Architecture.UI.Framework;
using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.FrameworkDE
{
	/// <summary>
	/// What this IDE has: the features of <see cref="Features"/>; the menu builder shows a command whose tags
	/// (features separated by ';' or ',') it has, and every untagged command. The category listing every object is
	/// "All", the package host's default.
	/// </summary>
	public class ProductInfoService : IProductInfoService, Jalnora.Architecture.Common.Services.IGxService
	{
		public Guid Id
		{
			get { return UIServicesGuid.SProductInfoService; }
		}

		public void Initialize()
		{
		}

		public void UnloadService()
		{
			if (Unload != null)
				Unload(this, EventArgs.Empty);
		}

		public event EventHandler Unload;

		public bool Support(string feature)
		{
			if (string.IsNullOrEmpty(feature))
				return true;
			foreach (string tag in feature.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				if (!Enum.IsDefined(typeof(Features), tag.Trim()))
					return false;
			}
			return true;
		}

		public string GetDefaultCategoryName()
		{
			return "All";
		}
	}
}
