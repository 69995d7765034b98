/*
 * Gives the cloud UI package's texts by key from the Messages resources embedded in this assembly,
 * through one ResourceManager that is created on first use and then reused. Each property looks up
 * its own key in the current UI culture, and FormatApplicationUrls fills a text's placeholders.
 */
using System.Globalization;
using System.Resources;

namespace Jalnora.Packages.GxCloud.UI.Resources
{
	/// <summary>
	/// The cloud UI package's texts (Messages.resx beside this file).
	/// </summary>
	internal static class Messages
	{
		static ResourceManager s_ResourceManager;

		internal static ResourceManager ResourceManager
		{
			get
			{
				// The name must match the embedded resource's namespace-qualified name, or every
				// lookup below throws MissingManifestResourceException.
				if (s_ResourceManager == null)
					s_ResourceManager = new ResourceManager("Jalnora.Packages.GxCloud.UI.Resources.Messages", typeof(Messages).Assembly);
				return s_ResourceManager;
			}
		}

		/// <summary>
		/// Each property looks its text up again on every read, and a key absent from the resources
		/// gives null.
		/// </summary>
		internal static string ConfirmConnectToApplication { get { return ResourceManager.GetString("ConfirmConnectToApplication"); } }
		internal static string ConfirmRemoveConnectionToApplication { get { return ResourceManager.GetString("ConfirmRemoveConnectionToApplication"); } }
		internal static string ConnectToExistingApp { get { return ResourceManager.GetString("ConnectToExistingApp"); } }
		internal static string DeployNewApplication { get { return ResourceManager.GetString("DeployNewApplication"); } }
		internal static string DeployNewVersion { get { return ResourceManager.GetString("DeployNewVersion"); } }
		internal static string FlowPackageFile { get { return ResourceManager.GetString("FlowPackageFile"); } }
		internal static string FlowPackageFileFilter { get { return ResourceManager.GetString("FlowPackageFileFilter"); } }
		internal static string GamPackageFile { get { return ResourceManager.GetString("GamPackageFile"); } }
		internal static string GamPackageFileFilter { get { return ResourceManager.GetString("GamPackageFileFilter"); } }
		internal static string GeneXusCloud { get { return ResourceManager.GetString("GeneXusCloud"); } }
		internal static string OperationCanceledByUser { get { return ResourceManager.GetString("OperationCanceledByUser"); } }

		/// <summary>
		/// The three arguments fill format items 0, 1 and 2 of the ApplicationUrls text, in that
		/// order.
		/// </summary>
		internal static string FormatApplicationUrls(object applicationName, object targetName, object cloudName)
		{
			return string.Format(CultureInfo.CurrentCulture, ResourceManager.GetString("ApplicationUrls"), applicationName, targetName, cloudName);
		}
	}
}
