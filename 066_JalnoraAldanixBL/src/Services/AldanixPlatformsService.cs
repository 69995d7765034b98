/*
 * Keeps a list of platform descriptors read from platform.xml files in the immediate subfolders of
 * the platforms directory. It picks the descriptor that best matches a model's workflow
 * environment. A FileSystemWatcher marks the list stale when a platform.xml changes or is deleted.
 * The list is reloaded lazily at the next public read, not in the watcher callback. Reads and
 * reloads lock the list itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Exceptions;
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Aldanix.Common.Services;
using CaldaTro.Common.Entities;

namespace Jalnora.Aldanix.BL.Services {
	[Guid("C69CBC07-8AF2-4a67-9D28-A855FFB6E990")]
	public class AldanixPlatformsService : AbstractService, IAldanixPlatformsService, IDisposable {

		public AldanixPlatformsService() {
			// Field initializers have already created m_SupportedPlatforms, so the first load can
			// lock and fill it here.
			LoadPlatformDescriptors();

			string path = AldanixInfoHelper.PlatformsPath;
			if (Directory.Exists(path)) {
				m_Watcher = new FileSystemWatcher(path);
				// With IncludeSubdirectories, the filter matches platform.xml in any subfolder.
				// Created and Renamed events are not subscribed, so only changes and deletions
				// mark the list stale.
				m_Watcher.Filter = "platform.xml";
				m_Watcher.Deleted += new FileSystemEventHandler(m_Watcher_Changed);
				m_Watcher.Changed += new FileSystemEventHandler(m_Watcher_Changed);
				m_Watcher.IncludeSubdirectories = true;
				m_Watcher.EnableRaisingEvents = true;
			}
		}

		#region IAldanixPlatformsService Members

		public IEnumerable<PlatformDescriptor> SupportedPlatformsDescriptors {
			get {
				this.CheckRegistry();
				lock (m_SupportedPlatforms) {
					// A copy is returned so callers can enumerate it while a later reload clears
					// and refills the original.
					return new List<PlatformDescriptor>(m_SupportedPlatforms);
				}
			}
		}

		public PlatformDescriptor GetCompatiblePlatformDescriptor(KBModel model) {
			this.CheckRegistry();
			lock (m_SupportedPlatforms) {
				if (model == null)
					throw new System.ArgumentNullException("model");

				PlatformDescriptor exactMatch = null;
				PlatformDescriptor partialMatch = null;
				PlatformCompatibility exactCompat = new PlatformCompatibility();
				PlatformCompatibility partialCompat = new PlatformCompatibility();

				var it = m_SupportedPlatforms.GetEnumerator();
				// When the model has no workflow environment, the loop is skipped and null is
				// returned.
				GxEnvironment env = KBModelHelper.GetWorkflowEnvironment(model);
				if (env != null) {
					while (it.MoveNext()) {
						// Exact matches beat partial ones. Within each kind, the candidate with
						// the most MatchingProperties wins, and the strict < keeps the earlier one
						// on ties. For example, exact matches with 2 and 3 properties plus a
						// partial with 5 yield the exact one with 3.
						PlatformCompatibility compat = it.Current.GetCompatibilityType(env);
						if (compat.Type == CompatibilityType.Exact) {
							if (exactMatch == null || exactCompat.MatchingProperties < compat.MatchingProperties) {
								exactMatch = it.Current;
								exactCompat = compat;
							}
						}
						else if (compat.Type == CompatibilityType.Partial) {
							if (partialMatch == null || partialCompat.MatchingProperties < compat.MatchingProperties) {
								partialMatch = it.Current;
								partialCompat = compat;
							}
						}
					}

					if (exactMatch == null && partialMatch != null)
						exactMatch = partialMatch;
				}

				return exactMatch;
			}
		}

		#endregion

		#region Reload

		private void CheckRegistry() {
			if (m_RegistryInvalid)
				LoadPlatformDescriptors();
		}

		private void LoadPlatformDescriptors() {
			try {
				lock (m_SupportedPlatforms) {
					// Each reload starts from an empty list, so a removed platform folder drops
					// out. A platform.xml that fails to deserialize is simply left out.
					m_SupportedPlatforms.Clear();
					string path = AldanixInfoHelper.PlatformsPath;
					if (Directory.Exists(path)) {
						DirectoryInfo di = new DirectoryInfo(path);
						var subs = di.GetDirectories();
						foreach (var sub in subs) {
							string platformFilePath = Path.Combine(sub.FullName, "platform.xml");
							if (File.Exists(platformFilePath)) {
								try {
									PlatformDescriptor descriptor = PlatformDescriptor.DeserializeFromXml(platformFilePath);
									m_SupportedPlatforms.Add(descriptor);
								}
								catch {
									// ignore errors while loading a supported platform
								}
							}
						}
					}
					// The flag is cleared only after the scan finishes; if an exception escapes,
					// it stays set and the next read retries the load.
					m_RegistryInvalid = false;
				}
			}
			catch (Exception e) {
				ExceptionManager.LogException(e);
			}
		}

		#endregion

		#region File Watcher

		void m_Watcher_Changed(object sender, FileSystemEventArgs e) {
			m_RegistryInvalid = true;
		}

		#endregion

		#region IDisposable Members
		public void Dispose() {
			if (!m_Disposed) {
				if (m_Watcher != null)
					m_Watcher.Dispose();

				GC.SuppressFinalize(this);
				m_Disposed = true;
			}
		}
		#endregion

		#region Private data

		private bool m_Disposed;
		private readonly List<PlatformDescriptor> m_SupportedPlatforms = new List<PlatformDescriptor>();
		private readonly FileSystemWatcher m_Watcher;
		private bool m_RegistryInvalid;
		#endregion
	}
}
