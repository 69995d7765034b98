/*
 * Builds the default text of a documents property. It finds the descriptor of the property the
 * subclass names and reads that descriptor's FlagRefProp flag to learn which property holds the
 * documents. It then joins each item's ToString with ", ", so documents A and B give "A, B". The
 * method always returns true. Messages.None is the fallback when the bag is not a PropertyManager,
 * the descriptor or flag is missing, the value is not enumerable, or the joined text is empty.
 */
using System.Linq;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Aldanix.Common.CustomTypes;
using Jalnora.Aldanix.Common.Resources;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers
{
	/// <summary>
	/// The text shown for a documents property: the documents of the list its FlagRefProp
	/// property holds, separated by commas, else "(none)".
	/// </summary>
	public abstract class BaseDocumentsDescriptionDefaultResolver : IDefaultResolver
	{
		private readonly string[] m_Dependencies = new string[] { };

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			// The fallback is set first, so every early exit below still yields a value.
			value = new TextProperty(Messages.None);

			PropertyManager pm = properties as PropertyManager;
			if (pm != null)
			{
				PropertyManager.PropertySpecDescriptor descriptor = pm.GetPropertyDescriptor(GetPropertyName());
				string refProp;
				if (descriptor != null && descriptor.HasFlag("FlagRefProp", out refProp))
				{
					System.Collections.IEnumerable documents = pm.GetPropertyValue(refProp) as System.Collections.IEnumerable;
					string text = documents == null ? null : string.Join(", ", documents.Cast<object>().Select(document => document.ToString()));
					if (!string.IsNullOrEmpty(text))
						value = new TextProperty(text);
				}
			}

			return true;
		}

		protected abstract string GetPropertyName();

		public string[] GetDependencies()
		{
			return m_Dependencies;
		}
	}
}
