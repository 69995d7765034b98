/*
 * Rewrites the debug specification files that exist for a knowledge base object, one per generator
 * folder. GetFiles and GetSp0 build candidate paths from the KB location, the model id, each of
 * the six GeneratorsFolders and a name from GetObjectSpcFileName, which may carry a GetPrefix
 * letter and module subfolders. Specify parses each existing .spc file into facts and rebuilds a
 * GXObject from them. It optionally adds debug specification and writes the facts back over the
 * same file. RemoveOldSpc only deletes the matching .sp0 files. Files that do not exist are
 * skipped, and a failure on one file is logged without stopping the rest.
 */
using System;
using System.IO;
using System.Collections.Generic;

using Jalnora.Common.Exceptions;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common;

using Jalnora.Debugx.Common;
using CaldaTro.Debugx.ObjectModel;
using SpcParser = CaldaTro.Debugx.SpcParser;

namespace CaldaTro.Debugx.Specifier
{
    public class Specifier
    {
        public static void Specify(KBObject obj)
        {
            Specify(obj, SpecifierOptions.Full);
        }

        /// <summary>
        /// Deletes every .sp0 path that exists; a delete that throws is ignored, so a locked file
        /// stays in place and no error is reported.
        /// </summary>
        public static void RemoveOldSpc(KBObject obj)
        {
            foreach (string file in GetSp0(obj))
            {
                if (File.Exists(file))
                {
                    try { File.Delete(file); }
                    catch { }
                }
            }
        }

        public static void Specify(KBObject obj, SpecifierOptions options)
        {
            // Every generator folder is tried, so one object can be rewritten several times if it
            // has files under more than one generator.
            foreach (string file in GetFiles(obj))
            {
                if (File.Exists(file))
                {
                    try
                    {
                        if (options.CreateBackup)
                        {
                            // The .bak copy overwrites any earlier backup and is taken before the
                            // file is rewritten, so it holds the specification as it was before
                            // this run.
                            File.Copy(file, string.Format("{0}.bak", file), true);
                        }

                        // Only Debug (and its alias Regular) prints the debug message; Coverage
                        // and Performance both print the profiling text.
                        if (options.Mode == SpecifierMode.Debug)
                        {
                            CommonServices.Output.AddText(string.Format("\tGenerating debug information for '{0}'...", obj.Name));
                        }
                        else
                        {
                            CommonServices.Output.AddText(string.Format("\tGenerating profiling information for '{0}'...", obj.Name));
                        }

                        List<SpcParser.Fact> facts = SpcParser.Parser.ReadFile(file);

                        GXKnowledgeBase.Invalidate();

                        GXObject specObject = GXObject.FromFacts(facts);
                        // The object id comes from the KB object's key, not from the parsed facts.
                        specObject.ObjectId = obj.Key.ToString();

						// The XML dump is written from the facts as read, before any debug
						// specification is added, to the file name plus ".xml", e.g.
						// "Invoice.spc.xml".
						SpcParser.Parser.WriteXml(String.Format("{0}{1}", file, ".xml"), facts.ToArray());
						
						if (options.AddDebugInfo)
                        {
                            GXDebugSpecifier.AddDebugSpecification(specObject, options);
                        }

                        var genres = specObject.ToFacts();
                        // The regenerated facts replace the original file contents.
                        SpcParser.Parser.WriteFile(file, genres);

                        if (options.CreateBackup)
                        {
                            // With the Test presets OutputPrefix is ".dgx", so a second copy goes
                            // to e.g. "Invoice.spc.dgx"; with an empty prefix this writes to the
                            // same path as the line above.
                            SpcParser.Parser.WriteFile(string.Format("{0}{1}", file, options.OutputPrefix), specObject.ToFacts());
                        }

                        CommonServices.Output.AddLine("success");
                    }
                    catch (Exception e)
                    {
                        // "failed" ends the text line started by the AddText call above. The
                        // exception goes to ExceptionManager and the loop continues with the next
                        // file.
                        CommonServices.Output.AddErrorLine("failed");
                        ExceptionManager.HandleException(e);
                    }
                }
            }
        }
        
        public static void ClearCaches()
        {
            GXStructuredDataType.Clear();
        }

