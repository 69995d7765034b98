using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// The source of a data provider: the text that describes the data it returns.
	/// </summary>
	[Guid("9053dd9c-8bc1-5010-99e2-1e11bea32735")]
	[KBObjectPartDescriptor("Source", "CaldaTro.Common.Resources.Images, DataProviderSourcePart", Description = "Source")]
	public class DataProviderSourcePart : SourcePart
	{
		public DataProviderSourcePart(KBObject kbObject)
			: base(typeof(DataProviderSourcePart).GUID, kbObject)
		{
		}
	}
}
