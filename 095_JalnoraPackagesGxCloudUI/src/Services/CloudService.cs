/*
 * Runs the cloud deploy and connect wizards from the UI and reports their progress in one output
 * pane. Each public operation builds a descriptor, shows it in a wizard, and calls the
 * descriptor's Deploy only if the user finishes the wizard. The descriptors are new application,
 * new version and connect to an existing app. They share a base that handles the credentials page:
 * it validates the credentials into an access token and a cloud list, and keeps one lazily built
 * property-bag data object for all pages to edit. Value resolvers on that object fill the cloud,
 * target, database and application drop-downs from the fetched cloud info. The last-used
 * credentials live on the service instance and are dropped whenever the cloud URI changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common;
using Jalnora.Common.Location;
using Jalnora.Common.Controls.Basic;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Properties;
using Jalnora.Common.Services;
using Jalnora.Common.Wizard;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Helpers;
using Jalnora.GxCloud.Common.DTO;
using Jalnora.GxCloud.Common.Entities;
using Jalnora.GxCloud.Common.Services;
using Jalnora.Packages.GxCloud.UI.Resources;
using Application = Jalnora.GxCloud.Common.Entities.Application;

namespace Jalnora.Packages.GxCloud.UI.Services
{
	[Guid("381A0F48-0325-4C5B-A972-C1AF5008493F")]
	public partial class CloudService : AbstractService, ICloudServiceUI, IGxService
	{
		#region Private members

		/// <summary>
		/// Name of the output pane that every operation selects, shows and writes to; deploy
		/// descriptors also return it as their finish-button caption.
		/// </summary>
		private const string OUTPUT_ID = "Deploy";
		/// <summary>
		/// Last user name saved through SaveCredentials; it is handed to each new descriptor so the
		/// credentials page can be skipped.
		/// </summary>
		private string m_LastDeployUsr;
		/// <summary>
		/// Last password saved through SaveCredentials, paired with m_LastDeployUsr; both are set
		/// back to null when the cloud URI changes.
		/// </summary>
		private string m_LastDeployPwd;
		/// <summary>
		/// Cloud URI that the saved credentials belong to. RunDescriptor compares it with
		/// CloudBL.GetCloudUri() on every run; it starts as null, so the first run with a non-null
		/// URI clears any saved pair.
		/// </summary>
		private string m_LastDeployMgr;

		#endregion

		#region IDeployService Members

		/// <summary>
		/// Keeps the pair in memory on this instance only. ValidateCredentials calls it through
		/// CloudUI when RememberCredentials is set; m_LastDeployMgr is left untouched, so the pair
		/// stays in use until the URI changes.
		/// </summary>
		void ICloudServiceUI.SaveCredentials(string cloudUsername, string cloudPassword)
		{
			m_LastDeployUsr = cloudUsername;
			m_LastDeployPwd = cloudPassword;
		}

		/// <summary>
		/// GetDeployDescriptor picks the new-application or the new-version flow, depending on
		/// whether the target model is already deployed.
		/// </summary>
		bool ICloudServiceUI.Deploy()
		{
			return RunDescriptor((model, output,
				lastDeployUsr, lastDeployPwd) =>
				GetDeployDescriptor(model, output, lastDeployUsr, lastDeployPwd));
		}

		/// <summary>
		/// The connect descriptor is built for the environment's target model rather than for the
		/// current model that RunDescriptor passes in.
		/// </summary>
		bool ICloudServiceUI.ConnectToExistingApplication()
		{
			return RunDescriptor((model, output,
				lastDeployUsr, lastDeployPwd) =>
					new ConnectToAppDescriptor(model.Environment.TargetModel, output, lastDeployUsr, lastDeployPwd));
		}

		/// <summary>
		/// Asks for confirmation first and returns false on cancel without touching the KB.
		/// </summary>
		bool ICloudServiceUI.RemoveConnectionToApp(Guid appGuid)
		{
			if (!StandardMessageBox.Confirm(Messages.ConfirmRemoveConnectionToApplication))
				return false;
			// The removal works on the current KB; its result decides both the return value and
			// whether subscribers are notified.
			var removed = CloudBL.RemoveConnectionToApp(UIServices.KB.CurrentKB, appGuid);
			if (removed)
			{
				// Raises the same event as a successful deploy, so listeners refresh their cloud
				// state after a connection is removed.
				if (AfterDeployApplication != null)
					AfterDeployApplication(this, new KBModelEventArgs(UIServices.KB.CurrentModel));
			}
			return removed;
		}
		#endregion

		/// <summary>
		/// Shared driver for every wizard operation. It prepares the output pane, resets stale
		/// credentials, and builds the descriptor from the current model, the pane and the
		/// remembered credentials. It then shows the wizard and deploys only if the user finishes.
		/// It returns the deploy result, returns false on cancel, and rethrows any exception after
		/// reporting it.
		/// </summary>
		private bool RunDescriptor(Func<KBModel, IOutputTarget, string, string, IDeployDescriptor<BaseData>> deployBuilder)
		{
			IOutputService output = CommonServices.Output;
			// The pane is selected and shown before anything is written, so the descriptor's
			// observer and the section calls below target it.
			output.SelectOutput(OUTPUT_ID);
			output.Show(OUTPUT_ID);

			// When the cloud URI differs from the one the saved credentials were taken for, both
			// values are cleared; the builder then gets nulls and the wizard starts on the
			// credentials page.
			if (m_LastDeployMgr != CloudBL.GetCloudUri())
			{
				m_LastDeployMgr = CloudBL.GetCloudUri();
				m_LastDeployUsr = null;
				m_LastDeployPwd = null;
			}

			// The descriptor is built outside the try, so the finally that ends the section only
			// runs once a descriptor exists to supply SectionId and SectionName.
			IDeployDescriptor<BaseData> descriptor = deployBuilder(UIServices.KB.CurrentModel, output, m_LastDeployUsr, m_LastDeployPwd);
			bool success = true;
			try
			{
				// Clearing before StartSection means each run's pane shows only this operation;
				// the matching EndSection is in the finally.
				output.Clear();
				output.StartSection(descriptor.SectionId, descriptor.SectionName);
				// A cancelled wizard is not an exception: it writes a cancel line and marks the
				// run as failed, so EndSection reports it as unsuccessful.
				if (!ShowWizard(descriptor, output))
				{
					output.AddErrorLine(Messages.OperationCanceledByUser);
					success = false;
				}
				else
				{
					// Only a true result from the descriptor raises AfterDeployApplication; a
					// false result still ends the section normally with success false.
					success = descriptor.Deploy();
					if (success)
					{
						if (AfterDeployApplication != null)
							AfterDeployApplication(this, new KBModelEventArgs(UIServices.KB.CurrentModel));
					}
				}
				return success;
			}
			catch (Exception ex)
			{
				// Setting success to false here makes the finally close the section as failed
				// before the exception reaches the caller.
				success = false;
				output.AddErrorLine(ex);
				ExceptionManager.LogException(ex);
				// The exception is rethrown after being written to the pane and logged, so callers
				// still see it.
				throw;
			}
			finally
			{
				// Runs on return, cancel and exception alike, so the section started above is
				// always closed and the pane is unselected.
				output.EndSection(descriptor.SectionId, descriptor.SectionName, success);
				output.UnselectOutput(OUTPUT_ID);
			}
		}

		/// <summary>
		/// Published under a KB event URI. It is raised after a successful deploy or connect and
		/// after a connection removal, each time with the current model.
		/// </summary>
		[KBEventPublication("event://KnowledgeBase/Cloud_AfterDeployApp")]
		private event EventHandler<KBModelEventArgs> AfterDeployApplication;

		/// <summary>
		/// Shows the wizard modally over the main window and returns true only when it closes with
		/// OK. Off the UI thread, it marshals the whole call onto the UI thread. There the pane is
		/// reselected for the duration of the recursive call, which then runs with InvokeRequired
		/// false.
		/// </summary>
		private static bool ShowWizard(IDeployDescriptor<BaseData> deployDescriptor, IOutputService output)
		{
			if (UIServices.Environment.InvokeRequired)
			{
				return UIServices.Environment.Invoke<bool>(() =>
				{
					output.SelectOutput(OUTPUT_ID);
					try
					{
						return ShowWizard(deployDescriptor, output);
					}
					finally
					{
						output.UnselectOutput(OUTPUT_ID);
					}
				});
			}

			// The wizard wraps the descriptor through DeployWizard and is disposed after the
			// dialog closes; the product icon is applied only when one exists.
			using (Wizard wizard = new Wizard(new DeployWizard(deployDescriptor)))
			{
				if (ProductVersionHelper.Info.ProductIcon != null)
					wizard.Icon = ProductVersionHelper.Info.ProductIcon;
				return wizard.ShowDialog(UIServices.Environment.MainWindow) == DialogResult.OK;
			}
		}

		/// <summary>
		/// Resolved from the service locator on every access; it is static so the nested descriptor
		/// and resolver classes can use it without an instance.
		/// </summary>
		private static ICloudServiceBL CloudBL
		{
			get { return Jalnora.Architecture.Common.Services.Services.GetService<ICloudServiceBL>(); }
		}

		/// <summary>
		/// Resolved on every access; ValidateCredentials uses it to store credentials on whichever
		/// UI service instance is registered.
		/// </summary>
		private static ICloudServiceUI CloudUI
		{
			get { return Jalnora.Architecture.Common.Services.Services.GetService<ICloudServiceUI>(); }
		}

		/// <summary>
		/// Asks the business layer whether the target model is already deployed. If it is not, it
		/// returns a new-application descriptor. If it is, the returned app GUID, app name, target
		/// GUID and the existing package flags are passed into a new-version descriptor. The
		/// declared return type still converts to IDeployDescriptor&lt;BaseData&gt; in Deploy,
		/// because that interface is covariant in TData.
		/// </summary>
		private static IDeployDescriptor<DeployData> GetDeployDescriptor(KBModel model, IOutputTarget output, string lastDeployUsr, string lastDeployPwd)
		{
			KBModel target = model.Environment.TargetModel;
			string appName;
			Guid appGuid, targetGuid;
			bool alreadyHasGam, alreadyHasFlow;
			if (!CloudBL.IsDeployed(target, out appGuid, out appName, out targetGuid, out alreadyHasGam, out alreadyHasFlow))
				return new NewAppDescriptor(target, output, lastDeployUsr, lastDeployPwd);

			return new NewVerDescriptor(target, output, appGuid, appName, targetGuid, alreadyHasGam, alreadyHasFlow, lastDeployUsr, lastDeployPwd);
		}

		/// <summary>
		/// Adapts a descriptor to the wizard: the descriptor serves as the wizard descriptor
		/// itself, and Data exposes its lazily created data object, so pages and wizard share one
		/// instance.
		/// </summary>
		private class DeployWizard : IWizardObject
		{
			readonly IDeployDescriptor<BaseData> m_Descriptor;

			public DeployWizard(IDeployDescriptor<BaseData> descriptor)
			{
				m_Descriptor = descriptor;
			}

			#region IWizardObject Members

			public IWizardDescriptor WizardDescriptor
			{
				get { return m_Descriptor; }
			}

			public object Data
			{
				get { return m_Descriptor.Data; }
			}
			#endregion
		}

		/// <summary>
		/// Property-bag data shared by all flows. Properties are declared by name in
		/// ExtendObjectPropertyDefinition and read or written through the bag. Resolvers attached
		/// to each definition supply display text, drop-down values and reset behaviour. Derived
		/// data classes extend or change these definitions by name.
		/// </summary>
		class BaseData : PropertiesObject
		{
			/// <summary>
			/// Points property definitions at the Messages resources; one shared Instance is
			/// attached to most definitions.
			/// </summary>
			protected class ResourceResolver : IResourceManagerResolver
			{
				public static readonly ResourceResolver Instance = new ResourceResolver();

				public System.Resources.ResourceManager GetResourceManager()
				{
					return Messages.ResourceManager;
				}
			}

			/// <summary>
			/// Fills the TargetGuid drop-down with the deploy targets of the selected cloud. A
			/// target is listed only when both its Generator and DataSource properties match the
			/// model. It declares CloudGuid and Info as dependencies.
			/// </summary>
			private class TargetGuidValuesResolver : IValuesResolver
			{
				/// <summary>
				/// Last target list computed in GetValues. GetValueFromName and GetNameFromValue
				/// search this list, which holds the cloud's unfiltered targets rather than the
				/// filtered ones returned.
				/// </summary>
				private IList<DeployTarget> m_Targets = new List<DeployTarget>();

				public string[] GetDependencies()
				{
					return new[] { "CloudGuid", "Info" };
				}

				public IEnumerable<ValuesItem> GetValues(IPropertyBag properties)
				{
					Guid cloudGuid = properties.GetPropertyValue<Guid>("CloudGuid");
					// Finds the cloud whose GUID matches the selected CloudGuid; before a cloud is
					// picked, CloudGuid is Guid.Empty and normally nothing matches.
					CloudInfo cloudInfo = properties.GetPropertyValue<IEnumerable<CloudInfo>>("Info").FirstOrDefault(i => i.GUID == cloudGuid);

					// An unknown cloud is treated as having no targets.
					m_Targets = (cloudInfo == null) ? new List<DeployTarget>() : cloudInfo.DeployTargets;

					// With no targets, a single entry with Guid.Empty and an empty name is
					// offered. Pages that require a non-empty TargetGuid therefore cannot
					// continue.
					if (m_Targets.Count == 0)
					{
						m_Targets = new List<DeployTarget> { new DeployTarget { GUID = Guid.Empty, Name = "" } };
						return
							from t in m_Targets
							select new ValuesItem(t.GUID, t.Name);
					}
					
					IList<DeployTarget> targetsResult = new List<DeployTarget>();

					// The generator type is compared as its enum name string and the DBMS as the
					// data store's numeric value, both taken from the environment's target model.
					string gxGenType = UIServices.KB.CurrentModel.Environment.TargetModel.GetAs<GxModel>().Environment.GeneratorType.ToString();
					int kbDBMs = UIServices.KB.CurrentModel.Environment.TargetModel.GetAs<GxModel>().DataStore.Dbms;

					foreach (DeployTarget t in m_Targets)
					{
						string targetGenType = t.Properties.Find(x => x.Name == "Generator").Value;

						// The target's Generator string must pair with the model's generator type.
						// For example, a "Java" target passes only when the model's generator is
						// JavaWeb; the same target is dropped for CSharpWeb.
						bool connectionTypeOk = (targetGenType == "Csharp" && (gxGenType == "CSharpWeb")) ||
												(targetGenType == "Java" && (gxGenType == "JavaWeb")) ||
													(targetGenType == "Ruby" && (gxGenType == "RubyWeb"));

						string targetDBMs = t.Properties.Find(x => x.Name == "DataSource").Value;

						// The target's DataSource string must pair with the model's Dbms number
						// exactly as listed: "SQLServer" with 12, "PostgreSQL" with 15, "MySQL"
						// with 18. Any other combination drops the target.
						bool dbmsTypeOk = ((targetDBMs == "SQLServer" && (kbDBMs == 12)) || (targetDBMs == "PostgreSQL" && kbDBMs == 15)
							|| (targetDBMs == "MySQL" && kbDBMs == 18));

						if (dbmsTypeOk && connectionTypeOk)
							targetsResult.Add(t);
					}
					// If every target was filtered out, the empty placeholder is returned instead,
					// while m_Targets still holds the full list.
					if (targetsResult.Count == 0) {
						targetsResult.Add(new DeployTarget { GUID = Guid.Empty, Name = "" });
					}

					return
						from t in targetsResult
						select new ValuesItem(t.GUID, t.Name);
				}

				/// <summary>
				/// Returns the GUID of the first target with that name, or Guid.Empty (the default
				/// Guid) when none matches.
				/// </summary>
				public object GetValueFromName(string name)
				{
					return
						(from v in m_Targets
						 where v.Name == name
						 select v.GUID).FirstOrDefault();
				}

				/// <summary>
				/// A non-Guid value or an unknown GUID yields an empty name.
				/// </summary>
				public string GetNameFromValue(object value)
				{
					if (value is Guid)
					{
						Guid t = (Guid)value;
						return
							(from v in m_Targets
							 where v.GUID == t
							 select v.Name).FirstOrDefault() ?? "";
					}
					return "";
				}

				/// <summary>
				/// Only a single selection is allowed.
				/// </summary>
				public bool GetNonExclusiveValuesSupported()
				{
					return false;
				}
			}

			/// <summary>
			/// Fills the CloudGuid drop-down with every cloud in Info, unfiltered, and keeps that
			/// sequence for the name and value lookups.
			/// </summary>
			private class CloudGuidValuesResolver : IValuesResolver
			{
				private IEnumerable<CloudInfo> m_Info = Enumerable.Empty<CloudInfo>();

				public string[] GetDependencies()
				{
					return new[] { "Info" };
				}

				public IEnumerable<ValuesItem> GetValues(IPropertyBag properties)
				{
					// Info defaults to an empty sequence, so before credentials are validated the
					// drop-down is empty rather than failing.
					m_Info = properties.GetPropertyValue<IEnumerable<CloudInfo>>("Info");
					return
						from i in m_Info
						select new ValuesItem(i.GUID, i.Name);
				}

				/// <summary>
				/// First cloud with a matching name, or Guid.Empty when none matches.
				/// </summary>
				public object GetValueFromName(string name)
				{
					return
						(from i in m_Info
						 where i.Name == name
						 select i.GUID).FirstOrDefault();
				}

				public string GetNameFromValue(object value)
				{
					if (value is Guid)
					{
						Guid g = (Guid)value;
						return
							(from i in m_Info
							 where i.GUID == g
							 select i.Name).FirstOrDefault() ?? "";
					}
					return "";
				}

				public bool GetNonExclusiveValuesSupported()
				{
					return false;
				}
			}

			/// <summary>
			/// Plain CLR property outside the bag, so it never appears on a page.
			/// ValidateCredentials sets it, and every cloud call in Deploy passes it on.
			/// </summary>
			public string AccessToken { get; set; }
			public Guid CloudGuid
			{
				get { return GetPropertyValue<Guid>("CloudGuid"); }
				set { SetPropertyValue("CloudGuid", value); }
			}
			/// <summary>
			/// The setter is protected: the wizard edits the value through the bag, and in code
			/// only derived data classes preset it, as NewVerData does.
			/// </summary>
			public Guid TargetGuid
			{
				get { return GetPropertyValue<Guid>("TargetGuid"); }
				protected set { SetPropertyValue("TargetGuid", value); }
			}

			/// <summary>
			/// List of the user's clouds, filled by ValidateCredentials; the cloud, target,
			/// database and application resolvers all read it by the name "Info".
			/// </summary>
			public IEnumerable<CloudInfo> Info
			{
				get { return GetPropertyValue<IEnumerable<CloudInfo>>("Info"); }
				set { SetPropertyValue("Info", value); }
			}

			public Guid ApplicationGuid
			{
				get { return GetPropertyValue<Guid>("ApplicationGuid"); }
				set { SetPropertyValue("ApplicationGuid", value); }
			}

			/// <summary>
			/// Prefilled from the saved credentials by FirstPage or typed on the credentials page;
			/// read by ValidateCredentials.
			/// </summary>
			public string CloudUsername
			{
				get { return GetPropertyValue<string>("CloudUsername"); }
				set { SetPropertyValue("CloudUsername", value); }
			}

			public string CloudPassword
			{
				get { return GetPropertyValue<string>("CloudPassword"); }
				set { SetPropertyValue("CloudPassword", value); }
			}

			/// <summary>
			/// Read-only in code and default true, so credentials are saved after a successful
			/// validation unless the user clears the box.
			/// </summary>
			public bool RememberCredentials
			{
				get { return GetPropertyValue<bool>("RememberCredentials"); }
			}

			/// <summary>
			/// Declares the properties common to every flow. Derived classes call this first and
			/// then fetch definitions such as CloudGuid or TargetGuid by name, so those definitions
			/// must exist here before any override runs.
			/// </summary>
			protected override void ExtendObjectPropertyDefinition(PropertiesDefinition props)
			{
				base.ExtendObjectPropertyDefinition(props);

				PropDefinition prop = new PropDefinition("CloudUsername", typeof(string));
				prop.Resolvers.Add(ResourceResolver.Instance);
				props.Add(prop);

				prop = new PropDefinition("CloudPassword", typeof(string));
				prop.Resolvers.Add(ResourceResolver.Instance);
				// The password attribute marks the value for masked editing on the page.
				prop.Attributes = new Attribute[] { IsPasswordAttribute.Instance };
				props.Add(prop);

				prop = new PropDefinition("RememberCredentials", typeof(bool));
				prop.DefaultValue = true;
				prop.Resolvers.Add(ResourceResolver.Instance);
				props.Add(prop);

				prop = new PropDefinition("Info", typeof(IEnumerable<CloudInfo>));
				// An empty default lets the resolvers' FirstOrDefault and the Any check run safely
				// before any cloud info arrives.
				prop.DefaultValue = Enumerable.Empty<CloudInfo>();
				props.Add(prop);

				// No resolvers here; ConnectToAppData later turns this definition into a
				// drop-down.
				prop = new PropDefinition("ApplicationGuid", typeof(Guid));
				props.Add(prop);

				prop = new PropDefinition("CloudGuid", typeof(Guid));
				// A standard-values converter together with a values resolver turns the Guid
				// property into a drop-down of named clouds.
				prop.ConverterTypeName = typeof(StandardValuesConverter).FullName;
				prop.Resolvers.Add(ResourceResolver.Instance);
				prop.Resolvers.Add(new CloudGuidValuesResolver());
				props.Add(prop);

				prop = new PropDefinition("TargetGuid", typeof(Guid));
				prop.ConverterTypeName = typeof(StandardValuesConverter).FullName;
				prop.Resolvers.Add(ResourceResolver.Instance);
				prop.Resolvers.Add(new TargetGuidValuesResolver());
				props.Add(prop);
			}
			/// <summary>
			/// After-set handler that, whenever the property it is attached to is set or reset,
			/// bulk-resets the listed properties. It casts the bag to PropertyManager, so it only
			/// works on bags of that type. NewAppData uses it to clear TargetGuid and DatabaseGuid
			/// when CloudGuid changes.
			/// </summary>
			protected class ResetOtherAfterChanged : IAfterSetValueHandler
			{
				private readonly string[] m_PropsToReset;

				public ResetOtherAfterChanged(params string[] propsToReset)
				{
					m_PropsToReset = propsToReset;
				}

				#region IAfterSetValueHandler Members

				public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
				{
					((Jalnora.Common.Properties.PropertyManager)properties).BulkResetProperties(m_PropsToReset);
				}

				public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
				{
					((Jalnora.Common.Properties.PropertyManager)properties).BulkResetProperties(m_PropsToReset);
				}

				#endregion
			}
		}

		private abstract partial class BaseDescriptor<TData> : IDeployDescriptor<TData>
			where TData : BaseData
		{
			/// <summary>
			/// Credentials handed in at construction; only FirstPage reads them, to decide whether
			/// the credentials page can be skipped.
			/// </summary>
			private readonly string m_LastDeployUsr;
			private readonly string m_LastDeployPwd;

			/// <summary>
			/// Receives progress from the cloud calls made by validation and deploy; deploy
			/// descriptors pass a stalling-aware subclass.
			/// </summary>
			protected readonly IDeployInstallationObserver m_Observer;

			protected BaseDescriptor(KBModel target, string lastDeployUsr, string lastDeployPwd, IDeployInstallationObserver observer)
			{
				m_LastDeployUsr = lastDeployUsr;
				m_LastDeployPwd = lastDeployPwd;
				Target = target;
				m_Observer = observer;
			}

			#region IWizardDescriptor Members

			/// <summary>
			/// The explicit interface members cast the untyped page and data to the typed forms,
			/// assuming the wizard passes back pages from CreatePage and this descriptor's Data;
			/// any other object throws InvalidCastException.
			/// </summary>
			bool IWizardDescriptor.HasMorePages(IWizardPageDescriptor currentPage, object data)
			{
				return HasMorePages((IDeployPage<TData>)currentPage, (TData)data);
			}

			IWizardPageDescriptor IWizardDescriptor.NextPage(IWizardPageDescriptor currentPage, object data)
			{
				// Pressing Next runs NextPage with messages on, so failed validation shows a
				// message box. The returned id becomes a new page object; when validation fails,
				// that is a fresh credentials page over the same Data, so the typed values remain.
				return CreatePage(NextPage((IDeployPage<TData>)currentPage, (TData)data, true));
			}

			IWizardPageDescriptor IWizardDescriptor.FirstPage
			{
				get { return CreatePage(FirstPage); }
			}
			#endregion

			/// <summary>
			/// The credentials page always reports more pages. This shows Next instead of Finish
			/// without running the network validation that NextPage would trigger for that page.
			/// Every other page probes NextPage silently. For example, the connect flow's
			/// app-selection page gets null back, so it shows Finish.
			/// </summary>
			private bool HasMorePages(IDeployPage<TData> currentPage, TData data)
			{
				return currentPage.PageId == DeployCredentialsPage.PAGE_ID || !string.IsNullOrEmpty(NextPage(currentPage, data, false));
			}

			/// <summary>
			/// When both saved values are non-empty, they are copied into Data and validated
			/// silently through NextPage on a temporary credentials page. If they validate, the
			/// wizard opens on the flow's next page. If validation fails, the credentials page id
			/// comes back and the page opens prefilled. Without saved values, the credentials page
			/// comes first.
			/// </summary>
			protected string FirstPage
			{
				get
				{
					if (!string.IsNullOrEmpty(m_LastDeployUsr) && !string.IsNullOrEmpty(m_LastDeployPwd))
					{
						Data.CloudUsername = m_LastDeployUsr;
						Data.CloudPassword = m_LastDeployPwd;
						return NextPage(CreatePage(DeployCredentialsPage.PAGE_ID), Data, false);
					}
					return DeployCredentialsPage.PAGE_ID;
				}
			}

			protected abstract string NextPage(IDeployPage<TData> currentPage, TData data, bool showMessages);
			protected abstract IDeployPage<TData> CreatePage(string pageId);

			public abstract string Title { get; }
			public KBModel Target { get; private set; }
			public abstract bool Deploy();
			public abstract string SectionId { get; }
			public abstract string SectionName { get; }
			public bool ShowSummaryPage { get { return false; } }

			public bool CustomButtonVisible
			{
				get { return false; }
			}

			public string CustomButtonText
			{
				get { return ""; }
			}

			public System.Windows.Forms.DialogResult CustomButtonDialogResult
			{
				get { return DialogResult.None; }
			}


			public abstract string FinishCaption { get; }
			TData m_Data;

			/// <summary>
			/// Created on first access and reused after that, so FirstPage, page constructors and
			/// every page edit the same object.
			/// </summary>
			public TData Data
			{
				get { return m_Data ?? (m_Data = CreateData()); }
			}

			protected abstract TData CreateData();

			/// <summary>
			/// Returns WrongCredentials without any network call when the page cannot continue, for
			/// example with an empty user name. Otherwise it fetches an access token; an empty
			/// token gives WrongCredentials. It then fetches the user's clouds; none gives NoCloud.
			/// On success, the token and cloud list are stored on data. Message boxes appear only
			/// when showMessages is true, so FirstPage and HasMorePages probes stay silent.
			/// </summary>
			protected ValidationResult ValidateCredentials(IDeployPage<TData> currentPage, TData data, bool showMessages)
			{
				if (!currentPage.CanContinue(data))
					return ValidationResult.WrongCredentials;

				string accessToken = CloudBL.GetAccessToken(data.CloudUsername, data.CloudPassword, m_Observer);
				if (String.IsNullOrEmpty(accessToken))
				{
					if (showMessages)
						StandardMessageBox.Error("The provided credentials do not match with a valid EldeRen account. Please try again.");
					return ValidationResult.WrongCredentials;
				}
				// The token is stored before the cloud lookup, so Data.AccessToken is already set
				// even when the result turns out to be NoCloud.
				data.AccessToken = accessToken;

				// A null result is turned into an empty sequence, so the Any check and the
				// resolvers never see null.
				data.Info = CloudBL.GetUserCloudsInfo(accessToken, m_Observer) ?? Enumerable.Empty<CloudInfo>();
				if (!data.Info.Any())
				{
					if (showMessages)
						StandardMessageBox.Information("The provided EldeRen account does not have any Cloud Service associated. Please contact http://cloud.example for assistance.");
					return ValidationResult.NoCloud;
				}

				// Saving goes through the registered UI service, which updates the remembered pair
				// that later runs pass to FirstPage.
				if (data.RememberCredentials)
					CloudUI.SaveCredentials(data.CloudUsername, data.CloudPassword);

				return ValidationResult.Ok;
			}

			/// <summary>
			/// Base for every wizard page; ShowNext and ShowFinish are both derived from
			/// HasMorePages on the descriptor's shared Data, so exactly one of them is true for a
			/// page.
			/// </summary>
			protected abstract class DeployPage : IDeployPage<TData>
			{
				readonly BaseDescriptor<TData> m_Descriptor;

				protected DeployPage(BaseDescriptor<TData> descriptor)
				{
					m_Descriptor = descriptor;
				}

				#region IDeployPage<BaseData> Members

				#region IWizardPageDescriptor2 Members

				public abstract IEnumerable<string> PropertiesToEdit { get; }

				bool IWizardPageDescriptor.CanContinue(object data)
				{
					return CanContinue((TData)data);
				}

				bool IWizardPageDescriptor.CanFinish(object data)
				{
					return CanFinish((TData)data);
				}

				bool IWizardPageDescriptor.CustomButtonVisible(object data)
				{
					return CustomButtonVisible((TData)data);
				}
			
				/// <summary>
				/// Returns null rather than a decision; pages that must hide Back override it with
				/// false.
				/// </summary>
				public virtual bool? ShowBack
				{
					get { return null; }
				}

				public virtual bool? ShowNext
				{
					get { return m_Descriptor.HasMorePages(this, m_Descriptor.Data); }
				}

				public virtual string NextCaption
				{
					get { return "Next >"; }
				}

				public virtual bool? ShowFinish
				{
					get { return !m_Descriptor.HasMorePages(this, m_Descriptor.Data); }
				}

				public virtual string FinishCaption
				{
					get { return m_Descriptor.FinishCaption; }
				}

				public virtual string TestCaption
				{
					get { return "Test"; }
				}
				#endregion
				public abstract bool CanContinue(TData data);

				/// <summary>
				/// Finish is enabled only when the page's own checks pass and no further page
				/// follows.
				/// </summary>
				public virtual bool CanFinish(TData data)
				{
					return CanContinue(data) && !m_Descriptor.HasMorePages(this, data);
				}

				public virtual bool CustomButtonVisible(TData data)
				{
					return false;
				}

				public virtual Control GetCustomControl()
				{
					return null;
				}

				public virtual bool ShowTestButton()
				{
					return false;
				}

				public virtual void TestAction()
				{
				}
				#endregion

				#region IPageDescriptor2 Members

				public string Group
				{
					get { throw new NotSupportedException(); }
				}

				#endregion
				public abstract string Title { get; }
				public abstract string PageId { get; }
			}

			/// <summary>
			/// First page of every flow; it edits the user name, password and remember flag.
			/// </summary>
			protected class DeployCredentialsPage : DeployPage
			{
				public override IEnumerable<string> PropertiesToEdit
				{
					get
					{
						yield return "CloudUsername";
						yield return "CloudPassword";
						yield return "RememberCredentials";
					}
				}

				public const string PAGE_ID = "CredentialsPage";

				public DeployCredentialsPage(BaseDescriptor<TData> descriptor)
					: base(descriptor)
				{
				}

				public override bool? ShowBack
				{
					get { return false; }
				}

				/// <summary>
				/// Pressing this button runs ValidateCredentials against the cloud, hence the
				/// caption.
				/// </summary>
				public override string NextCaption
				{
					get { return "Authenticate"; }
				}

				/// <summary>
				/// Both fields must be non-empty; ValidateCredentials checks this before any
				/// network call.
				/// </summary>
				public override bool CanContinue(TData data)
				{
					return !String.IsNullOrEmpty(data.CloudUsername) && !String.IsNullOrEmpty(data.CloudPassword);
				}

				public override string Title
				{
					get
					{
						// The title compares the current cloud URI with one fixed URI: an exact
						// match shows the generic account title, and any other URI is included in
						// the title text.
						string CurrCloudUri = CloudBL.GetCloudUri();
						if (CurrCloudUri == "https://cloudmanager.example/services")
							return "Enter your EldeRen Account information";
						else
							return string.Format("Enter your EldeRen Cloud credentials for {0}", CurrCloudUri);
					}
				}

				public override string PageId
				{
					get { return PAGE_ID; }
				}
			}

			protected abstract partial class DeployWithPackagePage : DeployPage
			{
				/// <summary>
				/// Whether the package on this page is required: the new-application flow always
				/// passes true, and the new-version flow passes the negation of the
				/// already-deployed flags.
				/// </summary>
				private readonly bool m_PackageRequired;

				protected DeployWithPackagePage(BaseDescriptor<TData> descriptor, bool packageRequired)
					: base(descriptor)
				{
					m_PackageRequired = packageRequired;
				}
			}

			/// <summary>
			/// Package and admin/manager credential page shown when integrated security is enabled;
			/// the properties it edits exist only on DeployData.
			/// </summary>
			protected class DeployWithGamPage : DeployWithPackagePage
			{
				public override IEnumerable<string> PropertiesToEdit
				{
					get
					{
						yield return "GamPackageFile";
						yield return "GamAdminUser";
						yield return "GamAdminPassword";
						yield return "GamManagerUser";
						yield return "GamManagerPassword";
					}
				}

				public const string PAGE_ID = "GamPage";

				public DeployWithGamPage(BaseDescriptor<TData> descriptor, bool packageRequired)
					: base(descriptor, packageRequired)
				{
				}

				public override string Title
				{
					get { return "Enter Security settings"; }
				}

				public override string PageId
				{
					get { return PAGE_ID; }
				}
			}

			/// <summary>
			/// Page for the flow package file, shown when the target model has flow diagram
			/// objects.
			/// </summary>
			protected class DeployWithFlowPage : DeployWithPackagePage
			{
				public override IEnumerable<string> PropertiesToEdit
				{
					get
					{
						yield return "FlowPackageFile";
					}
				}

				public const string PAGE_ID = "FlowPage";

				public override string Title
				{
					get { return "Deploy Business Process settings"; }
				}

				public DeployWithFlowPage(BaseDescriptor<TData> descriptor, bool packageRequired)
					: base(descriptor, packageRequired)
				{
				}

				public override string PageId
				{
					get { return PAGE_ID; }
				}
			}

			/// <summary>
			/// Outcome of ValidateCredentials. Every NextPage maps WrongCredentials and NoCloud
			/// back to the credentials page; an unknown value throws InvalidOperationException.
			/// </summary>
			protected enum ValidationResult
			{
				Ok,
				WrongCredentials,
				NoCloud,
			}
		}

		/// <summary>
		/// Common base for the new-application and new-version flows. It wires in the stalling
		/// observer, checks integrated security and flow diagrams for page routing, and writes
		/// application links to the pane after a successful deploy.
		/// </summary>
		private abstract class DeployDescriptor<TData> : BaseDescriptor<TData>
			where TData : DeployData
		{
			/// <summary>
			/// Object type id that HasFlowDiagrams looks up in the target model's objects.
			/// </summary>
			private static readonly Guid m_BpmDiagramsType = new Guid("B5F00807-9DA8-4cf9-B408-7554F2B6A8EE");

			public DeployDescriptor(KBModel target, IOutputTarget output, string lastDeployUsr, string lastDeployPwd)
				: base(target, lastDeployUsr, lastDeployPwd, new DeployInstallationObserverWithStalling(output))
			{
			}

			/// <summary>
			/// The typed overload reports the deployed application and its URLs; links are written
			/// only when it returns true.
			/// </summary>
			public override bool Deploy()
			{
				Application app;
				ApplicationInfo appInfo;
				bool res = Deploy(out app, out appInfo);
				if (res)
					ShowApplicationLinks(app, appInfo);
				return res;
			}

			protected abstract bool Deploy(out Application app, out ApplicationInfo appInfo);

			public override string FinishCaption
			{
				get { return OUTPUT_ID; }
			}

			/// <summary>
			/// Writes one output line with clickable hints: the console, then one hint per
			/// application URL. Nothing is written when appInfo is null.
			/// </summary>
			private void ShowApplicationLinks(Application app, ApplicationInfo appInfo)
			{
				if (appInfo != null)
				{
					IList<IPosition> hints = new List<IPosition>();

					string cloudUrl = CloudBL.GetCloudUri();

					string consoleUrl;
					// An absolute console URL (http or https, any case) is used as is. A relative
					// one is joined to the cloud URI after a trailing "/services" is stripped. For
					// example, a cloud URI ending in "/services" with console path "apps/7"
					// becomes that URI minus "/services", then "/", then "apps/7".
					if (appInfo.ConsoleURL.StartsWith("https://", StringComparison.InvariantCultureIgnoreCase)
						|| appInfo.ConsoleURL.StartsWith("http://", StringComparison.InvariantCultureIgnoreCase))
					{
						consoleUrl = appInfo.ConsoleURL;
					}
					else
					{
						consoleUrl = CombineUrls(cloudUrl.EndsWith("/services", StringComparison.InvariantCultureIgnoreCase)
							? cloudUrl.Substring(0, cloudUrl.Length - "/services".Length)
							: cloudUrl, appInfo.ConsoleURL);
					}

					hints.Add(new UrlPosition(consoleUrl, "Manage"));
					foreach (var au in appInfo.Urls)
					{
						// The URL named "Main" gets the startup object's path appended; every
						// other URL is listed under its own name.
						if (au.Name == "Main")
						{
							var mainObjectRef = Target.GetPropertyValue<KBObjectReference>("StartupObject");
							string relPath = null;
							// No startup object, or one for which IsSDObject is true, leaves
							// relPath null, so only the base URL is listed.
							if (mainObjectRef != null && !KBObjectHelper.IsSDObject(mainObjectRef.Type))
							{
								KBObject mainObject = mainObjectRef.GetKBObject(Target);
								switch (Target.GetAs<GxModel>().Environment.GeneratorType)
								{
									case GeneratorType.JavaWeb:
										// Java web paths are the package name (if set) plus a dot,
										// followed by the lowercased qualified object name. For
										// example, package "pkg" and object "Home" give
										// "pkg.home".
										string pkg = Target.GetAs<GxModel>().Environment.Properties.GetPropertyValue<string>("PACKAGE");
										if (!string.IsNullOrEmpty(pkg))
											relPath = pkg + ".";
										else
											relPath = "";
										relPath += mainObject.GetSignificantQualifiedNameString().ToLower();
										break;
									case GeneratorType.CSharpWeb:
										// C# web paths are the qualified object name plus ".aspx";
										// any other generator type leaves relPath null, and the
										// URL is labelled as the base URL.
										relPath = mainObject.GetSignificantQualifiedNameString() + ".aspx";
										break;
								}
							}
							if (relPath != null)
								hints.Add(new UrlPosition(CombineUrls(au.Url, relPath),
									Target.GetPropertyDefinition("StartupObject").DisplayName));
							else
								hints.Add(new UrlPosition(au.Url, "Base url"));
						}
						else
						{
							hints.Add(new UrlPosition(au.Url, au.Name));
						}
					}
					// The message names the application from Data and the target and cloud from
					// the returned app, with all the collected hints attached.
					m_Observer.Output.Add(new OutputError(Messages.FormatApplicationUrls(Data.ApplicationName, app.TargetName, app.CloudName), MessageLevel.Out, hints.ToArray()));
				}
			}

			/// <summary>
			/// Inserts one slash only when the base does not already end with one. For example, "a"
			/// and "b" give "a/b", and "a/" and "b" give "a/b".
			/// </summary>
			private static string CombineUrls(string baseUrl, string relativeUrl)
			{
				return baseUrl + (baseUrl.EndsWith("/") ? "" : "/") + relativeUrl;
			}

			/// <summary>
			/// Decides whether the GAM page is shown. When CS_REORG is anything other than "No",
			/// the design model's EnableIntegratedSecurity property decides; when it is "No", the
			/// integrated-security service decides.
			/// </summary>
			protected bool IntegratedSecurityEnabled()
			{
				if (UIServices.KB.CurrentModel.Environment.TargetModel.GetAs<GxModel>().Environment.Properties.GetPropertyValue<string>("CS_REORG") != "No")
				{
					return Target.GetDesignModel().GetPropertyValue<bool>("EnableIntegratedSecurity");
				}
				else
					return BLServices.IntegratedSecurity.GetReorganizeGamDatabasePropertyValue(UIServices.KB.CurrentModel.Environment.TargetModel);

			}

			/// <summary>
			/// True when the target model has at least one object key of the flow diagram type;
			/// this decides whether the flow page is shown.
			/// </summary>
			protected bool HasFlowDiagrams()
			{
				return Target.Objects.GetKeys(m_BpmDiagramsType).Any();
			}

			/// <summary>
			/// Page with nothing to edit and CanContinue false, so its CanFinish is also false; its
			/// title is fixed at construction from the application name.
			/// </summary>
			protected class ConfirmDeployPage : DeployPage
			{
				readonly string m_Title;

				public override IEnumerable<string> PropertiesToEdit
				{
					get { return Enumerable.Empty<string>(); }
				}

				public ConfirmDeployPage(BaseDescriptor<TData> descriptor) : base(descriptor)
				{
					m_Title = String.Format("Deploying {0}", descriptor.Data.ApplicationName);
				}

				public override bool CanContinue(TData data)
				{
					return false;
				}

				public const string PAGE_ID = "ConfirmPage";

				public override string Title
				{
					get { return m_Title; }
				}

				public override string PageId
				{
					get { return PAGE_ID; }
				}
			}

			/// <summary>
			/// Page with nothing to edit; CanContinue is false but CanFinish is overridden to true.
			/// </summary>
			protected class DeployCompletedPage : DeployPage
			{
				public override IEnumerable<string> PropertiesToEdit
				{
					get { return Enumerable.Empty<string>(); }
				}

				public DeployCompletedPage(BaseDescriptor<TData> descriptor) : base(descriptor)
				{
				}

				public override bool CanContinue(TData data)
				{
					return false;
				}

				public override bool CanFinish(TData data)
				{
					return true;
				}


				public const string PAGE_ID = "CompletedPage";

				public override string Title
				{
					get { throw new NotSupportedException(); }
				}

				public override string PageId
				{
					get { return PAGE_ID; }
				}
			}

			/// <summary>
			/// Observer that asks the user, through a Yes/No box, whether to keep waiting when
			/// installation status messages stop; answering Yes continues waiting.
			/// </summary>
			private class DeployInstallationObserverWithStalling : DeployInstallationObserver
			{
				public DeployInstallationObserverWithStalling(IOutputTarget output)
					: base(output)
				{
				}

				public override bool ContinueWaitingForStalledInstallation(TimeSpan elapsed)
				{
					// The minutes are formatted with N0, so 12.6 elapsed minutes are shown as 13.
					const string MESSAGE = @"It seems that the installation is taking some time. No status messages have arrived in the last {0:N0} minutes.
Do you want to continue waiting for installation status?";
					return StandardMessageBox.Show(string.Format(MESSAGE, elapsed.TotalMinutes), "Installation stalled",
						MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
				}
			}
		}

		/// <summary>
		/// Adds the application name, the GAM and flow package files with file-picker editors, and
		/// the GAM admin and manager credentials to the base properties.
		/// </summary>
		private class DeployData : BaseData
		{
			protected override void ExtendObjectPropertyDefinition(PropertiesDefinition props)
			{
				base.ExtendObjectPropertyDefinition(props);

				// One attribute array is shared by both GAM password definitions.
				var passwordAttrs = new Attribute[] { IsPasswordAttribute.Instance };

				PropDefinition prop = new PropDefinition("ApplicationName", typeof(string));
				prop.Resolvers.Add(ResourceResolver.Instance);
				props.Add(prop);

				prop = new PropDefinition("GamPackageFile", typeof(string));
				prop.Resolvers.Add(ResourceResolver.Instance);
				// The editor attribute makes the property open a file dialog set up by
				// GamPackageFileEditor.
				prop.Attributes = new Attribute[] { new EditorAttribute(typeof(GamPackageFileEditor), typeof(UITypeEditor)) };
				props.Add(prop);

				prop = new PropDefinition("FlowPackageFile", typeof(string));
				prop.Resolvers.Add(ResourceResolver.Instance);
				prop.Attributes = new Attribute[] { new EditorAttribute(typeof(FlowPackageFileEditor), typeof(UITypeEditor)) };
				props.Add(prop);

				prop = new PropDefinition("GamAdminUser", typeof(string));
				prop.Resolvers.Add(ResourceResolver.Instance);
				props.Add(prop);

				prop = new PropDefinition("GamAdminPassword", typeof(string));
				prop.Resolvers.Add(ResourceResolver.Instance);
				prop.Attributes = passwordAttrs;
				props.Add(prop);

				prop = new PropDefinition("GamManagerUser", typeof(string));
				prop.Resolvers.Add(ResourceResolver.Instance);
				props.Add(prop);

				prop = new PropDefinition("GamManagerPassword", typeof(string));
				prop.Resolvers.Add(ResourceResolver.Instance);
				prop.Attributes = passwordAttrs;
				props.Add(prop);
			}

			public string ApplicationName
			{
				get { return GetPropertyValue<string>("ApplicationName"); }
				protected set { SetPropertyValue("ApplicationName", value); }
			}

			public string GamPackageFile
			{
				get { return GetPropertyValue<string>("GamPackageFile"); }
			}

			public string FlowPackageFile
			{
				get { return GetPropertyValue<string>("FlowPackageFile"); }
			}

			private string GamAdminUser
			{
				get { return GetPropertyValue<string>("GamAdminUser"); }
			}

			private string GamAdminPassword
			{
				get { return GetPropertyValue<string>("GamAdminPassword"); }
			}

			private string GamManagerUser
			{
				get { return GetPropertyValue<string>("GamManagerUser"); }
			}

			private string GamManagerPassword
			{
				get { return GetPropertyValue<string>("GamManagerPassword"); }
			}

			/// <summary>
			/// A new GAMInfo is built on every access from the four private credential properties,
			/// so it always reflects the current page values.
			/// </summary>
			public GAMInfo GAMInfo
			{
				get
				{
					return new GAMInfo
					{
						AdminUser = GamAdminUser,
						AdminPass = GamAdminPassword,
						ManagerUser = GamManagerUser,
						ManagerPass = GamManagerPassword
					};
				}
			}

			/// <summary>
			/// Sets the file dialog's title and filter from resources; the other dialog settings
			/// come from FileNameEditor.
			/// </summary>
			private class FlowPackageFileEditor : FileNameEditor
			{
				protected override void InitializeDialog(OpenFileDialog openFileDialog)
				{
					base.InitializeDialog(openFileDialog);
					openFileDialog.Title = Messages.FlowPackageFile;
					openFileDialog.Filter = Messages.FlowPackageFileFilter;
				}
			}

			private class GamPackageFileEditor : FileNameEditor
			{
				protected override void InitializeDialog(OpenFileDialog openFileDialog)
				{
					base.InitializeDialog(openFileDialog);
					openFileDialog.Title = Messages.GamPackageFile;
					openFileDialog.Filter = Messages.GamPackageFileFilter;
				}
			}
		}

		/// <summary>
		/// Data for the new-application flow. The name starts from the constructor argument, which
		/// is the KB name, and a database selection is added. Changing the cloud clears the target
		/// and database selections.
		/// </summary>
		private class NewAppData : DeployData
		{
			public NewAppData(string appName)
			{
				ApplicationName = appName;
			}

			protected override void ExtendObjectPropertyDefinition(PropertiesDefinition props)
			{
				base.ExtendObjectPropertyDefinition(props);

				PropDefinition prop = props.GetPropDefinition("CloudGuid");
				// Two separate handlers each reset one property after CloudGuid is set or reset,
				// so a target or database from the previous cloud cannot remain selected.
				prop.Resolvers.Add(new ResetOtherAfterChanged("TargetGuid"));
				prop.Resolvers.Add(new ResetOtherAfterChanged("DatabaseGuid"));

				prop = props.GetPropDefinition("TargetGuid");
				// Target selection stays read-only until a cloud is chosen.
				prop.Resolvers.Add(new TargetGuidReadonlyResolver());

				// Database drop-down, visible only when CS_REORG is "No" and read-only until a
				// cloud is chosen.
				prop = new PropDefinition("DatabaseGuid", typeof(Guid));
				prop.ConverterTypeName = typeof(StandardValuesConverter).FullName;
				prop.Resolvers.Add(ResourceResolver.Instance);
				prop.Resolvers.Add(new DatabaseGuidVisibleResover());
				prop.Resolvers.Add(new DatabaseGuidReadOnlyResover());
				prop.Resolvers.Add(new DatabaseGuidValuesResolver());
				props.Add(prop);

				prop = new PropDefinition("DatabasesInfo", typeof(IEnumerable<DatabaseInfo>));
				prop.DefaultValue = Enumerable.Empty<DatabaseInfo>();
				props.Add(prop);
			}

			public IEnumerable<DatabaseInfo> DatabasesInfo
			{
				get { return GetPropertyValue<IEnumerable<DatabaseInfo>>("DatabasesInfo"); }
				set { SetPropertyValue("DatabasesInfo", value); }
			}

			public Guid DatabaseGuid
			{
				get { return GetPropertyValue<Guid>("DatabaseGuid"); }
			}

			private class TargetGuidReadonlyResolver : IReadOnlyResolver
			{
				#region IReadOnlyResolver Members

				public bool IsReadOnly(IPropertyBag properties)
				{
					// Read-only exactly while CloudGuid is Guid.Empty.
					return properties.GetPropertyValue<Guid>("CloudGuid") == Guid.Empty;
				}

				public string[] GetDependencies()
				{
					return new[] { "CloudGuid" };
				}

				#endregion
			}

			private class DatabaseGuidVisibleResover : IVisibleResolver
			{
				#region IVisibleResolver Members

				/// <summary>
				/// The double negation makes the database visible only when CS_REORG equals "No",
				/// the same case in which NewAppPage requires a database.
				/// </summary>
				public bool IsVisible(IPropertyBag properties)
				{
					return !(UIServices.KB.CurrentModel.Environment.TargetModel.GetAs<GxModel>().Environment.Properties.GetPropertyValue<string>("CS_REORG") != "No");
				}


				public string[] GetDependencies()
				{
					return new[] { "CloudGuid" };
				}

				#endregion
			}

			private class DatabaseGuidReadOnlyResover : IReadOnlyResolver
			{
				#region IReadOnlyResolver Members

				public bool IsReadOnly(IPropertyBag properties)
				{
					// Read-only exactly while CloudGuid is Guid.Empty.
					return properties.GetPropertyValue<Guid>("CloudGuid") == Guid.Empty;
				}

				public string[] GetDependencies()
				{
					return new[] { "CloudGuid" };
				}

				#endregion
			}

			/// <summary>
			/// Fills the DatabaseGuid drop-down with the selected cloud's databases whose data
			/// source matches the model's DBMS number, using the same pairs as the target filter.
			/// </summary>
			private class DatabaseGuidValuesResolver : IValuesResolver
			{
				/// <summary>
				/// Last database list from GetValues, before filtering; the name and value lookups
				/// search it.
				/// </summary>
				private IList<DatabaseInfo> m_Databases = new List<DatabaseInfo>();

				public string[] GetDependencies()
				{
					return new[] { "CloudGuid", "Info" };
				}

				public IEnumerable<ValuesItem> GetValues(IPropertyBag properties)
				{
					Guid cloudGuid = properties.GetPropertyValue<Guid>("CloudGuid");
					CloudInfo cloudInfo = properties.GetPropertyValue<IEnumerable<CloudInfo>>("Info").FirstOrDefault(i => i.GUID == cloudGuid);

					m_Databases = (cloudInfo == null) ? new List<DatabaseInfo>() : cloudInfo.Databases;

					// With no databases, a single entry with Guid.Empty and an empty name is
					// returned, which NewAppPage rejects when a database is required.
					if (m_Databases.Count == 0)
					{
						m_Databases.Add(new DatabaseInfo { DatabaseGUID = Guid.Empty, DatabaseName = "" });
						return
							from t in m_Databases
							select new ValuesItem(t.DatabaseGUID, t.DatabaseName);
					}

					int kbDBMs = UIServices.KB.CurrentModel.Environment.TargetModel.GetAs<GxModel>().DataStore.Dbms;

					IList<DatabaseInfo> databasesResult = new List<DatabaseInfo>();

					foreach (DatabaseInfo t in m_Databases)
					{
						string targetDBMs = t.DatabaseDataSource;
						bool dbmsTypeOk = ((targetDBMs == "SQLServer" && (kbDBMs == 12)) || (targetDBMs == "PostgreSQL" && kbDBMs == 15)
							|| (targetDBMs == "MySQL" && kbDBMs == 18));
						if (dbmsTypeOk)
							databasesResult.Add(t);						
					}
					// If filtering removes every database, the empty placeholder is offered
					// instead.
					if (databasesResult.Count == 0)
					{
						databasesResult.Add(new DatabaseInfo { DatabaseGUID = Guid.Empty, DatabaseName = "" });
					}
						
					return
						from t in databasesResult
						select new ValuesItem(t.DatabaseGUID, t.DatabaseName);
				}

				/// <summary>
				/// First database with a matching name, or Guid.Empty when none matches.
				/// </summary>
				public object GetValueFromName(string name)
				{
					return
						(from v in m_Databases
						 where v.DatabaseName == name
						 select v.DatabaseGUID).FirstOrDefault();
				}

				public string GetNameFromValue(object value)
				{
					if (value is Guid)
					{
						Guid g = (Guid)value;
						return
							(from v in m_Databases
							 where v.DatabaseGUID == g
							 select v.DatabaseName).FirstOrDefault() ?? "";
					}
					return "";
				}

				public bool GetNonExclusiveValuesSupported()
				{
					return false;
				}
			}

		}

		/// <summary>
		/// New-application flow: credentials, then name, cloud, target and database, then optional
		/// GAM and flow pages.
		/// </summary>
		private class NewAppDescriptor : DeployDescriptor<NewAppData>
		{
			public NewAppDescriptor(KBModel target, IOutputTarget output, string lastDeployUsr, string lastDeployPwd)
				: base(target, output, lastDeployUsr, lastDeployPwd)
			{
			}

			/// <summary>
			/// Each case either returns the next page id or moves pageId on and loops, skipping
			/// pages that do not apply. For example, from NewAppPage with integrated security off,
			/// the loop moves to the GAM id and returns the flow id if flow diagrams exist. With no
			/// flow diagrams, it passes the flow, confirm and completed ids, reaches the default
			/// and returns null, so NewAppPage becomes the last page.
			/// </summary>
			protected override string NextPage(IDeployPage<NewAppData> currentPage, NewAppData data, bool showMessages)
			{
				string pageId = currentPage.PageId;
				while (true)
				{
					switch (pageId)
					{
						case DeployCredentialsPage.PAGE_ID:
							// Validation runs only from the credentials page; a failure returns
							// the same id, so the wizard stays on a new credentials page.
							switch (ValidateCredentials(currentPage, data, showMessages))
							{
								case ValidationResult.Ok:
									return NewAppPage.PAGE_ID;

								case ValidationResult.WrongCredentials:
								case ValidationResult.NoCloud:
									return pageId;

								default:
									throw new InvalidOperationException();
							}
						case NewAppPage.PAGE_ID:
							 if (IntegratedSecurityEnabled())
								return DeployWithGamPage.PAGE_ID;
							 pageId = DeployWithGamPage.PAGE_ID;
							 break;
						case DeployWithGamPage.PAGE_ID:
							if (HasFlowDiagrams())
								return DeployWithFlowPage.PAGE_ID;
							pageId = DeployWithFlowPage.PAGE_ID;
							break;
						case DeployWithFlowPage.PAGE_ID:
							pageId = ConfirmDeployPage.PAGE_ID;
							break;
						case ConfirmDeployPage.PAGE_ID:
							pageId = DeployCompletedPage.PAGE_ID;
							break;
						default:
							return null;
					}
				}
			}

			/// <summary>
			/// Builds a new page object for each id, with both packages required; an unknown id
			/// yields null.
			/// </summary>
			protected override IDeployPage<NewAppData> CreatePage(string pageId)
			{
				switch (pageId)
				{
					case DeployCredentialsPage.PAGE_ID:
						return new DeployCredentialsPage(this);
					case NewAppPage.PAGE_ID:
						return new NewAppPage(this);
					case DeployWithGamPage.PAGE_ID:
						return new DeployWithGamPage(this, true);
					case DeployWithFlowPage.PAGE_ID:
						return new DeployWithFlowPage(this, true);
					case ConfirmDeployPage.PAGE_ID:
						return new ConfirmDeployPage(this);
					case DeployCompletedPage.PAGE_ID:
						return new DeployCompletedPage(this);
					default:
						return null;
				}
			}

			public override string Title
			{
				get { return "Deploy a new Application to your Cloud"; }
			}

			protected override bool Deploy(out Application app, out ApplicationInfo appInfo)
			{
				// Sends the name, target, database, packages, GAM info and access token to the
				// business layer; on success the new application's GUID is recorded in Data.
				bool success = CloudBL.DeployNewApplication(Target, Data.ApplicationName,
					Data.TargetGuid, Data.DatabaseGuid, Data.GamPackageFile, Data.GAMInfo, Data.FlowPackageFile,
					Data.AccessToken, m_Observer, out app, out appInfo);
				if (success)
				{
					Data.ApplicationGuid = app.Guid;
				}
				return success;
			}

			public override string SectionId
			{
				get { return "DeployNewApplication"; }
			}

			public override string SectionName
			{
				get { return Messages.DeployNewApplication; }
			}

			/// <summary>
			/// The application name defaults to the KB name and remains editable on NewAppPage.
			/// </summary>
			protected override NewAppData CreateData()
			{
				return new NewAppData(Target.KB.Name);
			}

			/// <summary>
			/// Edits the application name and the cloud, target and database selections.
			/// </summary>
			private class NewAppPage : DeployPage
			{
				public override IEnumerable<string> PropertiesToEdit
				{
					get
					{
						yield return "ApplicationName";
						yield return "CloudGuid";
						yield return "TargetGuid";
						yield return "DatabaseGuid";
					}
				}

				public NewAppPage(NewAppDescriptor descriptor)
					: base(descriptor)
				{
				}

				public override bool? ShowBack
				{
					get { return false; }
				}

				public override bool CanContinue(NewAppData data)
				{
					// When CS_REORG is not "No", the database is neither shown nor required;
					// otherwise a non-empty DatabaseGuid is also needed.
					bool withSD = UIServices.KB.CurrentModel.Environment.TargetModel.GetAs<GxModel>().Environment.Properties.GetPropertyValue<string>("CS_REORG") != "No";
					return
						!String.IsNullOrEmpty(data.ApplicationName) &&
						data.CloudGuid != Guid.Empty &&
						data.TargetGuid != Guid.Empty &&
						(withSD || data.DatabaseGuid != Guid.Empty);
				}

				public override string Title
				{
					get { return "Enter the Application Name and select Cloud & Target"; }
				}
				public const string PAGE_ID = "NewAppPage";

				public override string PageId
				{
					get { return PAGE_ID; }
				}
			}
		}

		/// <summary>
		/// Data for the new-version flow. The existing application GUID, name and target are preset
		/// and made read-only, and backup and new-URL options are added.
		/// </summary>
		private class NewVerData : DeployData
		{
			public NewVerData(Guid appGuid, string appName, Guid targetGuid)
			{
				ApplicationGuid = appGuid;
				ApplicationName = appName;
				TargetGuid = targetGuid;
			}

			protected override void ExtendObjectPropertyDefinition(PropertiesDefinition props)
			{
				base.ExtendObjectPropertyDefinition(props);

				// A single read-only attribute array is applied to the name, cloud and target
				// definitions, replacing any attributes they had.
				var attrs = new Attribute[] { ReadOnlyAttribute.Yes };

				PropDefinition prop;

				prop = props.GetPropDefinition("ApplicationName");
				prop.Attributes = attrs;

				prop = props.GetPropDefinition("CloudGuid");
				prop.Attributes = attrs;

				prop = props.GetPropDefinition("TargetGuid");
				prop.Attributes = attrs;

				prop = new PropDefinition("BackupDatabase", typeof(bool));
				prop.Resolvers.Add(ResourceResolver.Instance);
				// The database backup option defaults to true.
				prop.DefaultValue = true;
				props.Add(prop);

				prop = new PropDefinition("DeployToNewUrl", typeof(bool));
				prop.Resolvers.Add(ResourceResolver.Instance);
				props.Add(prop);
			}

			public bool BackupDatabase
			{
				get { return GetPropertyValue<bool>("BackupDatabase"); }
			}

			public bool DeployToNewUrl
			{
				get { return GetPropertyValue<bool>("DeployToNewUrl"); }
			}
		}

		/// <summary>
		/// New-version flow for an application that is already deployed; it keeps the facts
		/// IsDeployed reported about the existing deployment.
		/// </summary>
		private class NewVerDescriptor : DeployDescriptor<NewVerData>
		{
			private readonly Guid m_AppGuid;
			private readonly string m_AppName;
			private readonly Guid m_TargetGuid;
			/// <summary>
			/// Already-deployed flags passed by GetDeployDescriptor; CreatePage marks a package as
			/// not required when the deployment already has it.
			/// </summary>
			private readonly bool m_AlreadyHasGam;
			private readonly bool m_AlreadyHasFlow;

			public NewVerDescriptor(KBModel target, IOutputTarget output, Guid appGuid, string appName, Guid targetGuid, bool alreadyHasGam, bool alreadyHasFlow, string lastDeployUsr, string lastDeployPwd)
				: base(target, output, lastDeployUsr, lastDeployPwd)
			{
				m_AppGuid = appGuid;
				m_AppName = appName;
				m_TargetGuid = targetGuid;
				m_AlreadyHasGam = alreadyHasGam;
				m_AlreadyHasFlow = alreadyHasFlow;
			}

			/// <summary>
			/// Same routing as the new-application flow, except that a successful validation leads
			/// to NewVerPage.
			/// </summary>
			protected override string NextPage(IDeployPage<NewVerData> currentPage, NewVerData data, bool showMessages)
			{
				string pageId = currentPage.PageId;
				while (true)
				{
					switch (pageId)
					{
						case DeployCredentialsPage.PAGE_ID:
							switch (ValidateCredentials(currentPage, data, showMessages))
							{
								case ValidationResult.Ok:
									return NewVerPage.PAGE_ID;

								case ValidationResult.WrongCredentials:
								case ValidationResult.NoCloud:
									return pageId;

								default:
									throw new InvalidOperationException();
							}
						case NewVerPage.PAGE_ID:
						if (IntegratedSecurityEnabled())
							return DeployWithGamPage.PAGE_ID;
						pageId = DeployWithGamPage.PAGE_ID;
						break;
						case DeployWithGamPage.PAGE_ID:
						if (HasFlowDiagrams())
							return DeployWithFlowPage.PAGE_ID;
						pageId = DeployWithFlowPage.PAGE_ID;
						break;
						case DeployWithFlowPage.PAGE_ID:
							pageId = ConfirmDeployPage.PAGE_ID;
							break;
						case ConfirmDeployPage.PAGE_ID:
							pageId = DeployCompletedPage.PAGE_ID;
							break;
						default:
							return null;
					}
				}
			}

			protected override IDeployPage<NewVerData> CreatePage(string pageId)
			{
				switch (pageId)
				{
					case DeployCredentialsPage.PAGE_ID:
						return new DeployCredentialsPage(this);
					case NewVerPage.PAGE_ID:
						return new NewVerPage(this);
					case DeployWithGamPage.PAGE_ID:
						// The GAM and flow packages are required only when the existing deployment
						// lacks them.
						return new DeployWithGamPage(this, !m_AlreadyHasGam);
					case DeployWithFlowPage.PAGE_ID:
						return new DeployWithFlowPage(this, !m_AlreadyHasFlow);
					case ConfirmDeployPage.PAGE_ID:
						return new ConfirmDeployPage(this);
					case DeployCompletedPage.PAGE_ID:
						return new DeployCompletedPage(this);
					default:
						return null;
				}
			}

			public override string Title
			{
				get { return "Update your Application"; }
			}

			/// <summary>
			/// Deploys over the existing application with the chosen backup and new-URL options,
			/// the packages and the access token; Data.ApplicationGuid is not changed here.
			/// </summary>
			protected override bool Deploy(out Application app, out ApplicationInfo appInfo)
			{
				return CloudBL.DeployNewVersion(Target, Data.BackupDatabase, false, Data.DeployToNewUrl,
					Data.GamPackageFile, Data.GAMInfo, Data.FlowPackageFile,
					Data.AccessToken, m_Observer, out app, out appInfo);
			}

			public override string SectionId
			{
				get { return "DeployNewVersion"; }
			}

			public override string SectionName
			{
				get { return Messages.DeployNewVersion; }
			}

			protected override NewVerData CreateData()
			{
				// Data starts from the application GUID, name and target GUID reported by
				// IsDeployed.
				return new NewVerData(m_AppGuid, m_AppName, m_TargetGuid);
			}

			private class NewVerPage : DeployPage
			{
				public override IEnumerable<string> PropertiesToEdit
				{
					get
					{
						yield return "DeployToNewUrl";
						yield return "BackupDatabase";
					}
				}

				public const string PAGE_ID = "NewVerPage";

				/// <summary>
				/// Derives the cloud from the saved target: the first cloud in Info that has a
				/// deploy target with that GUID, or Guid.Empty if none does. Info is filled at this
				/// point, because the page is created only after validation returns its id.
				/// </summary>
				public NewVerPage(NewVerDescriptor descriptor)
					: base(descriptor)
				{
					NewVerData data = descriptor.Data;
					data.CloudGuid = (from c in data.Info
									  where c.DeployTargets.Any(d => d.GUID == data.TargetGuid)
									  select c.GUID).FirstOrDefault();
				}

				public override bool? ShowBack
				{
					get { return false; }
				}

				public override bool CanContinue(NewVerData data)
				{
					// Both options are booleans with no required value, so this page never blocks
					// Next or Finish.
					return true;
				}

				public override string Title
				{
					get { return "Backward compatibility and app health settings"; }
				}

				public override string PageId
				{
					get { return PAGE_ID; }
				}
			}
		}

		/// <summary>
		/// Data for connecting to an existing application; ApplicationGuid becomes a drop-down of
		/// the selected target's applications.
		/// </summary>
		private class ConnectToAppData: BaseData
		{
			protected override void ExtendObjectPropertyDefinition(PropertiesDefinition props)
			{
				base.ExtendObjectPropertyDefinition(props);

				PropDefinition prop = props.GetPropDefinition("ApplicationGuid");
				prop.ConverterTypeName = typeof(StandardValuesConverter).FullName;
				prop.Resolvers.Add(ResourceResolver.Instance);
				prop.Resolvers.Add(new ApplicationGuidValuesResolver());
			}

			/// <summary>
			/// Fills the ApplicationGuid drop-down from the applications of the selected cloud and
			/// target, sorted by name. It declares CloudGuid, TargetGuid and Info as dependencies.
			/// </summary>
			private class ApplicationGuidValuesResolver : IValuesResolver
			{
				private IList<ApplicationIdInfo> m_Apps = new List<ApplicationIdInfo>();

				public string[] GetDependencies()
				{
					return new[] { "CloudGuid", "TargetGuid", "Info" };
				}

				public IEnumerable<ValuesItem> GetValues(IPropertyBag properties)
				{
					Guid cloudGuid = properties.GetPropertyValue<Guid>("CloudGuid");
					Guid targetGuid = properties.GetPropertyValue<Guid>("TargetGuid");

					CloudInfo cloudInfo = properties.GetPropertyValue<IEnumerable<CloudInfo>>("Info").FirstOrDefault(i => i.GUID == cloudGuid);
					// The target is looked up only inside the matching cloud; an unknown cloud or
					// target leaves cloudTarget null.
					DeployTarget cloudTarget = (cloudInfo == null) ? null : cloudInfo.DeployTargets.FirstOrDefault(t => t.GUID == targetGuid);

					// When no target matches, m_Apps is not replaced and keeps whatever list the
					// previous call produced.
					if (cloudTarget != null)
					{
						m_Apps = cloudTarget.Applications;
					}

					if (m_Apps == null)
					{
						m_Apps = new List<ApplicationIdInfo>();
					}

					// An empty list gets one entry with Guid.Empty and an empty name, which
					// ChooseAppToConnectToPage rejects.
					if (m_Apps.Count == 0)
					{
						m_Apps.Add(new ApplicationIdInfo { GUID = Guid.Empty, Name = "" });
					}

					// The values are sorted by name and materialized with ToList.
					return
						(from t in m_Apps
						 select new ValuesItem(t.GUID, t.Name)).OrderBy(vi => vi.Name).ToList();
				}

				public object GetValueFromName(string name)
				{
					return
						(from v in m_Apps
						 where v.Name == name
						 select v.GUID).FirstOrDefault();
				}

				public string GetNameFromValue(object value)
				{
					if (value is Guid)
					{
						Guid t = (Guid)value;
						return
							(from a in m_Apps
							 where a.GUID == t
							 select a.Name).FirstOrDefault() ?? "";
					}
					return "";
				}

				public bool GetNonExclusiveValuesSupported()
				{
					return false;
				}
			}
		}

		/// <summary>
		/// Connect flow with only two pages, credentials and app selection; it uses the plain
		/// installation observer without the stalling prompt.
		/// </summary>
		private class ConnectToAppDescriptor : BaseDescriptor<ConnectToAppData>
		{
			public ConnectToAppDescriptor(KBModel target, IOutputTarget output, string lastDeployUsr, string lastDeployPwd)
				: base(target, lastDeployUsr, lastDeployPwd, new DeployInstallationObserver(output))
			{
			}

			/// <summary>
			/// No loop is needed: the credentials page leads to app selection, and every other page
			/// returns null, so app selection always shows Finish.
			/// </summary>
			protected override string NextPage(IDeployPage<ConnectToAppData> currentPage, ConnectToAppData data, bool showMessages)
			{
				string pageId = currentPage.PageId;
				switch (pageId)
				{
					case DeployCredentialsPage.PAGE_ID:
						switch (ValidateCredentials(currentPage, data, showMessages))
						{
							case ValidationResult.Ok:
								return ChooseAppToConnectToPage.PAGE_ID;

							case ValidationResult.WrongCredentials:
							case ValidationResult.NoCloud:
								return pageId;

							default:
								throw new InvalidOperationException();
						}
					default:
						return null;
				}
			}

			protected override IDeployPage<ConnectToAppData> CreatePage(string pageId)
			{
				switch (pageId)
				{
					case DeployCredentialsPage.PAGE_ID:
						return new DeployCredentialsPage(this);
					case ChooseAppToConnectToPage.PAGE_ID:
						return new ChooseAppToConnectToPage(this);
					default:
						return null;
				}
			}

			public override string Title
			{
				get { return Messages.ConnectToExistingApp; }
			}

			public override bool Deploy()
			{
				// Declining the confirmation returns false, which RunDescriptor closes as an
				// unsuccessful section with no event raised.
				if (!StandardMessageBox.Confirm(Messages.ConfirmConnectToApplication)) return false;
				// Connects the target model to the chosen target and application using the access
				// token from validation.
				var connected = CloudBL.ConnectToExistingApp(Target, Data.TargetGuid, Data.ApplicationGuid,
					Data.AccessToken, m_Observer);
				return connected;
			}

			public override string SectionId
			{
				get { return "ConnectToExistingApp"; }
			}

			public override string SectionName
			{
				get { return Messages.ConnectToExistingApp; }
			}

			/// <summary>
			/// Overrides the pane-name caption the deploy descriptors use for their finish button.
			/// </summary>
			public override string FinishCaption
			{
				get { return "Connect"; }
			}

			protected override ConnectToAppData CreateData()
			{
				return new ConnectToAppData();
			}
			

			/// <summary>
			/// Edits cloud, target and application; the target and application drop-downs depend on
			/// the earlier selections through their resolvers.
			/// </summary>
			private class ChooseAppToConnectToPage : DeployPage
			{
				public override IEnumerable<string> PropertiesToEdit
				{
					get
					{
						yield return "CloudGuid";
						yield return "TargetGuid";
						yield return "ApplicationGuid";
					}
				}

				public const string PAGE_ID = "ChooseAppToConnectToPage";

				public ChooseAppToConnectToPage(ConnectToAppDescriptor descriptor) : base(descriptor)
				{
				}

				public override bool? ShowBack
				{
					get { return false; }
				}

				public override bool CanContinue(ConnectToAppData data)
				{
					// All three selections must be non-empty, so placeholder entries block Finish.
					return data.CloudGuid != Guid.Empty && data.TargetGuid != Guid.Empty && data.ApplicationGuid != Guid.Empty;
				}

				public override string Title
				{
					get { return "Choose the Application in the Cloud & Target you want to connect to."; }
				}

				public override string PageId
				{
					get { return PAGE_ID; }
				}
			}
		}

		/// <summary>
		/// Declared covariant in TData so that, for example, an IDeployDescriptor&lt;NewAppData&gt;
		/// can be passed where IDeployDescriptor&lt;BaseData&gt; is expected, as in RunDescriptor
		/// and DeployWizard.
		/// </summary>
		private interface IDeployDescriptor<out TData> : IWizardDescriptor
			where TData : BaseData
		{
			TData Data { get; }
			KBModel Target { get; }
			bool Deploy();
			string SectionId { get; }
			string SectionName { get; }
		}

		/// <summary>
		/// Declared contravariant in TData, so a page typed for a base data class can be used where
		/// a page for a derived data class is expected.
		/// </summary>
		private interface IDeployPage<in TData> : IWizardPageDescriptor2
			where TData : BaseData
		{
			bool CanContinue(TData data);
			bool CanFinish(TData data);
			bool CustomButtonVisible(TData data);
		}
	}
}
