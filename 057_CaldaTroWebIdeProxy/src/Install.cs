using Jalnora.Architecture.Common.Packages;
using System.IO;
using Jalnora.Architecture.Common.Descriptors;

namespace CaldaTro.WebIdeProxy
{
	public class Install
	{
		public void GenerateKBObjectIcons(string TargetPath)
		{
			foreach (KBObjectDescriptor objDescriptor in PackageManager.Manager.GetKBObjectDescriptors())
			{
				try
				{
					// Each descriptor is written as "<Id>.ico" under TargetPath, so an existing
					// file with that name is overwritten.
					using (FileStream iconStream = File.Create(Path.Combine(TargetPath, objDescriptor.Id.ToString() + ".ico")))
						objDescriptor.Icon.Save(iconStream);
				}
				catch (IOException)
				{
					// An icon file that can't be written is skipped; the next one is still written.
				}
			}
		}
	}
}
