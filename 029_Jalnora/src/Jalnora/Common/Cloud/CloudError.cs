/*
 * Holds a status code and an optional message from a cloud service call, both fixed at
 * construction.
 */
namespace Jalnora.Common.Cloud
{
	internal class CloudError
	{
		public CloudError(short code, string description)
		{
			Code = code;
			Description = description;
		}

		public short Code { get; private set; }
		public string Description { get; private set; }
	}
}
