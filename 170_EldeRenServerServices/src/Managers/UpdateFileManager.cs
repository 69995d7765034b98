/*
 * Caches one update export file per model, keyed "KBName:modelId", so a later update request for
 * the same model can reuse it. AddFile copies the produced file into a folder under the KB
 * location and replaces any earlier entry for that model. GetCachedFile returns a temporary copy
 * only when the entry covers the requested start date, matches the three property flags, and the
 * model has no entity changes since the entry's Timestamp; otherwise it returns null. A stale
 * entry found during lookup is removed through ClearCachedFile while objLock is held, which C#
 * lock re-entrancy allows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Jalnora.Common.Tracing;
using Jalnora.Common.Helpers.IO;
using Jalnora.Architecture.Common.Objects;

namespace EldeRen.Server.Services.Managers
{
	internal class UpdateFileManager
	{
		#region Const

		private const string CACHE_FOLDER = "GXserverCache";

		#endregion

		#region Fields

		private static UpdateFileManager s_instance;
		private object objLock = new object();
		/// <summary>
		/// Holds one entry per model key; replaced or removed entries are disposed.
		/// </summary>
		private Dictionary<string, CachedUpdateFile> m_cachedFiles = new Dictionary<string, CachedUpdateFile>();

		#endregion

		#region Constructor 

		public UpdateFileManager()
		{
			TraceManager.Debug("UpdateFileManager instance created!");
		}

		#endregion

		#region methods

		public static UpdateFileManager Instance
		{
			get
			{
				return s_instance ?? (s_instance = new UpdateFileManager());
			}
		}

		public void AddFile(KBModel model, DateTime date, bool KBProp, bool envProp, bool versionProp, String path)
		{
			lock (objLock)
			{
				String key = GetKBModelKey(model);

				CachedUpdateFile cachedFile;
				// Adding for a model that is already cached replaces its entry and disposes the
				// old one.
				if (m_cachedFiles.TryGetValue(key, out cachedFile))
				{
					m_cachedFiles.Remove(key);
					cachedFile.Dispose();
				}

				String cachedFolder = Path.Combine(model.KB.Location, CACHE_FOLDER);
				if (!Directory.Exists(cachedFolder))
				{
					Directory.CreateDirectory(cachedFolder);
				}
				// The name comes from the model id and the date argument, so each model of the KB
				// keeps its own file.
				String finalPath = Path.Combine(cachedFolder, String.Format("UPD{0}_{1}.{2}", model.Id, date.ToString("yyyyMMddHHmmss"), "xpz"));
				File.Copy(path, finalPath, true);
				m_cachedFiles.Add(key, new CachedUpdateFile(model.KB.Name, model.Id, date, KBProp, envProp, versionProp, finalPath));
				TraceManager.Debug(String.Format("File @ '{0}' cached for {1}({2})", finalPath, key, date));
			}
		}

		public FileInfo GetCachedFile(KBModel model, DateTime updateFrom, bool KBProp, bool envProp, bool versionProp, out DateTime? cachedTime)
		{
			lock (objLock)
			{
				String key = GetKBModelKey(model);

				cachedTime = null;
				if (m_cachedFiles.ContainsKey(key))
				{
					// The entry must start at or before updateFrom: Since 10:00 serves a request
					// from 11:00 but not one from 09:00. The three property flags must match
					// exactly.
					if (m_cachedFiles[key].Since.CompareTo(updateFrom) <= 0 && File.Exists(m_cachedFiles[key].FileInfo.FullName)
						&& m_cachedFiles[key].KBProperties == KBProp
						&& m_cachedFiles[key].VersionProperties == versionProp
						&& m_cachedFiles[key].EnvironmentProperties == envProp)
					{
						// History entries of type OperationEvent are ignored; any other change
						// since Timestamp drops the entry, and the call returns null.
						if (model.GetChangesStartingAt(m_cachedFiles[key].Timestamp, Jalnora.Udm.Framework.EntityHistoryOptions.Entity).Where((hist) => { return hist.Key.Type != typeof(OperationEvent).GUID; }).Any())
						{
							ClearCachedFile(model);
							return null;
						}
						TraceManager.Debug(String.Format("Cache hit found for {0} @ {1} ({2})", updateFrom, key, m_cachedFiles[key].FileInfo.FullName));
						// cachedTime gives the caller the real start date of the returned file,
						// which may be earlier than updateFrom.
						cachedTime = m_cachedFiles[key].Since;
						String tempFile = Path.GetTempFileName();
						m_cachedFiles[key].FileInfo.CopyTo(tempFile, true);
						return new FileInfo(tempFile);
					}
				}

				return null;
			}
		}

		public void ClearCachedFile(KBModel model)
		{
			lock (objLock)
			{
				String key = GetKBModelKey(model);

				CachedUpdateFile cachedFile;
				// For a model with no entry, only the trace message runs.
				if (m_cachedFiles.TryGetValue(key, out cachedFile))
				{
					m_cachedFiles.Remove(key);
					cachedFile.Dispose();
				}

				TraceManager.Debug("Clearing cached file for " + key);
			}
		}

		/// <summary>
		/// KB "Sales" with model id 4 gives "Sales:4".
		/// </summary>
		private String GetKBModelKey(KBModel model)
		{
			return String.Format("{0}:{1}", model.KB.Name, model.Id);
		}

		#endregion
	}
}
