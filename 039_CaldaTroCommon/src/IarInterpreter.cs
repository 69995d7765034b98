/*
 * Reads an impact-analysis list from a knowledge base folder and turns each entry into an
 * ImpactAnalysisResult. GetIarPath and GetIarPathSD build the file path; CreateEventArgs and
 * CreateEventArgsSD create event arguments and fill their Items through LoadIarList. LoadIarList
 * waits for the file through SpecResultInterpreter.WaitUnlocked and wraps the text in a Root
 * element so several top-level Object elements parse as one XML document. It then maps each Object
 * to a result, adding a single placeholder item when the file holds no Object.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.IO;
using System.Text;

using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Common.Properties;
using Jalnora.Common.Framework.IoC;
using Jalnora.Architecture.Common.Services;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Objects.Reorganization;
using Jalnora.Architecture.Common.Events;
using CaldaTro.Common.Services;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common
{
	public class IarInterpreter
	{
		public static string GetIarPath(Jalnora.Architecture.Common.Objects.KnowledgeBase kb)
		{
			return Path.Combine(kb.Location, "iar_objs.xml");
		}

		public static string GetIarPathSD(Jalnora.Architecture.Common.Objects.KnowledgeBase kb, Jalnora.Udm.Framework.EntityKey mainKey)
		{
			// An Id of 0 gives "iar_objs_sd.xml". Any other key adds an underscore and the
			// object's qualified name; an object named X gives "iar_objs_sd_X.xml". A nonzero key
			// must exist in the design model for KBObject.Get to resolve it.
			return Path.Combine(kb.Location, string.Format("iar_objs_sd{0}.xml", (mainKey.Id == 0) ? "" : "_" +  KBObject.Get(kb.DesignModel, mainKey).QualifiedName.ToString()));
		}

		public static ImpactAnalysisEventArgs CreateEventArgs(Jalnora.Architecture.Common.Objects.KnowledgeBase kb, AnalysisResult res)
		{
			ImpactAnalysisEventArgs args = new ImpactAnalysisEventArgs(kb, res);
			LoadIarList(GetIarPath(kb), args.Items);
			return args;
		}

		public static ImpactAnalysisEventArgs CreateEventArgsSD(Jalnora.Architecture.Common.Objects.KnowledgeBase kb, AnalysisResult res, Jalnora.Udm.Framework.EntityKey synchroKey)
		{
			ImpactAnalysisEventArgs args = new ImpactAnalysisEventArgs(kb, res, true, synchroKey);
			LoadIarList(GetIarPathSD(kb, synchroKey), args.Items);
			return args;
		}

		public static void LoadIarList(string xmlPath, IList<ImpactAnalysisResult> items)
		{
			try
			{
				// When the file is missing or stays locked, nothing is added to items, not even
				// the NothingToDo placeholder.
				if (SpecResultInterpreter.WaitUnlocked(xmlPath))
				{
					using (FileStream fileStream = new FileStream(xmlPath, FileMode.Open, FileAccess.Read, FileShare.Read))
					{
						// Encoding.Default is used only when the file has no byte order mark.
						using (StreamReader sr = new StreamReader(fileStream, Encoding.Default, true/*detectEncodingFromByteOrderMarks*/))
						{
							// The file may hold several sibling Object elements with no single
							// root, which XML does not allow. The added Root element makes it
							// parse.
							string xml = "<Root>" + sr.ReadToEnd() + "</Root>";

							using (StringReader rd = new StringReader(xml))

                            {
                                XPathDocument doc = new XPathDocument(rd);
                                XPathNavigator root = doc.CreateNavigator();
                                XPathNodeIterator iter = root.Select("/Root/Object");
                                while (iter.MoveNext())
                                {
                                    // A missing TableId reads as 0.
                                    int id = XPathNavHelper.ReadInt(iter.Current, "Table/TableId", 0);
                                    String action = XPathNavHelper.ReadStr(iter.Current, "ReorgAction");
                                    String procCls = XPathNavHelper.ReadStr(iter.Current, "ReorgCls");

                                    string name = XPathNavHelper.ReadStr(iter.Current, "Table/TableName");
                                    string desc = XPathNavHelper.ReadStr(iter.Current, "Table/TableDescription");
                                    string navigUri = XPathNavHelper.ReadStr(iter.Current, "ObjNavig");

                                    string objCls;
                                    // Entries with ObjCls "10" are shown under the name
                                    // "SubTypes", and their action becomes a status symbol. A
                                    // failed status gives "x" and takes precedence over warnings;
                                    // HasWarnings "Yes" gives "!"; anything else gives "=". Both
                                    // comparisons ignore case.
                                    if (XPathNavHelper.TryGetStr(iter.Current, "ObjCls", out objCls) &&
                                        objCls.Equals("10"))
                                    {
                                        name = "SubTypes";
                                        string res;
                                        if (XPathNavHelper.TryGetStr(iter.Current, "ObjStatus", out res) && res.Equals(SpecificationResult.SPEC_RESULT_FAILED, StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            action = "x";
                                        }
                                        else if (XPathNavHelper.TryGetStr(iter.Current, "HasWarnings", out res) && res.Equals("Yes", StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            action = "!";
                                        }
                                        else
                                        {
                                            action = "=";
                                        }
                                    }
                                    ImpactAnalysisResult item = new ImpactAnalysisResult(id, name, desc, navigUri, action, procCls);
                                    // The item is flagged as a redundancy procedure only when
                                    // ReorgCls is exactly "r".
                                    item.IsRedundancyProc = (procCls == "r");
                                    items.Add(item);

                                }
                                // Count covers all nodes the query selected, so the placeholder is
                                // added only when the file has no Object element at all.
                                if (iter.Count == 0)
                                {
                                    items.Add(new ImpactAnalysisResult(0, "NothingToDo", "Nothing to do", "NoNavigation", "", ""));
                                }
                            }
						}
					}
				}
			}
			catch (FileNotFoundException)
			{
			}
			catch (Exception e)
			{
				// A FileNotFoundException, such as a file removed between the wait and the open,
				// is swallowed and leaves items as they were. Any other error is logged, written
				// to the output pane, and rethrown to the caller.
				ExceptionManager.LogException(e);
				CommonServices.Output.AddErrorLine(string.Format("Error reading impact object list '{0}'", xmlPath));
				CommonServices.Output.AddErrorLine(e.ToString());
				throw;
			}
		}
	}
}
