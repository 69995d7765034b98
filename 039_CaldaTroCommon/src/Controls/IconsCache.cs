/*
 * Caches file-type icons keyed by lowercase extension with a leading dot, filling the cache on
 * demand and from a background pass over a model's wiki files. Start stops any running pass, then
 * queues the Extractor on a new thread pool; the Extractor and GetIcon both add entries through
 * AddIcon into one synchronized table. The model is held through a static weak reference and the
 * stop request through a static flag, both shared with the background pass.
 */
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Scanner;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Threading;
using Jalnora.Architecture.Common.Workarounds;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.Interop;
using Jalnora.Common.Helpers.Threading;
using Jalnora.Common.Properties;
using Jalnora.Common.Requiere;
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using CaldaTro.Common.Wiki;

namespace CaldaTro.Common.Controls
{
	public class IconsCache
	{
		private static IconsCache m_instance = new IconsCache();
		public static IconsCache Instance
		{
			get
			{
				return m_instance;
			}
		}

		public IconsCache()
		{
		}		

		bool m_loaderRunning = false;
		private static bool m_stopCmd = false;

		/// <summary>
		/// Synchronized because the background pass and GetIcon callers can write entries at the
		/// same time.
		/// </summary>
		private Hashtable m_cache = Hashtable.Synchronized(new Hashtable());
		KBThreadPool m_worker;
		private static WeakReference m_Model;


		public void Start(KBModel model)
		{
			// A previous pass is told to stop and awaited before its pool is replaced, so two
			// passes never run at once.
			if (m_loaderRunning)
			{
				m_stopCmd = true;
				m_worker.WaitForIdle();
			}

			m_loaderRunning = true;
			m_stopCmd = false;
			m_Model = new WeakReference(model);

			WorkItemCallback extractor = new WorkItemCallback(Extractor);
			m_worker = new KBThreadPool();
			m_worker.QueueWorkItem(extractor, null, WorkItemPriority.Normal);
			m_worker.Start();
		}

		public Icon GetIcon(string extension)
		{				
			// Path.GetExtension keeps only the dotted part, so "Report.PDF" and ".pdf" share the
			// key ".pdf", while "pdf" with no dot yields "".
			string dotExtension = Path.GetExtension(extension).ToLower();
			
			if (m_cache.ContainsKey(dotExtension))
				return m_cache[dotExtension] as Icon;

			return AddIcon(dotExtension);
		}

		private Icon AddIcon(string ext)
		{
			try
			{
				Icon icon = NativeMethods.GetIcon(ext, false);
				// The key is checked again because another thread may have added it since
				// GetIcon's lookup, and Hashtable.Add throws on a duplicate.
				if (!m_cache.ContainsKey(ext))
				{
					m_cache.Add(ext, icon);
				}

				return icon;
			}
			catch (Exception ex)
			{
				ExceptionManager.LogException(ex);
				// Nothing is cached on failure, so a later request tries the lookup again.
				return null;
			}
		}

		//start at bg thread, add all known icons
		private object Extractor(object dummy)
		{
			try
			{
				// If the model has been collected the pass ends without adding anything.
				KBModel model = (KBModel)m_Model.Target;
				if (model != null)
				{
					foreach (WikiFileKBObject wfObj in WikiFileKBObject.GetAll(model))
					{
						string fileName = wfObj.BlobPart.GetPropertyValue<string>("FileName");
						if (fileName != null)
						{
							string fileExt = Path.GetExtension(fileName).ToLower();
							AddIcon(fileExt);
						}

						// The stop request is seen only between objects, which bounds how long
						// Start waits.
						if (m_stopCmd)
							break;
					}
				}
			}
			catch (Exception ex)
			{
				ExceptionManager.LogException(ex);
			}
			finally
			{
				m_loaderRunning = false;
			}

			return true;
		}		
	}
}
