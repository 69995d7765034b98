/*
 * Keeps a per-process cache of checkout zip files, keyed by KB name plus the requested version
 * set, so a repeated checkout can reuse an earlier result. AddFile copies a produced file into a
 * folder under the KB location and registers it, evicting the least recently used entry once the
 * count limit is reached. GetCachedFile returns a temporary copy only if no unfrozen version in
 * scope has entity changes since the entry was created. Each public method runs under objLock, and
 * the validity check calls ClearCachedFiles while that lock is held, which works because C# locks
 * are re-entrant on the same thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Common.Tracing;
using System.IO;
using Jalnora.Common.Helpers.IO;
using Jalnora.Architecture.Common.Objects;
using EldeRen.Server.Services.Helpers;

namespace EldeRen.Server.Services.Managers
{
	internal class CheckoutFileManager
	{
		#region Const

		private const string CACHE_FOLDER = "GXserverCheckoutCache";

		#endregion

		#region Fields

		private static CheckoutFileManager s_instance;
		private object objLock = new object();
		/// <summary>
		/// Maps keys built by GetRequestKey to cached entries; each path that removes an entry also
		/// disposes it.
		/// </summary>
		private Dictionary<string, CachedCheckoutFile> m_cachedFiles = new Dictionary<string, CachedCheckoutFile>();

		#endregion

		#region Constructor 

		public CheckoutFileManager()
		{
			TraceManager.Debug("CheckoutFileManager instance created!");
		}

		#endregion

		#region methods

		public static CheckoutFileManager Instance
		{
			get
			{
				// Created on first access and reused afterwards.
				return s_instance ?? (s_instance = new CheckoutFileManager());
			}
		}

		public void AddFile(KBModel model, bool isFullKB, string versionIds, string path, int cacheMaxItems, int selectedVersion)
		{
			lock (objLock)
			{
				string key = GetRequestKey(model.KB, isFullKB, versionIds, selectedVersion);

				CachedCheckoutFile cachedFile;
				// A key that is already cached is replaced and its old entry disposed; no eviction
				// is needed because the count does not grow.
				if (m_cachedFiles.TryGetValue(key, out cachedFile))
				{
					m_cachedFiles.Remove(key);
					cachedFile.Dispose();
				}
				else if (cacheMaxItems <= m_cachedFiles.Count(p => true))
				{
					// With cacheMaxItems 3 and three entries, one entry is evicted, so after the
					// add there are three again. With an empty cache nothing is evicted, so the
					// add still happens even for a limit of 0.
					MakeSpaceCacheLRU();
				}


				string cachedFolder = Path.Combine(model.KB.Location, CACHE_FOLDER);
				if (!Directory.Exists(cachedFolder))
				{
					Directory.CreateDirectory(cachedFolder);
				}
				// The file name carries a unique suffix, so two adds within the same second
				// never share a file.
				string file = string.Format("CHKT{0}_{1}.{2}", DateTime.Now.ToString("yyyyMMddHHmmss"), Guid.NewGuid().ToString("N"), "zip");

				string finalPath = Path.Combine(cachedFolder, file);
				// The caller's file at path is copied, not moved, so the cache keeps its own file
				// under the KB location.
				File.Copy(path, finalPath, true);

				TraceManager.Debug(string.Format("Adding new Checkout Cache File: Key={0} , VersionIds={1} , FileName={2}", key, versionIds, file));
				m_cachedFiles.Add(key, new CachedCheckoutFile(model.KB.Name, versionIds, finalPath));
			}
		}
		/// <summary>
		/// Checks each unfrozen version in scope (all versions for a full KB, otherwise those
		/// parsed from versionIds) for entity history newer than the entry's Created time, ignoring
		/// OperationEvent records. Each changed version has its cached files cleared. The loop
		/// stops once the entry for key is gone, because the next iteration would index
		/// m_cachedFiles[key] again. Requires key to be present on entry and the caller to hold
		/// objLock.
		/// </summary>
		private bool ChangesExistInSelectedVersions(KnowledgeBase kb, string key, bool isFullKB, string versionIds)
		{
			bool versionUpdated = false;
			if (isFullKB)
			{
				foreach (var ver in KBVersion.GetAll(kb, true))
				{
					if (!ver.IsFrozen)
					{
						KBModel verModel = ver.ModelVersion;

						if (verModel != null)
						{
							if (verModel.GetChangesStartingAt(m_cachedFiles[key].Created, Jalnora.Udm.Framework.EntityHistoryOptions.Entity).Where((hist) => { return hist.Key.Type != typeof(OperationEvent).GUID; }).Any())
							{
								ClearCachedFiles(kb.Name, ver.VersionId);
								versionUpdated = true;
								if (!m_cachedFiles.ContainsKey(key))
								{
									break;
								}
							}
						}
					}
				}
			}
			else
			{
				foreach (var verId in TeamWorkServiceHelper.ParseVersions(versionIds))
				{
					if (!KBVersion.Get(kb, verId).IsFrozen)
					{
						KBModel verModel = NormeTra.Common.GXServicesHelper.GetDesignModelFromVersion(kb, verId);

						if (verModel != null)
						{
							if (verModel.GetChangesStartingAt(m_cachedFiles[key].Created, Jalnora.Udm.Framework.EntityHistoryOptions.Entity).Where((hist) => { return hist.Key.Type != typeof(OperationEvent).GUID; }).Any())
							{
								ClearCachedFiles(kb.Name, verId);
								versionUpdated = true;
								if (!m_cachedFiles.ContainsKey(key))
								{
									break;
								}
							}
						}
					}
				}
			}
			return versionUpdated;
		}

		public FileInfo GetCachedFile(KnowledgeBase kb, bool isFullKB, string versionIds, int selectedVersion)
		{
			lock (objLock)
			{
				string key = GetRequestKey(kb, isFullKB, versionIds, selectedVersion);

				// The checks short-circuit in order, so ChangesExistInSelectedVersions runs only
				// when the entry exists and its file is still on disk. It may remove the entry as
				// a side effect, which turns the lookup into a miss.
				if (m_cachedFiles.ContainsKey(key) && File.Exists(m_cachedFiles[key].FileInfo.FullName) && (!ChangesExistInSelectedVersions(kb, key, isFullKB, versionIds)))
				{
					//Copy to temp and return copy
					string tempFile = Path.GetTempFileName();
					TraceManager.Debug(string.Format("Checkout Cache Hit: Key={0} , VersionIds={1} , FileName={2}", key, versionIds, m_cachedFiles[key].FileInfo.Name));
					// A temp copy is handed out so the caller can use or delete it independently
					// of the cached file.
					m_cachedFiles[key].FileInfo.CopyTo(tempFile, true);

					// LastUsed is the value MakeSpaceCacheLRU compares when choosing the entry to
					// evict.
					m_cachedFiles[key].LastUsed = DateTime.UtcNow;
					return new FileInfo(tempFile);
				}

				return null;
			}
		}

		public void ClearCachedFiles(string kbName, int versionId)
		{
			lock (objLock)
			{
				// Selects, by substring match, every key that names the KB and is either a full-KB
				// key or contains the version id text. The list is materialized first because
				// entries are removed while iterating.
				List<string> keysToClean = m_cachedFiles.Keys.Where(elem => elem.Contains(kbName) && (elem.Contains(":True:") || elem.Contains(versionId.ToString()))).ToList();

				foreach (string key in keysToClean)
				{
					CachedCheckoutFile cachedFile;
					m_cachedFiles.TryGetValue(key, out cachedFile);
					if (cachedFile != null && cachedFile.FileInfo != null) //make sure there's a file
					{
						TraceManager.Debug(string.Format("Clearing cached file for Key={0} , Path={1}", key, cachedFile.FileInfo.Name));
					}
					else				TraceManager.Debug(string.Format("Clearing cached file for Key={0}", key));
					
					m_cachedFiles.Remove(key);
					cachedFile.Dispose();
				}
			}
		}

		/// <summary>
		/// Scans all entries for the smallest LastUsed and removes that one; on a tie the earlier
		/// entry in enumeration order stays chosen. Does nothing on an empty cache. Callers must
		/// hold objLock.
		/// </summary>
		private void MakeSpaceCacheLRU()
		{
			//delete the oldest item
			if (m_cachedFiles.Any())
			{
				TraceManager.Debug("[Checkout Cache] Max Items reached. Making space in cache..");

				KeyValuePair<string, CachedCheckoutFile> oldestusage = m_cachedFiles.First();

				foreach (var item in m_cachedFiles)
				{
					if (DateTime.Compare(item.Value.LastUsed, oldestusage.Value.LastUsed) < 0)
					{
						oldestusage = item;
					}
				}
				TraceManager.Debug(string.Format("LRU cache: Key={0}, FileName={1}", oldestusage.Key, oldestusage.Value.FileInfo.Name));
				m_cachedFiles.Remove(oldestusage.Key);
				oldestusage.Value.Dispose();
			}
		}

		/// <summary>
		/// Full-KB keys list every version id in the order GetAll returns; for example, KB "Sales"
		/// with versions 1 and 3 gives "Sales:True:1;3".
		/// </summary>
		private string GetRequestKey(KnowledgeBase kb, bool isFullKB, string versionIds, int selectedVersion)
		{
			string key;

			if (isFullKB)
			{
				string verStr = string.Join(";", KBVersion.GetAll(kb, true).Select(i => i.Id.ToString()).ToArray());
				key = string.Format("{0}:True:{1}", kb.Name, verStr);
			}
			else
			{
				if (!string.IsNullOrEmpty(versionIds))
				{
					// Ids are sorted ascending, so the same set in any order gives one key: ids 3
					// and 1 give "Sales:1;3".
					IEnumerable<int> verIds = TeamWorkServiceHelper.ParseVersions(versionIds).OrderBy(i => i);
					string verStr = string.Join(";", verIds.Select(i => i.ToString()).ToArray());

					key = string.Format("{0}:{1}", kb.Name, verStr);
				}
				else
				{
					// With empty versionIds the key falls back to selectedVersion, e.g. "Sales:5".
					key = string.Format("{0}:{1}", kb.Name, selectedVersion.ToString());
				}
			}

			return key;
		}

		#endregion
	}
}
