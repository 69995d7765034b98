/*
 * Builds the reverse engineering wizard with an empty first argument and a metadata file from the
 * Data folder beside the test binaries. Each test then checks the wizard's pages. Every wizard is
 * disposed at the end of its using block.
 */
using System;
using System.IO;
using System.Linq;
using Jalnora.ReverseEngineering;
using Jalnora.ReverseEngineering.Wizard;
using Xunit;

namespace DVGWizard.Tests
{
	/// <summary>
	/// The wizard as its Main builds it for a metadata file given on the command line.
	/// </summary>
	public class WizardTests
	{
		[Fact]
		public void TheWizardStartsOnItsFirstPageWithTheGivenMetadataFileAndHoldsItsThreeSteps()
		{
			string metadata = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "shop.metadata.xml");
			using (Jalnora.ReverseEngineering.DVGWizard wizard = new Jalnora.ReverseEngineering.DVGWizard("", metadata))
			{
				// The page types must appear in exactly this order.
				Assert.Equal(new[] { typeof(FirstPage), typeof(WizardThirdPage), typeof(WizardFourthPage) },
					wizard.Pages.Cast<WizardPage>().Select(page => page.GetType()).ToArray());
				Assert.IsType<FirstPage>(wizard.CurrentWizardPage);
			}
		}

		[Fact]
		public void ResetOutsideTheIdeGoesBackToTheFirstPageWithoutTheIdesToolWindows()
		{
			string metadata = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "shop.metadata.xml");
			using (Jalnora.ReverseEngineering.DVGWizard wizard = new Jalnora.ReverseEngineering.DVGWizard("", metadata))
			{
				// Moves off the first page so that Reset has a page change to undo.
				wizard.SetActivePage(1);
				wizard.Reset();
				Assert.IsType<FirstPage>(wizard.CurrentWizardPage);
			}
		}
	}
}
