/*
 * A message carries an id, a description, a detail and a severity level. The uppercase level names
 * alias the mixed-case ones, so both spellings map to 0, 1 and 2.
 */
namespace Jalnora.GxCloud.Common.DTO
{
	public enum ErrorMessageLevel
	{
		Info = 0,
		Warning = 1,
		Error = 2,
		// The names the cloud service code (094) reads.
		INFO = Info,
		WARNING = Warning,
		ERROR = Error
	}

	public class GXCMessage
	{
		public int Id { get; set; }
		public string Description { get; set; }
		public string Detail { get; set; }
		public ErrorMessageLevel Level { get; set; }
	}
}
