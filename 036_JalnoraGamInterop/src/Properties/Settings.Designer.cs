using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.Configuration;
namespace Jalnora.Gam.Interop.Properties {

	[CompilerGenerated()]
	[GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
	internal sealed partial class Settings : ApplicationSettingsBase {

		private static Settings defaultInstance = ((Settings)(ApplicationSettingsBase.Synchronized(new Settings())));

		public static Settings Default {
			get {
				return defaultInstance;
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string DEPLOY_FILES_TO_COPY {
			get {
				return ((string)(this["DEPLOY_FILES_TO_COPY"]));
			}
			set {
				this["DEPLOY_FILES_TO_COPY"] = value;
			}
		}
	}
}
