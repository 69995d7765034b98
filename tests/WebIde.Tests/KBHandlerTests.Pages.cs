using Xunit;

namespace WebIde.Tests
{
	public partial class KBHandlerTests
	{
		/// <summary>
		/// The licence page runs the licence check as the code does: the licence refuses (no protection library,
		/// no key), so the page draws, inside the master page's layout, its form with the site code and the
		/// product that is not authorized at this site.
		/// </summary>
		[Fact]
		public void TheLicenceManagerDrawsItsFormAndTheLicenceItRefuses()
		{
			string page = kb.Site.Get("licensemanager.aspx", "");
			Assert.Contains("<form id=\"MAINFORM\"", page);
			Assert.Contains("id=\"GXUI_LAYOUT1_MPAGEContainerCenter\"", page);
			Assert.Contains("id=\"vSITECODE\"", page);
			Assert.Contains("Is Not Authorized at this site.", page);
			Assert.EndsWith("</html>\n", page);
		}
	}
}
