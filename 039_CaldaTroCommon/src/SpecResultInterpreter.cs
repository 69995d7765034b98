/*
 * Loads specification results from XML files in a knowledge base folder into SpecificationResult
 * trees. LoadSpecResultList reads a list file and passes its Object nodes to loadSpecItems, which
 * recurses into nested Objects and fills an empty parent status from its children. LoadSpecResult
 * reads one ObjectSpec file and follows each child's ObjNavig path into further files. Both
 * readers take the named mutex GX.SpecResultMutex and then call WaitUnlocked before opening a
 * file, so reads through these methods are serialized across threads and processes. ResultToInt
 * and IntToResult rank status codes so that Math.Min picks the worst one.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Xml.XPath;
using System.IO;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Common.Framework.IoC;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Entities;

using Jalnora.Architecture.Common.Objects.Reorganization;
using Jalnora.Architecture.Common.Events;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Services;


namespace CaldaTro.Common
{
	public class SpecResultInterpreter
	{
		/// <summary>
		/// GetStatus scans raw text for these markers; it does not parse the XML.
		/// </summary>
		const string BEFORE_STATUS = "<Result>";
		const string AFTER_STATUS = "</Result>";
		const string HAS_WARNINGS = "<Warning>";

		public static string GetSpecPath(Jalnora.Architecture.Common.Objects.KnowledgeBase kb)
		{
			return Path.Combine(kb.Location, "nav_objs.xml");
		}

		public static SpecificationEventArgs CreateEventArgs(Jalnora.Architecture.Common.Objects.KBModel model)
		{
			SpecificationEventArgs args = new SpecificationEventArgs(model);
			LoadSpecResultList(GetSpecPath(model.KB), args.Items);
			return args;
		}

		/// <summary>
		/// Returns false at once when the file does not exist. Otherwise it tries to open the file
		/// up to 100 times, 10 ms apart, and gives up with false once every try
		/// has failed.
		/// </summary>
		public static bool WaitUnlocked(string xmlPath)
		{
			if (File.Exists(xmlPath))
			{
				int timeout = 100;
				while (timeout > 0)
				{
					try
					{
						using (StreamReader sr = File.OpenText(xmlPath)) sr.Close();
						// A successful open still pauses 100 ms before returning true, so every
						// call on an existing, readable file costs at least that long.
						Thread.Sleep(100);
						return true;
					}
					catch { timeout -= 1; Thread.Sleep(10); }
				}
			}
			return false;
		}

		public static string GetStatus(string dataXml)
		{
			// The status is the text between the first "<Result>" and the next "</Result>". A
			// "<Warning>" anywhere appends "w"; for example, "<Result>genreq</Result><Warning>"
			// yields "genreqw".
			int pos = dataXml.IndexOf(BEFORE_STATUS);
			if (pos != -1)
			{
				pos += BEFORE_STATUS.Length;
				int posStop = dataXml.IndexOf(AFTER_STATUS, pos);
				if (posStop != -1)
				{
					string s = dataXml.Substring(pos, posStop - pos);
					if (dataXml.IndexOf(HAS_WARNINGS) != -1)
					{
						s += "w";
					}
					return s;
				}
			}
			// Input without a complete Result pair reads as the failed status.
			return "specfailed";
		}

		public static void LoadSpecResultList(string xmlPath, IList<SpecificationResult> items)
		{
			// Defaults to the list format of nav_objs.xml, whose top-level elements are Object.
			LoadSpecResultList(xmlPath, items, true);
		}

		public static SpecificationResult LoadSpecResult(string xmlPath)
		{
			SpecificationResult specRes = null;

			try
			{
				string xmlDoc = null;
				using (Mutex mutex = new Mutex(false, "GX.SpecResultMutex"))
				{
					// Blocks until no other holder of the same named mutex is reading. Each
					// recursive child call takes the mutex again after this call has released it.
					mutex.WaitOne();
					if (WaitUnlocked(xmlPath))
					{
						using (FileStream fileStream = new FileStream(xmlPath, FileMode.Open, FileAccess.Read, FileShare.Read))
						{
							using (StreamReader sr = new StreamReader(fileStream, System.Text.Encoding.Default, true/*detectEncodingFromByteOrderMarks*/))
							{
								xmlDoc = "<Root>" + sr.ReadToEnd() + "</Root>";
							}
						}
					}

					// The mutex is released whether or not the file was read; parsing, and the
					// recursion into child files, then run without holding it.
					mutex.ReleaseMutex();
					if (xmlDoc != null)
					{
						XPathDocument doc = new XPathDocument(new StringReader(xmlDoc));
						XPathNavigator root = doc.CreateNavigator();
						XPathNavigator objectSpecNode = root.SelectSingleNode("/Root/ObjectSpec");

						int id = XPathNavHelper.ReadInt(objectSpecNode, "Object/ObjId", 0);
						// A missing ObjClsGuid gives an EntityKey with Guid.Empty.
						EntityKey objKey = new EntityKey(new Guid(XPathNavHelper.ReadStr(objectSpecNode, "Object/ObjClsGuid", Guid.Empty.ToString())), id);
						string name = XPathNavHelper.ReadStr(objectSpecNode, "Object/ObjName");
						// The result's navigation target is the path of the file it was read from.
						string navigUri = xmlPath;
						string status = XPathNavHelper.ReadStr(objectSpecNode, "Result");
						// Warnings are present when at least one Warnings/Warning node exists. The
						// constructor then turns "genreq" into "genreqw".
						bool warnings = (objectSpecNode.Select("Warnings/Warning").Count != 0);
						specRes = new SpecificationResult(objKey, name, navigUri, status, warnings, XPathNavHelper.ReadInt(objectSpecNode, "Generator/GenId", 0), false);

						XPathNodeIterator iterRefs = objectSpecNode.Select("Object/Objects/Object");
						while (iterRefs.MoveNext())
						{
							// The list is created as soon as one reference node exists, so it can
							// stay empty if every child file is missing.
							if (specRes.children == null)
								specRes.children = new List<SpecificationResult>();

							SpecificationResult specChild = LoadSpecResult(XPathNavHelper.ReadStr(iterRefs.Current, "ObjNavig"));
							// A child whose file is missing has no result and is left out.
							if (specChild == null)
								continue;
							// A child warning is raised into a parent only when the parent's
							// status is exactly "genreq" and it has no warnings yet. For example,
							// a genreq parent with a genreqw child becomes genreqw. The flag is
							// set so this happens only once.
							if (!warnings && specChild.Status.EndsWith("w") && "genreq".Equals(specRes.Status))
							{
								warnings = true;
								specRes.Status += "w";
							}
							specRes.children.Add(specChild);
						}
					}
				}
			}
			catch (FileNotFoundException)
			{
			}
			catch (AbandonedMutexException)
			{
			}
			catch (Exception e)
			{
				// A missing file or an abandoned mutex makes the method return null, or the result
				// built so far. Other errors are logged, written to output, and rethrown.
				ExceptionManager.LogException(e);
				CommonServices.Output.AddErrorLine(string.Format("Error reading specification file '{0}'", xmlPath));
				CommonServices.Output.AddErrorLine(e.ToString());
				throw;
			}
			return specRes;
		}

		public static void LoadSpecResultList(string xmlPath, IList<SpecificationResult> items, bool fromNavigXml)
		{
			try
			{
				using (Mutex mutex = new Mutex(false, "GX.SpecResultMutex"))
				{
					mutex.WaitOne();
					// Unlike LoadSpecResult, this method keeps the mutex held while it parses the
					// file and recurses into loadSpecItems.
					if (WaitUnlocked(xmlPath))
					{
						// The inner catch keeps a file that disappears after the wait from
						// skipping the ReleaseMutex below.
						try
						{
							using (FileStream fileStream = new FileStream(xmlPath, FileMode.Open, FileAccess.Read, FileShare.Read))
							{
								using (StreamReader sr = new StreamReader(fileStream, System.Text.Encoding.Default, true/*detectEncodingFromByteOrderMarks*/))
								{
									string xmlDoc = "<Root>" + sr.ReadToEnd() + "</Root>";
									XPathDocument doc = new XPathDocument(new StringReader(xmlDoc));
									XPathNavigator root = doc.CreateNavigator();
									// fromNavigXml selects between the two file layouts: top-level
									// Object elements, or Object elements under a single
									// ObjectSpec.
									XPathNodeIterator iter = fromNavigXml ? root.Select("/Root/Object") : root.Select("/Root/ObjectSpec/Object");
									loadSpecItems(iter, items);
								}
							}
						}
						catch (FileNotFoundException)
						{
						}
					}
					mutex.ReleaseMutex();
				}
			}
			catch (AbandonedMutexException)
			{
			}
			catch (Exception e)
			{
				ExceptionManager.LogException(e);
				CommonServices.Output.AddErrorLine(string.Format("Error reading specification object list '{0}'", xmlPath));
				CommonServices.Output.AddErrorLine(e.ToString());
				throw;
			}
		}

		/// <summary>
		/// Lower numbers mean worse outcomes, so the minimum over several statuses is the worst
		/// one. Unknown strings rank 0, the same as "specreq".
		/// </summary>
		static int ResultToInt(string code)
		{
			switch (code)
			{
				case SpecificationResult.SPEC_NOT_FOUND: return 0;
				case SpecificationResult.SPEC_RESULT_FAILED: return 1;
				case SpecificationResult.SPEC_RESULT_OK_W: return 2;
				case SpecificationResult.SPEC_RESULT_OK: return 3;
				case SpecificationResult.SPEC_RESULT_NOGEN_SPC: return 4;
				case SpecificationResult.SPEC_RESULT_NOGEN: return 5;
				default:
					return 0;
			}
		}

		static string IntToResult(int code)
		{
			switch (code)
			{
				case 0: return SpecificationResult.SPEC_NOT_FOUND;
				case 1: return SpecificationResult.SPEC_RESULT_FAILED;
				case 2: return SpecificationResult.SPEC_RESULT_OK_W;
				case 3: return SpecificationResult.SPEC_RESULT_OK;
				case 4: return SpecificationResult.SPEC_RESULT_NOGEN_SPC;
				case 5: return SpecificationResult.SPEC_RESULT_NOGEN;
				default:
					return SpecificationResult.SPEC_NOT_FOUND;
			}
		}

		public static int loadSpecItems(XPathNodeIterator iter, IList<SpecificationResult> items)
		{
			// Starting at the best rank means an empty iterator returns 5 ("nogenreq").
			int Status = ResultToInt(SpecificationResult.SPEC_RESULT_NOGEN);
			while (iter.MoveNext())
			{
				int id = XPathNavHelper.ReadInt(iter.Current, "ObjId", 0);
				EntityKey objKey = new EntityKey(new Guid(XPathNavHelper.ReadStr(iter.Current, "ObjClsGuid", Guid.Empty.ToString())), id);
				string name = XPathNavHelper.ReadStr(iter.Current, "ObjName");
				string navigUri = XPathNavHelper.ReadStr(iter.Current, "ObjNavig");
				string status = XPathNavHelper.ReadStr(iter.Current, "ObjStatus");
				XPathNavigator node;
				bool warnings = XPathNavHelper.SelectSingleNode<XPathNavigator>(iter.Current, "HasWarnings", out node);
				SpecificationResult specRes = new SpecificationResult(objKey, name, navigUri, status, warnings, XPathNavHelper.ReadInt(iter.Current, "Generator/GenId", 0), false);
				XPathNodeIterator iterRefs = iter.Current.Select("Objects/Object");
				if (iterRefs.Count > 0)
				{
					specRes.children = new List<SpecificationResult>();
					// Children are loaded first, and their worst rank is used only when this
					// node's own ObjStatus is empty. For example, children of genreq (3) and
					// specfailed (1) give 1, so the parent becomes "specfailed".
					int iStatus = loadSpecItems(iterRefs, specRes.children);
					if (String.Empty.Equals(status))
						specRes.Status = IntToResult(iStatus);
				}
				items.Add(specRes);
				// This uses the final status, including any "w" the constructor appended, so a
				// genreq item with warnings counts as rank 2.
				Status = Math.Min(Status, ResultToInt(specRes.Status));
			}
			return Status;
		}
	}
}
