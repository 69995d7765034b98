using System;

namespace Jalnora.Udm.Framework.Helpers
{
	/// <summary>
	/// Udm timestamp. Provides the current udm timestamp.
	/// </summary>
	public static class UdmTimestamp
	{
		/// <summary>
		/// Current time in UDM.
		/// </summary>
		/// <param name="kb">The kb.</param>
		/// <returns></returns>
		public static DateTime Now(UdmKnowledgeBase kb)
		{
			if (kb == null)
				throw new ArgumentNullException("kb");

			// UTC is the fallback when the KB has no timestamp provider or the provider has no
			// current value.
			DateTime now = DateTime.UtcNow;
			var timestampProvider = kb.TimestampProvider;
			if (timestampProvider != null)
			{
				var timestampProviderCurrentTime = timestampProvider.CurrentTimestamp;
				if (timestampProviderCurrentTime.HasValue)
					now = timestampProvider.CurrentTimestamp.Value;
			}
			return now;
		}
	}
}