        private static IEnumerable<string> GetSp0(KBObject obj)
        {
            // Compatibilidad con todos los GeneratorsFolders
            string kbLocation = obj.KB.Location;
            // D3 pads the model id to three digits, so model 5 gives "GXSPC005".
            string folderName = string.Format("GXSPC{0:D3}", obj.Model.Id);
            string sp0Folder = Path.Combine(kbLocation, folderName);
			String currentpath = "";
			foreach (string gen in GeneratorsFolders)
            {
                folderName = gen;
				currentpath = Path.Combine(sp0Folder, folderName);

				string prefix = "";
                // The prefix letter is applied only to objects whose IsMain property is true;
                // others use the bare object name.
                if (obj.GetPropertyValue<bool>("IsMain"))   {
                    prefix = GetPrefix(gen, obj.Type) ?? string.Empty;
                }
                yield return Path.Combine(currentpath, GetObjectSpcFileName(obj, prefix, ".sp0"));
                // Business components get a second candidate with the "_BC" suffix in the same
                // folder.
                if (obj.GetPropertyValue<bool>("idISBUSINESSCOMPONENT")) 
				{
					yield return Path.Combine(currentpath, GetObjectSpcFileName(obj, prefix, "_BC.sp0"));
                }
			}
        }

        private static IEnumerable<string> GetFiles(KBObject obj)
        {
            // GXUSER, when set and non-empty, replaces the account user name as the per-user
            // folder, giving paths like <KB>\<user>\MDL005\GEN15\... for model 5.
            string gxUser = Environment.GetEnvironmentVariable("GXUSER");
            if (string.IsNullOrEmpty(gxUser))
            {
                gxUser = Environment.UserName;
            }

            string kbLocation = obj.KB.Location;
            string folderName = string.Format("MDL{0:D3}", obj.Model.Id);
            string spcFolder = Path.Combine(kbLocation, gxUser);
            spcFolder = Path.Combine(spcFolder, folderName);

			String currentpath = "";
			foreach (string gen in GeneratorsFolders)
			{				
				folderName = gen;
				currentpath = Path.Combine(spcFolder, folderName);

				string prefix = "";
                if (obj.GetPropertyValue<bool>("IsMain"))
                {
                    prefix = GetPrefix(gen, obj.Type) ?? string.Empty;
                }
                yield return Path.Combine(currentpath, GetObjectSpcFileName(obj, prefix, ".spc"));
                if (obj.GetPropertyValue<bool>("idISBUSINESSCOMPONENT"))
                {
                    yield return Path.Combine(currentpath, GetObjectSpcFileName(obj, prefix, "_BC.spc"));
                }
			}
        }

        /// <summary>
        /// We need to carry the Module folder structure, to correctly differentiate files with the same name in different Modules!
        /// </summary>
        /// <returns>Relative path to extract Debug information.</returns>
        private static string GetObjectSpcFileName(KBObject obj, string prefix, string ext)
        {
			var name = obj.GetFullName();
			// A name without a dot has no module, so the file sits directly in the generator
			// folder.
			if (!name.Contains(".")) 
			{        
				return string.Format("{0}{1}{2}", prefix, obj.QualifiedName.ObjectName, ext);
			}

            // Module dots become path separators: module "Sales.Orders", object "Invoice", prefix
            // "A" and ext ".spc" give "Sales\Orders\AInvoice.spc".
            string folderString = obj.QualifiedName.ModuleName.Replace(".", @"\");

            return string.Format(@"{0}\{1}{2}{3}", folderString, prefix, obj.QualifiedName.ObjectName, ext);
        }
        
        /// <summary>
        /// Maps a generator folder and object type to the file name prefix letter: a GEN15
        /// procedure gives "A", a GEN19 transaction gives "N", and any unmatched pair gives an
        /// empty string.
        /// </summary>
        private static string GetPrefix(string gen, Guid type)
        {
            if (gen == "GEN15" || gen == "GEN12" || gen == "GEN22" || gen == "GEN19" || gen == "GEN18" || gen == "GEN11")
            {
                if (type == ObjClass.Procedure || type == ObjClass.DataProvider)
                {
                    return "A";
                }
                else if (type == ObjClass.Report)
                {
                    return "O";
                }
            }

            // Work panels and transactions only get a prefix in GEN19, GEN18 and GEN11; in GEN15,
            // GEN12 and GEN22 they fall through to an empty prefix.
            if (gen == "GEN19" || gen == "GEN18" || gen == "GEN11")
            {
                if (type == ObjClass.WorkPanel)
                {
                    return "U";
                }
                else if (type == ObjClass.Transaction)
                {
                    return "N";
                }
            }

            return String.Empty;
        }

        /// <summary>
        /// The order here sets the order in which each object's files are found and processed.
        /// </summary>
        private static IEnumerable<string> GeneratorsFolders
        {
            get
            {
                yield return "GEN15";
                yield return "GEN12";
                yield return "GEN22";
                yield return "GEN19";
                yield return "GEN18";
                yield return "GEN11";
            }
        }
    }
}
