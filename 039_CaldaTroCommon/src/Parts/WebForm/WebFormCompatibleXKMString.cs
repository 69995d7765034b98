/*
 * String storage type whose `Null` returns a fresh instance holding an empty string instead of
 * null.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Parts.WebForm
{
	internal class WebFormCompatibleXKMString : StringStorage
	{
		public new static WebFormCompatibleXKMString Null
		{
			get
			{
				return new WebFormCompatibleXKMString(string.Empty);
			}
		}

		public WebFormCompatibleXKMString() : this(null)
		{
		}

		public WebFormCompatibleXKMString(string data) : base(data)
		{
		}
	}
}
