/*
 * Holds the single shared set of ModelComponent entries, keyed by name without regard to case. The
 * private constructor reads Comparer\Rules\DefaultRules.xml under the packages directory and
 * deserializes each Components/Component element with XmlSerializer. It catches and logs any
 * exception, keeping whatever components were added before the failure. The indexer returns null
 * for unknown names, removes an entry when set to null, and throws when the component's name
 * differs. AddComponents overwrites same-name entries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.XPath;
using System.IO;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Packages;
using Mvp.Xml.Common.XPath;
using Jalnora.Common.Exceptions;
using Jalnora.Common;
using Jalnora.Architecture.Common.Services.Comparer;
using Jalnora.Packages.Comparer.BL.Resources;


namespace Jalnora.Packages.Comparer.BL.Model
{
	public class ModelDefinition : IEnumerable<ModelComponent>
	{
		public static readonly ModelDefinition Instance;

		static ModelDefinition()
		{
			Instance = new ModelDefinition();
		}
		private readonly IDictionary<string, ModelComponent> m_Components;

		private ModelDefinition()
		{
			m_Components = new Dictionary<string, ModelComponent>(StringComparer.InvariantCultureIgnoreCase);
			try
			{
				using (System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(Path.Combine(PackageManager.Manager.PackagesDirectory, @"Comparer\Rules\DefaultRules.xml")))
				{
					// With a null resolver, external resources referenced by the file are not
					// fetched.
					reader.XmlResolver = null;
					AddComponents(DeserializeDefaultRules(new XPathDocument(reader)), true);
				}
			}
			catch (Exception e)
			{
				ExceptionManager.LogException(e);
			}
		}

		private static IEnumerable<ModelComponent> DeserializeDefaultRules(IXPathNavigable document)
		{
			// The iterator is lazy, so each component is deserialized while AddComponents
			// enumerates. A failure midway is caught by the constructor, and components already
			// stored are kept.
			XPathNodeIterator it = XPathCache.Select("Components/Component", document.CreateNavigator());
			while (it.MoveNext())
			{
				System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(ModelComponent));
				yield return ser.Deserialize(it.Current.ReadSubtree()) as ModelComponent;
			}
		}

		public ModelComponent this[string name]
		{
			get
			{
				ModelComponent component;
				if (!m_Components.TryGetValue(name, out component))
					return null;
				return component;
			}
			set
			{
				if (value == null)
				{
					m_Components.Remove(name);
					return;
				}
				// This comparison is ordinal and case-sensitive while the dictionary is not;
				// setting this["foo"] to a component named "Foo" throws.
				if (value.Name == name)
				{
					m_Components[name] = value;
					return;
				}
				throw new GxException(Messages.InvalidComponentName);
			}
		}

		public void AddComponents(IEnumerable<ModelComponent> components)
		{
			AddComponents(components, false);
		}

		private void AddComponents(IEnumerable<ModelComponent> components, bool assertDuplicates)
		{
			foreach (ModelComponent component in components)
			{
				// A later component whose name matches an earlier one, ignoring case, replaces it
				// without error.
				m_Components[component.Name] = component;
			}
		}

		#region IEnumerable<ModelComponent> Members

		public IEnumerator<ModelComponent> GetEnumerator()
		{
			// Enumeration yields the dictionary's values in no guaranteed order.
			return m_Components.Values.GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		#endregion
	}
}
