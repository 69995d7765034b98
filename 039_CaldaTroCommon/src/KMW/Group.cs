/*
 * Rebuilds a group structure's member list from XML. It clears the current members and walks the
 * sibling elements under the navigator's first child. For each Subtype element it loads the
 * subtree into its own XmlDocument and resolves a subtype attribute and a supertype attribute in
 * the structure's model, trying the guid attribute first and the name second. A member is added
 * only when both attributes resolve; any other entry is dropped without a message.
 */
using System;
using System.Xml;
using System.Xml.XPath;

using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Common.Diagnostics;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace CaldaTro.Common.KMW
{
	/// <summary>
	/// Deserialização dos grupos cartesiano e hierárquico.
	/// </summary>
	internal class Group
	{
		/// <summary>
		/// Lê a estrutura de um determinado grupo a partir de um navigator XML.
		/// </summary>
		/// <param name="structure">Grupo a ser importado.</param>
		/// <param name="resolver">Resolvedor de referências.</param>
		/// <param name="xPath">Navigator XML.</param>
		public static void ReadStructure(GroupStructurePart structure, IReferenceResolver resolver, XPathNavigator xPath)
		{
			// Members are rebuilt from scratch, so XML without any Subtype element leaves the
			// group empty.
			structure.Members.Clear();
			if (xPath.MoveToFirstChild())
			{
				do
				{
					if (xPath.Name == "Subtype")
					{
						GroupMember member = new GroupMember(structure);

						XmlDocument subtreeDoc = new XmlDocument();
						// Loading the subtree into a separate document allows attribute and
						// child-element lookups that the navigator does not offer directly.
						subtreeDoc.Load(xPath.ReadSubtree());

						if (subtreeDoc.DocumentElement != null)
						{
							XmlAttribute subtypeGuidAttribute = subtreeDoc.DocumentElement.Attributes["guid"];
							if (subtypeGuidAttribute != null)
							{
								// The guid lookup comes first; new Guid throws FormatException
								// when the attribute value is not a valid guid.
								member.Subtype = Attribute.Get(structure.Model, new Guid(subtypeGuidAttribute.Value));
							}
							if (member.Subtype == null)
							{
								// Falls back to the text of the Name child when there is no guid
								// attribute or the guid matches no attribute in the model.
								member.Subtype = Attribute.Get(structure.Model, subtreeDoc.SelectSingleNode("Subtype/Name").InnerText);
							}

							if (member.Subtype != null)
							{
								XmlElement supertypeElement = subtreeDoc.DocumentElement["Supertype"];
								if (supertypeElement != null)
								{
									// The supertype is resolved the same way, guid attribute first
									// and then the element's inner text as a name.
									subtypeGuidAttribute = supertypeElement.Attributes["guid"];
									Attribute supertype = null;
									if (subtypeGuidAttribute != null)
									{
										supertype = Attribute.Get(structure.Model, new Guid(subtypeGuidAttribute.Value));
									}
									if (supertype == null)
									{
										supertype = Attribute.Get(structure.Model, supertypeElement.InnerText);
									}


									if (supertype != null)
									{
										member.Supertype = supertype;
										// The member is added only after both ends have resolved.
										structure.Members.Add(member);
									}
								}
							}
						}
					}
				}
				while (xPath.MoveToNext());
			}
		}

	}
}
