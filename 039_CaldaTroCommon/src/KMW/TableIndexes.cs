/*
 * Imports table indexes from XML into a TableIndexesPart. Deserialize calls MarkAsUnused, clears
 * the list under ReplaceAll, loads each TableIndex child into its own XmlDocument and hands its
 * Index node to DeserializeIndex. It then removes indexes left unused under DeleteMissing or
 * ReplaceAll. DeserializeIndex builds or resolves the Index from its Source attribute, rebuilds
 * its members and reads its properties. For automatic indexes it renames the matching system
 * index, temporarily setting the static Index.IgnoreDuplicateNamesInSameTable flag.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Udm.Framework;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Common.Collections;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework.Exceptions;
using Jalnora.Architecture.Common.Properties;



namespace CaldaTro.Common.KMW
{
	internal static class TableIndexes
	{
		internal static void Deserialize(TableIndexesPart part, XPathNavigator xPath, ImportOptions options, OutputMessages output)
		{
			// If there is no Indexes child, the part is left untouched and no removal happens.
			if (xPath.MoveToChild("Indexes", ""))
			{
				if (xPath.MoveToFirstChild())
				{
					part.MarkAsUnused();

					if(options.TableIndexes == ImportOptions.TableIndexOptions.ReplaceAll)
						part.Indexes.Clear();

					do
					{
						if (xPath.Name.Equals("TableIndex"))
						{
							XmlDocument doc;
							doc = new XmlDocument();
							// Each TableIndex goes into its own document so the path
							// "TableIndex/Index" resolves from that document's root; the navigator
							// itself stays on the element, so MoveToNext continues from it.
							doc.Load(xPath.ReadSubtree());

							// A TableIndex without an Index child yields null, which
							// DeserializeIndex ignores.
							DeserializeIndex(part, doc.SelectSingleNode("TableIndex/Index"), options, output);
						}
					} while (xPath.MoveToNext());
				}

				// Indexes that were not flagged as used during this pass are dropped, so the part
				// ends up holding only what the XML listed.
				if (options.TableIndexes == ImportOptions.TableIndexOptions.DeleteMissing || 
					options.TableIndexes == ImportOptions.TableIndexOptions.ReplaceAll)
				{
					//Los que no se usaron se eliminan.
					part.RemoveUnusedIndexes();
				}
			}
		}

		private static void DeserializeIndex(TableIndexesPart part, XmlNode xmlNode, ImportOptions options, OutputMessages output)
		{

			if (xmlNode == null)
				return;

			string strSource = ((XmlElement)xmlNode).GetAttribute("Source");
			// Parsing ignores case; a missing Source gives an empty string, which makes Enum.Parse
			// throw.
			IndexSource indexSource = (IndexSource)Enum.Parse(typeof(IndexSource), strSource,true);

			string strName = ((XmlElement)xmlNode).GetAttribute("name");
			string strGuid = ((XmlElement)xmlNode).GetAttribute("guid");
			// An empty guid attribute becomes Guid.Empty, while malformed text makes the Guid
			// constructor throw.
			System.Guid id = string.IsNullOrEmpty(strGuid)? System.Guid.Empty : new System.Guid(strGuid);
			Index index = null;
			Index indexDesIndice;

			// A new Index is always created here, but it is added to the part only under
			// AddMissing or ReplaceAll. It then reuses the guid of any model index with the same
			// name.
			if (indexSource == IndexSource.Automatic)
			{
				//El servidor controlará si tiene cambios o no.
				index = Jalnora.Architecture.Common.Objects.KBObject.Create<Index>(part.Model);
				if (options.TableIndexes == ImportOptions.TableIndexOptions.AddMissing ||
					options.TableIndexes == ImportOptions.TableIndexOptions.ReplaceAll)
				{
					indexDesIndice = Index.Get(part.Model, strName);
					if (indexDesIndice != null)
					{
						index.Guid = indexDesIndice.Guid;
					}

					part.AddIndex(index);
				}
					
			}
			else
			{
				indexDesIndice = (KmwHelper.GetObject(part.Model, options.IdentityType, id, ObjClass.Index, new QualifiedName(strName),output)) as Index;

				//Si no existe lo agregamos.
				if (indexDesIndice == null)
				{
					index = Jalnora.Architecture.Common.Objects.KBObject.Create<Index>(part.Model);
					// The imported guid is kept when present; otherwise a fresh one is generated.
					index.Guid = id != System.Guid.Empty? id : System.Guid.NewGuid();
					part.AddIndex(index);
				}
				else
				{
					// The search stops at the first index with the same key. Setting bUsed keeps
					// that index from being removed by RemoveUnusedIndexes.
					for (int i = 0; i < part.Indexes.Count && index == null; i++)
					{
						if (part.Indexes[i].Index.Key == indexDesIndice.Key)
						{
							index = part.Indexes[i].Index;
							part.Indexes[i].bUsed = true;
						}
					}

					if (index == null)
					{
						//Si el índice no estaba en ESTA tabla y el modelo no es virtual o la tabla no es nueva,
						//entonces error porque los índices deben ser únicos por Modelo.
						if (part.Table.Id != 0 && part.Table.Id != indexDesIndice.Table.Id && !part.Model.IsVirtual)
						{
							output.Add(new OutputError(Messages.FormatImportErrorTableIndexConflictWithOneInTheKB(strName, indexDesIndice.Table.Name, part.Table.Name), MessageLevel.Error));
							return;
						}

						index = indexDesIndice;

						part.AddIndex(index);
					}
					else if (index.Source == IndexSource.Automatic)
					{
						output.Add(new OutputError(Messages.FormatImportErrorTableIndexConflictWithSystemOne(strName), MessageLevel.Error));
						return;
					}

					//El server controlará si tiene cambios o no (vamos a volver todo a estado default).
					index.ResetProperty("description");
					// Members are cleared so the loop below rebuilds them from the XML instead of
					// appending to the old list.
					index.IndexStructure.Members.Clear();

					part.Dirty = true; //Con esto nos aseguramos que se serialice.
				}

				
			}

			index.Name = strName;
			index.Source = indexSource;

			strSource = ((XmlElement)xmlNode).GetAttribute("Type");
			// Type is optional; without it IndexType keeps its current value.
			if (!string.IsNullOrEmpty(strSource))
			{
				index.IndexType = (IndexType)Enum.Parse(typeof(IndexType), strSource, true);
			}

			XmlNodeList members = xmlNode.SelectNodes("Part/Members/Member");
			// Each Member's text is an attribute name and its Order attribute is parsed ignoring
			// case. An unknown attribute reports an error and returns before any properties are
			// read.
			foreach (XmlElement member in members)
			{
				string order = member.GetAttribute("Order");
				string attKey = member.InnerText;
				IndexMember im = new IndexMember(index.IndexStructure);
				im.AttributeKey = CaldaTro.Common.Objects.Attribute.GetKey(part.Model, attKey);
				if (im.AttributeKey == null)
				{
					output.Add(new OutputError(Messages.FormatAttributeInIndexDoesNotExist(attKey, indexSource, strName), MessageLevel.Error));
					return;
				}
				im.Order = (IndexOrder)Enum.Parse(typeof(IndexOrder), order, true);
				index.IndexStructure.Members.Add(im);
				

			}

			//Propiedades específicas de la parte (es para no leer la del índice dos veces).
			Properties.Read(index.IndexStructure, xmlNode.SelectSingleNode("Part"), output);

			if (indexSource == IndexSource.Automatic)
			{
				// If no system index matches, the method returns without the final properties
				// read.
				Index systemIndex = part.GetSystemIndexByInfo(index);
				if (systemIndex == null)
					return;

				//Como esta el guid desde afuera, se pueden renombrar sin problema.
				bool ignore = Index.IgnoreDuplicateNamesInSameTable;
				// The previous flag value is saved so the finally block restores it even when an
				// exception is rethrown.
				Index.IgnoreDuplicateNamesInSameTable = true;
				
				string oldName = systemIndex.Name;
				systemIndex.Name = strName;
				if (options.TableIndexes == ImportOptions.TableIndexOptions.AddMissing ||
					options.TableIndexes == ImportOptions.TableIndexOptions.ReplaceAll)
				{
					//El nombre del indice del sistema tiene la convención GXI$- en vez de IGNTDX, no importa, lo reemplazamos igual
					indexDesIndice = Index.Get(part.Model, strName);
					// The model index's guid is reused only when its member list matches the
					// imported one.
					if (indexDesIndice != null && Jalnora.Common.Collections.ListUtils.SameList(index.IndexStructure.Members, indexDesIndice.IndexStructure.Members))
					{
						index.Guid = indexDesIndice.Guid;
					}

				}


				try
				{
					if (options.TableIndexes != ImportOptions.TableIndexOptions.AddMissing &&
						options.TableIndexes != ImportOptions.TableIndexOptions.ReplaceAll)
					{
						systemIndex.ValidateName();
					}
				}
				catch (UdmException exception)
				{
					// Only a UdmException raised from a method named ValidateName counts as a
					// rename failure. It produces a warning and restores the old name, while any
					// other exception is rethrown.
					if (exception.TargetSite.Name == "ValidateName" )
					{
						//Error cambiarle el nombre
						CommonServices.Output.AddWarningLine(Messages.FormatImportErrorCannotRenameSystemIndex(oldName, strName));
						systemIndex.Name = oldName;
					}
					else
					{
						throw;
					}
				}
				finally
				{
					Index.IgnoreDuplicateNamesInSameTable = ignore;
				}

				// From here on the system index, not the temporary one, receives the properties
				// and name.
				index = systemIndex;
			}



			// The name is set again after the properties read, so the name attribute takes
			// precedence over any value that read assigns.
			Properties.Read(index, xmlNode, output);
			//Nunca cambiamos el nombre
			index.Name = strName;


		}
	}
}
