/*
 * Checks an export file's KMW version and, for older exports, rewrites it into a new temporary
 * file in the current format. ConvertToCurrentVersion streams only the header version values and
 * rejects versions it cannot handle. It returns early when no conversion is needed, and lets
 * ConversionStart handlers cancel, or change the values later steps read. Major-version-2 files
 * are first re-encoded to UTF-8 if needed and passed through an XpzConverter. Every conversion
 * then ends in TransformFromX, a streaming XML copy that renames dotted object names, moves root
 * objects under a chosen parent, converts procedure, event and pattern source, and emits collected
 * identity-map items.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.Kmw;
using CaldaTro.Common;
using Jalnora.Packages.KnowledgeManager.Services.Export;
using Jalnora.Packages.KnowledgeManager.Resources;
using Jalnora.Packages.KnowledgeManager.Conversion;
using GotDotNet.XPath;
using Jalnora.Common.Helpers.Guids;
using Jalnora.Packages.KnowledgeManager.Services.Import;
using Jalnora.Architecture.Common.Modules;
using Jalnora.Architecture.Common.Services.KMW;
using Jalnora.Packages.KnowledgeManager.Helpers;
 
 
 
namespace Jalnora.Packages.KnowledgeManager.Services.XpzToRocha
{
    /// <summary>
    /// Holds no conversion state between calls apart from its two events; each
    /// ConvertToCurrentVersion call works only on its own locals and temporary files.
    /// </summary>
    internal class XpzConverterHelper
    {
        /// <summary>
        /// Adapts an XmlWriter to IKmwWriter so identity-map items can be serialized with the KMW
        /// writer straight into the output stream of TransformFromX.
        /// </summary>
        private class XmlKmwWriterWrapper : IKmwWriter
        {
            private XmlWriter Writer { get; set; } 

            public XmlKmwWriterWrapper(XmlWriter writer)
            {
                Writer = writer;
            }

            /// <summary>
            /// Passes the wrapper itself, not the inner XmlWriter, so that nested writes made by
            /// KmwWriter come back through this adapter.
            /// </summary>
            public void WriteObject(object obj, KmwElementAttribute options, SerializationContext context)
            {
                KmwWriter.WriteObject(this, obj, options, context);
            }

            public void WritePropertiesObject(object obj)
            {
                KmwWriter.WritePropertiesObject(Writer, obj);
            }

            public void WriteValue(KmwElementType elementType, string name, object value)
            {
                KmwWriter.WriteValue(Writer, elementType, name, value);
            }

            public void WriteStartElement(string property)
            {
                Writer.WriteStartElement(property);
            }

            public void WriteEndElement()
            {
                Writer.WriteEndElement();
            }

            public void WriteRaw(string xmlContent)
            {
                Writer.WriteRaw(xmlContent);
            }

            public void WriteRaw(char[] buffer, int index, int count)
            {
                Writer.WriteRaw(buffer, index, count);
            }

            public void WriteElementString(string name, string value)
            {
                Writer.WriteElementString(name, value);
            }
        }


        /// <summary>
        /// Raised with a null sender once a conversion is known to be needed; a handler may set
        /// Cancel, and may change GuidGeneratorText and NewRootParentGuid, which are read only
        /// after the event returns.
        /// </summary>
        public event EventHandler<ConversionEventArgs> ConversionStart;
        /// <summary>
        /// Raised after a successful conversion, with NewFile set to the path of the final
        /// temporary file.
        /// </summary>
        public event EventHandler<ConversionEventArgs> ConversionEnd;

        /// <summary>
        /// Returns false only when a ConversionStart handler cancels, and throws for a missing, too
        /// new or too old major version. When the file needs no conversion it returns true and
        /// convertedFile stays empty. Otherwise convertedFile is a new temporary file;
        /// wasConvertedFrom90 is true only when the major-version-2 step ran.
        /// </summary>
        public bool ConvertToCurrentVersion(KBModel model, string file, out string convertedFile, out KMFileInfo fileInfo, out bool wasConvertedFrom90)
        {
            int xmajor = 0;
            int xminor = 0;
            int build = 0;
            string xboId = String.Empty; 
            convertedFile = String.Empty;
            wasConvertedFrom90 = false;

            // Each Add returns a query index used later with Match; setting an index to -1
            // afterwards stops it from matching again.
            XPathCollection xcol = new XPathCollection();
            int xpath_major = xcol.Add("/ExportFile/KMW/MajorVersion");
            int xpath_minor = xcol.Add("/ExportFile/KMW/MinorVersion");
            int xpath_path = xcol.Add("/ExportFile/KMW/Path");
            int xpath_build = xcol.Add("/ExportFile/KMW/Build");
            // Counts distinct version values read, so scanning can stop after four instead of
            // reading the whole file.
            int found = 0;
            using (FileStream f = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (System.Xml.XmlReader xr = XmlReader.Create(f, new XmlReaderSettings() {IgnoreComments = true, IgnoreWhitespace = true}))
            using (XPathReader xpr = new XPathReader(xr, xcol))
            {
                // The scan stops once all four version elements have been read. A
                // matched query index is set to -1 so the same element is never counted twice.
                while (found < 4 && xpr.ReadUntilMatch())
                {
                    // ReadElementContentAs* leaves the reader on the next node. If that node is
                    // another wanted element, it is handled here, because calling ReadUntilMatch
                    // again would move past it.
                    bool keepIterating = true;

                    while (keepIterating && found < 4 && xpr.NodeType == System.Xml.XmlNodeType.Element)
                    {
                        if (xpr.Match(xpath_major))
                        {
                            // Throws if the element content is not an integer, so a malformed
                            // version value aborts the whole method.
                            xmajor = xpr.ReadElementContentAsInt();
                            xpath_major = -1;
                            found++;
                        }
                        else if (xpr.Match(xpath_minor))
                        {
                            xminor = xpr.ReadElementContentAsInt();
                            xpath_minor = -1;
                            found++;
                        }
                        else if (xpr.Match(xpath_path))
                        {
                            xboId = xpr.ReadElementContentAsString();
                            xpath_path = -1;
                            found++;
                        }
                        else if (xpr.Match(xpath_build))
                        {
                            build = xpr.ReadElementContentAsInt();
                            xpath_build = -1;
                            found++;
                        }
                        else
                        {
                            // The current node is an element that matches none of the remaining
                            // queries, so control goes back to ReadUntilMatch.
                            keepIterating = false;
                        }
                    }
                }
            }

            // Built before validation because IsCardalOrPrevious decides below, from this object,
            // whether conversion is needed.
            fileInfo = new KMFileInfo(file, xmajor, xminor, build);

            // Example: 0 (element absent) throws "not found"; 4.0 throws "unknown"; 1.x and 2.0
            // throw "old"; 2.1 passes on to conversion; a 3.x file is converted only if
            // IsCardalOrPrevious says so.
            if (xmajor == 0)
            {
                throw new GxException(Messages.MEMajorVersionNotFound);
            }
            else if (xmajor > 3)
            {
                throw new GxException(Messages.FormatMEUnknownKmwVersion(xmajor));
            }
            else if (xmajor < 2 || ((xmajor == 2) && (xminor < 1))) // Cardal
            {
                throw new GxException(Messages.MEOldKmwVersion);
            }
            else if (!KMFileInfoHelper.IsCardalOrPrevious(fileInfo)) 
                    return true;


            // GuidGeneratorText starts as the Path value from the header; a start handler may
            // replace it before the XpzConverter uses it.
            ConversionEventArgs args = new ConversionEventArgs() { GuidGeneratorText = xboId };
            OnConversionStart(args);

            // Cancelling leaves convertedFile empty, and only a warning is written to the output.
            if (args.Cancel)
            {
                CommonServices.Output.AddWarningLine(Messages.ConversionCancelled);
                return false;
            }

            // Start the conversion process 

            // 1) Call generator to read old Knowledge Base XML and convert to v1.4
            if (xmajor == 2)
            {
                // Output path for the XpzConverter step, and the input for TransformFromX
                // afterwards.
                string tempFileName = FileHelper.GetTempFileName();
                // Stays equal to the original file unless the encoding rewrite below creates a
                // UTF-8 copy.
                string preConvertedFileName = file;

                // Convert to UTF8
                using (StreamReader stream = new StreamReader(file, System.Text.Encoding.Default, true)) //Leo BOM
                {
                    // An empty file is passed to the converter unchanged.
                    if (!stream.EndOfStream)
                    {
                        // Only the first line is examined, because it is expected to hold the XML
                        // declaration with the encoding attribute.
                        string line = stream.ReadLine();  //envoltura XML
                        // NeedsChangeEncoding may rewrite the declaration in place, so the version
                        // written below carries the new encoding name.
                        if (NeedsChangeEncoding(ref line))
                        {
                            preConvertedFileName = FileHelper.GetTempFileName();
                            using (StreamWriter streamWriter = new StreamWriter(preConvertedFileName, false, System.Text.Encoding.UTF8)) //lo escribe a UTF8
                            {
                                // ReadLine strips line terminators, so each line is written back
                                // with WriteLine; control characters inside lines become '?'.
                                streamWriter.WriteLine(FixInvalidChars(line));
                                while (!stream.EndOfStream)
                                    streamWriter.WriteLine(FixInvalidChars(stream.ReadLine())); 
                            }
                        }
                    }
                }
                // Disposed right after the transform so its output file is complete before
                // TransformFromX reads it.
                using (XpzConverter v4converter = CreateConverter(tempFileName))
                {
                    try
                    {
                        v4converter.Transform(model, preConvertedFileName, args.GuidGeneratorText);
                    }
                    catch (Exception ex)
                    {
                        // Logged here and then rethrown with its original stack, so callers still
                        // see the failure.
                        ExceptionManager.LogException(ex);
                        throw;
                    }
                }
                // Only the UTF-8 copy is deleted, never the caller's file; a failed delete is
                // ignored and leaves the copy behind.
                if (preConvertedFileName != file)
                {
                    try
                    {
                        System.IO.File.Delete(preConvertedFileName);
                    }
                    catch (IOException) { }
                }
                // The XpzConverter output becomes the input of the next step.
                convertedFile = tempFileName;
                wasConvertedFrom90 = true;
            }


            // 2) Transform 1.4 generated XML using V1.X converter and seriali format

            convertedFile = TransformFromX(model, string.IsNullOrEmpty(convertedFile) ? file : convertedFile, fileInfo, args);
            // convertedFile now names the TransformFromX output, not the intermediate file, which
            // is left on disk.
            args.NewFile = convertedFile;

            OnConversionEnd(args);
            return true;
        }

        /// <summary>
        /// A derived class can override this to supply another XpzConverter for the given output
        /// file.
        /// </summary>
        protected virtual XpzConverter CreateConverter(string fileName)
        {
            return new XpzConverter(fileName);
        }

        /// <summary>
        /// Example: for `&lt;?xml version="1.0" encoding="iso-8859-1"?&gt;`, indexStart points just
        /// past the opening quote, the closing quote is found, "iso-8859-1" is replaced by "utf-8",
        /// and true is returned. An explicit "utf-8" returns false; any other value, or no encoding
        /// attribute, returns true with the line unchanged.
        /// </summary>
        private static bool NeedsChangeEncoding(ref string xmlLine)
        {
            int indexStart = xmlLine.IndexOf("encoding=", StringComparison.InvariantCulture);
            // A match at index 0 is treated like no match, so the method returns true.
            if (indexStart > 0)
            {
                indexStart = indexStart + "encoding=".Length + 1; //para el caracter " q esta al inicio
                // The character just before indexStart is the opening quote, so single and double
                // quotes are both handled.
                int indexFinish = xmlLine.IndexOf(xmlLine[indexStart - 1], indexStart);
                string encoding = xmlLine.Substring(indexStart, indexFinish - indexStart);
                if (StringComparer.InvariantCultureIgnoreCase.Equals(encoding, "utf-8"))
                {
                    return false;
                }
                else if (StringComparer.InvariantCultureIgnoreCase.Equals(encoding, "iso-8859-1"))
                {
                    // Keeps the declaration consistent with the UTF-8 bytes the caller writes
                    // after this.
                    xmlLine = xmlLine.Remove(indexStart, encoding.Length).Insert(indexStart, "utf-8");
                }
            }
            // Reached for every case except an explicit UTF-8 declaration.
            return true;
        }

        /// <summary>
        /// Builds a copy of the line the same length as the input, replacing characters one by one
        /// with FixChar.
        /// </summary>
        private static string FixInvalidChars(string lineToFix)
        {
            StringBuilder sb = new StringBuilder(lineToFix.Length);

            foreach (char ch in lineToFix)
            {
                sb.Append(FixChar(ch));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Tab is kept; every other char.IsControl character becomes '?'. Carriage return and line
        /// feed never reach here, because ReadLine strips them.
        /// </summary>
        private static char FixChar(char ch)
        {
            if (ch == '\t')
                return ch;

            else if (char.IsControl(ch))
                return '?';

            return ch;
        }

        /// <summary>
        /// Invoked with a null sender, not this instance.
        /// </summary>
        private void OnConversionStart(ConversionEventArgs args)
        {
            if (ConversionStart != null)
                ConversionStart(null, args);
        }

        private void OnConversionEnd(ConversionEventArgs args)
        {
            if (ConversionEnd != null)
                ConversionEnd(null, args);
        }

        /// <summary>
        /// Copies the XML of file node by node into a new UTF-8 temporary file, whose path is
        /// returned. Renamed objects and the new root parent are collected in itemsMap and written
        /// out at the ObjectsIdentityMapping element, or at the end of ExportFile. CheckCharacters
        /// makes the writer throw on characters invalid in XML.
        /// </summary>
        private static string TransformFromX(KBModel model, string file, KMFileInfo fileInfo, ConversionEventArgs args)
        {
            string fileName = FileHelper.GetTempFileName();
            using (StreamWriter writer = new StreamWriter(fileName, false, Encoding.UTF8))
            using (XPathReader xpathReader = new XPathReader(file, "/ExportFile")) 
            using (XmlWriter xmlWriter = XmlWriter.Create(writer, new XmlWriterSettings
            {
                CheckCharacters = true
            }))
            {
                //Identity map serializado en v1.4 se guarda internamente en 1.2 en vez de en 2.2
                List<IdentityMapItem> itemsMap = new List<IdentityMapItem>();
                // Mirrors the open output elements: one entry is pushed for every non-empty
                // element and popped at its EndElement. Empty elements, and Properties elements
                // consumed with ReadInnerXml, produce no EndElement node, so they are not pushed.
                // This keeps Peek() returning the enclosing element.
                Stack<XObjectContext> objectContext = new Stack<XObjectContext>();

                // Stay null and empty when no new root parent is set or it is not found in the
                // model; then no parent or fullyQualifiedName attributes are added.
                QualifiedName moduleNameRoot = null;
                Guid parentTypeRoot = Guid.Empty;
                if (args.NewRootParentGuid != Guid.Empty)
                {
                    KBObject parentNew = model.Objects.Get(args.NewRootParentGuid);
                    if (parentNew != null)
                    {
                        moduleNameRoot = parentNew.QualifiedName;
                        parentTypeRoot = parentNew.Type;
                        // The parent object itself is recorded in the identity map, under its
                        // qualified name.
                        itemsMap.Add(new ObjectIdentityMap(parentNew.Guid, parentNew.Type, moduleNameRoot));
                    }
                }

                // Only the node types handled below are copied; attribute and entity nodes fall
                // through to the empty default case.
                while (xpathReader.Read())
                {
                    switch (xpathReader.NodeType)
                    {
                        case XmlNodeType.Element:

                            string elementName = xpathReader.Name;
                            xmlWriter.WriteStartElement(xpathReader.Prefix, elementName, xpathReader.NamespaceURI);
                            Guid objectType = Guid.Empty;
                            Guid guid = Guid.Empty;
                            string objectName = null;
                            Guid patternType = Guid.Empty;
                            int toModule = 0;
                            // Starts true for an Object element and becomes false if it has a
                            // parent attribute with any value other than "Objects".
                            bool isNewObjectRoot = (elementName == "Object");
                            while (xpathReader.MoveToNextAttribute())
                            {
                                // toModule reaches 2 only when parent="Objects" and parentType is
                                // Folder; those two attributes are then dropped and replaced
                                // below.
                                if (xpathReader.Name == "parent")
                                {
                                    if (xpathReader.Value == "Objects" &&
                                        xpathReader.NodeType == XmlNodeType.Attribute)
                                        toModule++;
                                    else
                                        isNewObjectRoot = false; 
                                }
                                else if (xpathReader.Name == "parentType")
                                {
                                    // The continue skips the checks below for this attribute; they
                                    // would not match a parentType attribute anyway.
                                    if (xpathReader.Value == ObjClass.Folder.ToString() && 
                                        xpathReader.NodeType == XmlNodeType.Attribute)
                                    {
                                        toModule++;
                                        continue; //No es necesario buscar mas
                                    }
                                } 
                                // A type, guid or Pattern value that fails to parse leaves the
                                // Guid unchanged at Empty.
                                if (xpathReader.Name == "type" &&
                                    xpathReader.NodeType == XmlNodeType.Attribute)
                                {
                                    GuidHelper.TryParse(xpathReader.Value, out objectType);
                                }
                                else if(xpathReader.Name == "name" &&
                                        xpathReader.NodeType == XmlNodeType.Attribute)
                                {
                                    objectName = xpathReader.Value; //Solo necesario en procedimientos para renombrar el main
                                }
                                else if(xpathReader.Name == "guid" && 
                                        xpathReader.NodeType == XmlNodeType.Attribute)
                                {
                                    GuidHelper.TryParse(xpathReader.Value, out guid); //Solo necesario en procedimientos para renombrar el main
                                }
                                else if(xpathReader.Name == "Pattern")
                                {
                                    // Read from the current element's own Pattern attribute, so
                                    // only a Data element that carries this attribute is treated
                                    // as pattern data below.
                                    GuidHelper.TryParse(xpathReader.Value, out patternType);
                                }                  
                            }
                            // Returns from the attributes to the element, so the second attribute
                            // pass below can start again from the first attribute.
                            xpathReader.MoveToElement();

                            // Attributes are rewritten one by one only when they must be dropped
                            // or a name may change; otherwise they are copied in a single call.
                            if (toModule == 2 || (objectType != Guid.Empty && ObjectModuleHelper.TryUsesModule(objectType)))
                            {
                                while (xpathReader.MoveToNextAttribute()) 
                                {
                                    // Drops the original folder parent; replacement parent
                                    // attributes are added after this loop if a root parent
                                    // exists.
                                    if (toModule == 2 && (xpathReader.Name == "parent" || 
                                                          xpathReader.Name == "parentType"))
                                    {
                                        continue;
                                    }
                                    else if (xpathReader.Name == "name")
                                    {
                                        string nameNoDot;
                                        // Example: type uses modules, name "Sales.Main" gives
                                        // "Sales_Main", and the map records the guid, type and
                                        // original dotted name. A name without a dot, or with a
                                        // dot only at index 0, is written unchanged and not
                                        // mapped.
                                        if (TransformObjectNameFromX(objectType, xpathReader.Value, out nameNoDot) && guid != Guid.Empty)
                                        {
                                            //solo main programs podrian cambiar su name!
                                            itemsMap.Add(new ObjectIdentityMap(guid, objectType, 
                                                            new QualifiedName(objectType, xpathReader.Value))); 
                                            //mapItem.Name termina teniendo el formato xpz name
                                        }
                                        // Every name attribute that reaches this branch goes
                                        // through TransformObjectNameFromX before it is written.
                                        xmlWriter.WriteAttributeString(xpathReader.Name, nameNoDot);
                                        if (moduleNameRoot != null)
                                        {
                                            // Under a Module parent, the whole qualified name of
                                            // the module is the prefix; otherwise only the
                                            // parent's module name is used.
                                            if (parentTypeRoot == KBObjectClasses.Module)
                                                xmlWriter.WriteAttributeString("fullyQualifiedName", new QualifiedName(moduleNameRoot.ToString(), nameNoDot).ToString());
                                            else
                                                xmlWriter.WriteAttributeString("fullyQualifiedName", new QualifiedName(moduleNameRoot.ModuleName, nameNoDot).ToString());
                                        }
                                    }
                                    else
                                        xmlWriter.WriteAttributeString(xpathReader.Name, xpathReader.Value);
                                } 
                            }
                            else
                                xmlWriter.WriteAttributes(xpathReader, true);
                            // Needed after the attribute loops so that IsEmptyElement, Name and
                            // the reads below refer to the element again.
                            xpathReader.MoveToElement();

                            // Only added when a root parent was found; otherwise the element keeps
                            // its original parent attributes, except a folder parent, which has
                            // already been dropped.
                            if (toModule == 2 || isNewObjectRoot)
                            {
                                if (moduleNameRoot != null)
                                {
                                    xmlWriter.WriteAttributeString("parent", moduleNameRoot.ToString());
                                    xmlWriter.WriteAttributeString("parentType", parentTypeRoot.ToString());
                                    xmlWriter.WriteAttributeString("parentGuid", args.NewRootParentGuid.ToString());
                                }
                            }

                            // An empty element has no EndElement node, so it is closed here and
                            // nothing is pushed on the stack.
                            if (xpathReader.IsEmptyElement)
                            {
                                // An empty ObjectsIdentityMapping element is filled with the
                                // collected items before it is closed.
                                if (xpathReader.Name == "ObjectsIdentityMapping")
                                    IncludeMapItems(model, xmlWriter, itemsMap, true);

                                xmlWriter.WriteEndElement();
                            }
                            else if (elementName == "Properties" && objectContext.Count > 0 && 
                                     objectContext.Peek().Tag == "Object")
                            {
                                // ReadInnerXml consumes the children and the end tag, so the
                                // element is closed here, and no context is pushed because no
                                // EndElement will follow.
                                TransformObjectPropertiesFromX(xpathReader.ReadInnerXml(), xmlWriter, objectContext.Peek());
                                xmlWriter.WriteFullEndElement();
                            }
                            else
                            {
                                // Tracks whether the Source content was already written, so the
                                // Data and version rewrites are skipped for it.
                                bool sourceTransformed = false;
                                if (elementName == "Source" && objectContext.Count > 0 && 
                                    objectContext.Peek().Tag == "Part")
                                {
                                    // A Part context carries the Guid parsed from that Part's type
                                    // attribute.
                                    Guid partType = objectContext.Peek().ObjectType;
                                    if (partType == PartType.Procedure || partType == PartType.Events)
                                    {
                                        TransformSourceFromX(xpathReader, xmlWriter, partType);
                                        sourceTransformed = true;
                                    }
                                }
                                if (!sourceTransformed)
                                {
                                    // A Data element whose own Pattern attribute is
                                    // WorkWithDevices has its CDATA rewritten by
                                    // TransformPatternSourceFromX.
                                    if (elementName == "Data" && patternType == ObjClass.WorkWithDevices)
                                    {
                                        TransformPatternSourceFromX(xpathReader, xmlWriter);
                                    }
                                    else if (elementName == "MajorVersion" &&
                                             objectContext.Count > 0 && objectContext.Peek().Tag == "KMW")
                                    {
                                        // Example: a header with major and minor version 2.1 comes
                                        // out as 3.3.
                                        xmlWriter.WriteString("3");
                                        xpathReader.Read(); //salteo el atributo original
                                    } 
                                    else if (elementName == "MinorVersion" &&
                                             objectContext.Count > 0 && objectContext.Peek().Tag == "KMW")
                                    {
                                        xmlWriter.WriteString("3");
                                        xpathReader.Read(); //salteo el atributo original
                                    }
                                }
                                // Pushed after any content reading, so the matching EndElement pop
                                // keeps the stack aligned.
                                objectContext.Push(new XObjectContext(elementName, objectName, objectType));
                            }
                            break;

                        case XmlNodeType.Text:
                            xmlWriter.WriteString(xpathReader.Value);
                            break;

                        case XmlNodeType.EndElement:
                            // Popped before the checks, so this element's context is already gone.
                            objectContext.Pop();
                            if (xpathReader.Name == "ObjectsIdentityMapping")
                            {
                                IncludeMapItems(model, xmlWriter, itemsMap, true); //Preferido por este ser el ultimo
                            }
                            else if (xpathReader.Name == "ExportFile")
                            {
                                // Items not yet written because the file had no
                                // ObjectsIdentityMapping element go into a new one at the end of
                                // ExportFile.
                                IncludeMapItems(model, xmlWriter, itemsMap, false);
                            }
                            xmlWriter.WriteFullEndElement();
                            break;

                        case XmlNodeType.ProcessingInstruction:
                        case XmlNodeType.XmlDeclaration:
                            // The XML declaration is written through WriteProcessingInstruction,
                            // which XmlWriter accepts for the name "xml".
                            xmlWriter.WriteProcessingInstruction(xpathReader.Name, xpathReader.Value);
                            break;

                        case XmlNodeType.CDATA:
                            xmlWriter.WriteCData(xpathReader.Value);
                            break;

                        case XmlNodeType.Whitespace:
                        case XmlNodeType.SignificantWhitespace:
                            xmlWriter.WriteWhitespace(xpathReader.Value);
                            break;

                        // Attribute nodes were already copied with their element; the other listed
                        // node types are not copied.
                        case XmlNodeType.Attribute:
                        case XmlNodeType.EntityReference:
                        case XmlNodeType.Entity:
                        case XmlNodeType.EndEntity:
                        default:
                            break;
                    }
                }
            }
            return fileName;
        }

        /// <summary>
        /// Serializes each item with the KMW writer. If mapTagDefined is false, the items are
        /// wrapped in a new ObjectsIdentityMapping element. Does nothing for an empty list.
        /// </summary>
        private static void IncludeMapItems(KBModel model, XmlWriter writer, IList<IdentityMapItem> mapItems, bool mapTagDefined)
        {
            if (mapItems.Count == 0)
                return;

            if (!mapTagDefined)
                writer.WriteStartElement("ObjectsIdentityMapping");
            
            // Wraps the same writer, so items go straight into the current output position.
            XmlKmwWriterWrapper xmlKmwWriter = new XmlKmwWriterWrapper(writer);
            
            SerializationContext context = KnowledgeManagerService.CreateSerializationContext(model, ExportOptions.Default);
            foreach (IdentityMapItem item in mapItems)
            {
                xmlKmwWriter.WriteObject(item, KmwReader.ComposeOptions(item, null), context);
            }
            // Clearing the list stops items from being written a second time, for example at both
            // the ObjectsIdentityMapping end and the ExportFile end.
            mapItems.Clear();
            if (!mapTagDefined)
                writer.WriteEndElement();
        }

        /// <summary>
        /// Rewrites the inner XML of an Object's Properties element. On any exception the error is
        /// logged and the original content is written unchanged, because xmlContent is reassigned
        /// only as the last step of the try block.
        /// </summary>
        private static void TransformObjectPropertiesFromX(string xmlContent, XmlWriter writer, XObjectContext context) 
        {
            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                // Wrapping in one root element lets a list of sibling Property elements load as
                // one XML document.
                xmlDocument.LoadXml(String.Format("<{0}>{1}</{0}>", "Content", xmlContent));

                XmlNode properties = xmlDocument.DocumentElement;
                // The name comes from the Object context rather than from this value, and is
                // renamed only when the object's type uses modules.
                XmlNode objectNameNode = properties.SelectSingleNode(String.Format("Property[Name='{0}']", "Name")); 
                if (objectNameNode != null && !string.IsNullOrEmpty(context.ObjectName))
                {
                    objectNameNode = objectNameNode.SelectSingleNode("Value");
                    string nameNoDot;
                    if (objectNameNode != null && TransformObjectNameFromX(context.ObjectType, context.ObjectName, out nameNoDot))
                        objectNameNode.InnerText = nameNoDot;
                }
                // Kept only if an IsMain property has the value "True", the text Format produces
                // for true; otherwise it is removed.
                XmlNode protocol = properties.SelectSingleNode(String.Format("Property[Name='{0}']", "CALL_PROTOCOL"));
                if (protocol != null)
                {
                    if (properties.SelectSingleNode(String.Format("Property[Name='{0}' and Value='{1}']", "IsMain", true)) == null)
                    {
                        properties.RemoveChild(protocol);
                    }
                }
                // ObjStyle is always removed from the properties.
                XmlNode objStyle = properties.SelectSingleNode("Property[Name='ObjStyle']");
                if (objStyle != null)
                {
                    properties.RemoveChild(objStyle);
                }
                // Takes only the children, so the temporary Content wrapper is not written.
                xmlContent = properties.InnerXml;
            }
#pragma warning disable CA1031 // Do not catch general exception types
            catch (Exception e)
            {
                // Not rethrown, so one bad Properties block does not stop the rest of the
                // conversion.
                ExceptionManager.LogException(e);
            }
#pragma warning restore CA1031 // Do not catch general exception types
            writer.WriteRaw(xmlContent);
        }

        /// <summary>
        /// Returns true and replaces each '.' with '_' only when the type uses modules and the name
        /// has a dot after the first character; otherwise nameNoDot is the name unchanged and false
        /// is returned.
        /// </summary>
        private static bool TransformObjectNameFromX(Guid type, string name, out string nameNoDot)
        {
            if (ObjectModuleHelper.TryUsesModule(type) && name.IndexOf(".") > 0)
            {
                nameNoDot = name.Replace(".", "_"); //v1.4 reserva el "." para nombrar el programs
                return true;
            }
            nameNoDot = name; 
            return false;
        }

        /// <summary>
        /// Reads the children of a Procedure or Events Source element and writes its CDATA
        /// converted for the parser of objType. Whitespace is copied and reading goes on; the first
        /// other node ends the loop.
        /// </summary>
        private static void TransformSourceFromX(XPathReader xpathReader, XmlWriter writer, Guid objType)
        {
            bool eosn = true;
            while (eosn && xpathReader.Read())
            {
                switch (xpathReader.NodeType)
                {
                    case XmlNodeType.CDATA:
                        writer.WriteCData(SourceConverter.ConvertCardalSourceToTilo(
                                xpathReader.Value, ParserInfo.Mapper(objType)));
                        break;

                    case XmlNodeType.Whitespace:
                    case XmlNodeType.SignificantWhitespace:
                        writer.WriteWhitespace(xpathReader.Value);
                        // continue skips the flag reset below, so whitespace before the CDATA does
                        // not end the loop.
                        continue;
                }
                eosn = false;
            }
        }

        /// <summary>
        /// Same loop shape as TransformSourceFromX, but the CDATA holds pattern instance XML, which
        /// is rewritten by TransformPatternDataSource.
        /// </summary>
        private static void TransformPatternSourceFromX(XPathReader xpathReader, XmlWriter writer)
        {
            bool eocd = true;
            while (eocd && xpathReader.Read())
            {
                switch (xpathReader.NodeType)
                {
                    case XmlNodeType.CDATA:
                        writer.WriteCData(TransformPatternDataSource(xpathReader.Value));
                        break;

                    case XmlNodeType.Whitespace:
                    case XmlNodeType.SignificantWhitespace:
                        writer.WriteWhitespace(xpathReader.Value);
                        continue;
                }
                eocd = false;
            }
        }

        /// <summary>
        /// Copies the instance XML into a string, converting only the events attribute with the
        /// Layout parser. Empty elements are closed right away; other elements are closed at their
        /// EndElement.
        /// </summary>
        private static string TransformPatternDataSource(string xmlContent)
        {
            StringBuilder outerXml = new StringBuilder();
            using (StringReader strReader = new StringReader(xmlContent))
            using (XPathReader xpathReader = new XPathReader(strReader, "/instance"))
            using (XmlWriter xmlWriter = XmlWriter.Create(outerXml, new XmlWriterSettings()))
            {
                while (xpathReader.Read())
                {
                    switch (xpathReader.NodeType)
                    {
                        case XmlNodeType.Element: 
                            xmlWriter.WriteStartElement(xpathReader.Prefix, xpathReader.Name, xpathReader.NamespaceURI);

                            while (xpathReader.MoveToNextAttribute())
                            {
                                // Every other attribute is copied unchanged.
                                if (xpathReader.Name == "events" && xpathReader.NodeType == XmlNodeType.Attribute)
                                {
                                    xmlWriter.WriteAttributeString(xpathReader.Name, SourceConverter.ConvertCardalSourceToTilo(
                                                   xpathReader.Value, ParserType.Layout));
                                }
                                else
                                    xmlWriter.WriteAttributeString(xpathReader.Name, xpathReader.Value);
                            } 
                            xpathReader.MoveToElement();
                            // An empty element yields no EndElement node, so it is closed here to
                            // keep the output balanced.
                            if (xpathReader.IsEmptyElement)
                            {
                                xmlWriter.WriteEndElement();
                            }
                            break;

                        case XmlNodeType.Text:
                            xmlWriter.WriteString(xpathReader.Value);
                            break;

                        case XmlNodeType.EndElement:
                            xmlWriter.WriteFullEndElement();
                            break;

                        case XmlNodeType.ProcessingInstruction:
                        case XmlNodeType.XmlDeclaration:
                            xmlWriter.WriteProcessingInstruction(xpathReader.Name, xpathReader.Value);
                            break;

                        case XmlNodeType.CDATA:
                            xmlWriter.WriteCData(xpathReader.Value);
                            break;

                        case XmlNodeType.Whitespace:
                        case XmlNodeType.SignificantWhitespace:
                            xmlWriter.WriteWhitespace(xpathReader.Value);
                            break;

                        case XmlNodeType.Attribute:
                        case XmlNodeType.EntityReference:
                        case XmlNodeType.Entity:
                        case XmlNodeType.EndEntity:
                        default:
                            break;
                    }
                }
            }
            return outerXml.ToString();
        }

        /// <summary>
        /// Records the tag, the name attribute and the parsed type of an open element, for the
        /// checks made on its children.
        /// </summary>
        private class XObjectContext
        {
            public XObjectContext(string tagName, string objName, Guid objType)
            {
                Tag = tagName;
                ObjectName = objName;
                ObjectType = objType;
            }

            public string Tag { get; private set; }
            public string ObjectName { get; private set; }
            public Guid ObjectType { get; private set; }
        }
    }
}
