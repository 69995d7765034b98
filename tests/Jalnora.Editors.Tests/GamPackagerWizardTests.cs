using System.Linq;
using System.Windows.Forms;
using Jalnora.Gam.Packager.UI;
using Jalnora.Gam.Packager.UI.StepsControls;
using Xunit;

namespace Jalnora.Editors.Tests
{
	/// <summary>
	/// The GAM packager's wizard (038) under Xvfb: its window and first step, and its start without an open KB.
	/// </summary>
	[Collection("Host")]
	public class GamPackagerWizardTests
	{
		/// <summary>
		/// The wizard opens on the administrator's credentials; Next is allowed only once both user and password are typed.
		/// </summary>
		[Fact]
		public void Wizard_OpensOnTheCredentialsStep_NextNeedsUserAndPassword()
		{
			using (MainWindow window = new MainWindow())
			{
				window.Show();
				Application.DoEvents();

				PackagerStepCero step = Assert.IsType<PackagerStepCero>(window.CurrentStep);
				Assert.Equal(1, step.Step);
				Assert.True(window.Controls.Contains(step));
				TextBox user = (TextBox)step.Controls.Find("TxtUser", true).Single();
				TextBox password = (TextBox)step.Controls.Find("TxtPassword", true).Single();

				user.Text = "admin";
				password.Text = string.Empty;
				Application.RaiseIdle(System.EventArgs.Empty);
				Assert.False(step.HasNext);
				Assert.False(window.Controls.Find("BtnNext", false).Single().Enabled);

				password.Text = "secret";
				Application.RaiseIdle(System.EventArgs.Empty);
				Assert.True(step.HasNext);
				Assert.True(window.Controls.Find("BtnNext", false).Single().Enabled);
				Assert.False(window.Controls.Find("BtnPrev", false).Single().Enabled);
				window.Close();
			}
		}

		/// <summary>
		/// With no knowledge base open GAM is not available for the platform: no wizard window is opened.
		/// </summary>
		[Fact]
		public void ShowPackageWindow_WithoutAKnowledgeBase_OpensNoWindow()
		{
			int forms = Application.OpenForms.Count;

			ManagerUI.Manager.ShowPackageWindow();

			Assert.Equal(forms, Application.OpenForms.Count);
		}
	}
}
