using System.Drawing;
using System.IO;
using CaldaTro.Common.Resolvers;
using Xunit;

namespace CaldaTro.Common.Tests
{
	/// <summary>
	/// The context settings file as ContextManager writes it on a change and reads it back on the
	/// next start.
	/// </summary>
	public class ContextStoreTests
	{
		[Fact]
		public void AColorSettingIsReadBackFromTheSavedFile()
		{
			string file = Path.GetTempFileName();
			try
			{
				new ContextStoreManager(file).SetValue("GridColor", Color.Red);

				Assert.Equal(Color.Red, new ContextStoreManager(file).GetValue("GridColor"));
			}
			finally
			{
				File.Delete(file);
			}
		}
	}
}
