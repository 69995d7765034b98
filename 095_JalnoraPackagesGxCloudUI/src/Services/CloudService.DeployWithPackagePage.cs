using System;
using System.IO;
using System.Linq;

namespace Jalnora.Packages.GxCloud.UI.Services
{
	public partial class CloudService
	{
		private abstract partial class BaseDescriptor<TData>
		{
			protected abstract partial class DeployWithPackagePage
			{
				/// <summary>
				/// The page's package file (its first property) must name an existing file when the
				/// package is required; otherwise it may stay empty, but a file given must exist.
				/// </summary>
				public override bool CanContinue(TData data)
				{
					string packageFile = data.GetPropertyValue<string>(PropertiesToEdit.First());
					if (String.IsNullOrEmpty(packageFile))
						return !m_PackageRequired;
					return File.Exists(packageFile);
				}
			}
		}
	}
}
