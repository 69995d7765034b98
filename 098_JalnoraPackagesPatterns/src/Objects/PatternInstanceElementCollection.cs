/*
 * A plain list of pattern instance elements for moving groups of elements to and from XML and for
 * questions about the group as a whole. FromXml builds all new children first and replaces the
 * list contents only when every XML element has a candidate parent that accepts its name, so a
 * failed load leaves the list unchanged. The tree queries climb Parent and Depth to find the
 * deepest shared ancestor, or check that all members share a name and specification, or a parent.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.IO;
using System.Diagnostics;
using System.Text;

using Jalnora.Common.Collections;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns.Specification;

namespace Jalnora.Packages.Patterns.Objects
{
	public class PatternInstanceElementCollection : BaseCollection<PatternInstanceElement>
	{
		public PatternInstanceElementCollection() { }
		public PatternInstanceElementCollection(IEnumerable<PatternInstanceElement> collection)
			: base(collection) { }

		/// <summary>
		/// Each node from the iterator must be a PatternInstanceXPathNavigator, because the typed
		/// foreach casts it.
		/// </summary>
		internal PatternInstanceElementCollection(XPathNodeIterator nodeIterator)
		{
			foreach (PatternInstanceXPathNavigator nav in nodeIterator)
			{
				Add(nav.CurrentElement);
			}
		}

		internal void ToXml(XmlElement collectionElement, SerializationFormat format)
		{
			foreach (PatternInstanceElement element in this)
			{
				XmlElement childElement = collectionElement.OwnerDocument.CreateElement(element.Name);
				collectionElement.AppendChild(childElement);
				element.ToXml(childElement, format);
			}
		}

		/// <summary>
		/// Writes each element through one UTF-8 StreamWriter into a temporary file, then reads the
		/// bytes back as a string; finally deletes the file even when writing fails.
		/// </summary>
		internal string ToXmlString(SerializationFormat format)
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.OmitXmlDeclaration = true;
			// With CloseOutput false, a writer built from these settings leaves the underlying
			// stream open when it closes, so later elements can still append to the same file.
			settings.CloseOutput = false;
			// GetTempFileName creates the empty file, which is why FileMode.Open succeeds.
			string filename = Path.GetTempFileName();
			try
			{
				using (Stream fileStream = File.Open(filename, FileMode.Open, FileAccess.Write))
				{
					using (StreamWriter w = new StreamWriter(fileStream, Encoding.UTF8))
					{
						foreach (PatternInstanceElement element in this)
							element.ToXmlStream(w, format, settings);
					}
				}
				return Jalnora.Common.Helpers.Convert.ToString(Encoding.UTF8, File.ReadAllBytes(filename));
			}
			finally
			{
				File.Delete(filename);
			}
		}

		public delegate IEnumerable<PatternInstanceElement> CreateParentElementDelegate(object data);

		/// <summary>
		/// DummyCreateParent makes every XML child a child of the same candidateParent.
		/// </summary>
		internal bool FromXml(XmlElement collectionElement, PatternInstanceElement candidateParent, SerializationFormat format)
		{
			return this.FromXml(collectionElement, new CreateParentElementDelegate(DummyCreateParent), candidateParent, format);
		}

		/// <summary>
		/// An endless iterator that yields the same parent every time, so MoveNext in FromXml never
		/// runs out.
		/// </summary>
		private static IEnumerable<PatternInstanceElement> DummyCreateParent(object data)
		{
			PatternInstanceElement parent = (PatternInstanceElement)data;
			while (true)
				yield return parent;
		}

		/// <summary>
		/// Pairs the XML children with candidate parents in order; returns false as soon as the
		/// parents run out or a parent's spec does not declare the child's name.
		/// </summary>
		internal bool FromXml(XmlElement collectionElement, CreateParentElementDelegate createParent, object data, SerializationFormat format)
		{
			using (IEnumerator<PatternInstanceElement> candidateParents = createParent(data).GetEnumerator())
			{
				List<PatternInstanceElement> children = new List<PatternInstanceElement>();

				foreach (XmlElement childElement in collectionElement.SelectNodes("*"))
				{
					if (!candidateParents.MoveNext())
						return false;

					PatternInstanceElement parent = candidateParents.Current;
					if (parent.Specification.HasChildElement(childElement.Name))
					{
						SpecificationType childType = parent.Specification.FindChildElement(childElement.Name).SpecificationType;
						PatternInstanceElement child = new PatternInstanceElement(parent.InstancePart, childElement.Name, childType, parent);
						child.FromXml(childElement, format);

						children.Add(child);
					}
					else
						return false;
				}

				// Only when all goes well, we clear the original list and add the cloned elements.
				base.Clear();
				foreach (PatternInstanceElement child in children)
					Add(child);
			}

			return true;
		}

		/// <summary>
		/// Folds GetCommonRootOf over all members: an empty list gives null and a single member
		/// gives itself. Example: A/B/C and A/B/D give A/B.
		/// </summary>
		public PatternInstanceElement GetCommonRootNode()
		{
			if (Count > 0)
			{
				PatternInstanceElement root = this[0];
				foreach (PatternInstanceElement node in this)
					root = GetCommonRootOf(root, node);
				return root;
			}
			return null;
		}

		/// <summary>
		/// Lifts the deeper node until both depths match, then lifts both in step until they are
		/// the same object.
		/// </summary>
		private static PatternInstanceElement GetCommonRootOf(PatternInstanceElement ec1, PatternInstanceElement ec2)
		{
			while (ec1.Depth > ec2.Depth)
				ec1 = ec1.Parent;

			while (ec2.Depth > ec1.Depth)
				ec2 = ec2.Parent;

			while (ec1 != ec2)
			{
				Trace.Assert(ec1 != null && ec2 != null, "Nodes have no common root.");
				ec1 = ec1.Parent;
				ec2 = ec2.Parent;
			}

			return ec1;
		}

		/// <summary>
		/// True for an empty list, or when every element has the first element's Name and
		/// Specification.Name.
		/// </summary>
		public bool AreSameType()
		{
			string lastName = "";
			string lastSpecName = "";
			foreach (PatternInstanceElement ec in this)
			{
				if (lastName == "" && lastSpecName == "")
				{
					lastName = ec.Name;
					lastSpecName = ec.Specification.Name;
				}
				else if (lastName != ec.Name || lastSpecName != ec.Specification.Name)
					return false;
			}
			return true;
		}

		/// <summary>
		/// True for an empty list, or when all elements share the first element's Parent.
		/// </summary>
		public bool AreSiblings()
		{
			PatternInstanceElement lastParent = null;
			foreach (PatternInstanceElement ec in this)
			{
				if (lastParent == null)
					lastParent = ec.Parent;
				else if (lastParent != ec.Parent)
					return false;
			}
			return true;
		}
	}
}
