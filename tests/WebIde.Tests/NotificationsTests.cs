using CaldaTro.WebIdeProxy.Services.GXquery;
using Xunit;

namespace WebIde.Tests
{
	/// <summary>The notifications a browser session polls from the KB facade's notifications service.</summary>
	public class NotificationsTests
	{
		/// <summary>A build output line naming a file path (backslashes) comes out as valid JSON.</summary>
		[Fact]
		public void AnOutputLineWithAPathIsPolledAsValidJson()
		{
			NotificationsService service = NotificationsService.Instance();
			service.Suscribe("notifications-session");
			service.Notify("notifications-session", "OutputMessage", "", @"Writing C:\KBs\Sales\web\client.js", "notifications-session");

			Assert.Equal(@"{""Type"":""OutputMessage"",""Object"":"""",""Parameter"":""Writing C:\\KBs\\Sales\\web\\client.js"",""Source"":""notifications-session""}",
				service.GetNotification("notifications-session"));
		}
	}
}
