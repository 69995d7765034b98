/*
 * Name, value and location triple listed in a deploy target's properties.
 */
namespace Jalnora.GxCloud.Common.DTO
{
	public class GXCProperty
	{
		public string Name { get; set; }
		public string Value { get; set; }
		public string Location { get; set; }
	}
}
