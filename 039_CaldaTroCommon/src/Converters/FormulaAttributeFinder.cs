/*
 * Resolves a formula name to an attribute by searching the supplied scope first, ignoring case,
 * and then falling back to a model-wide lookup. It returns null when neither a scope match nor a
 * model is available.
 */
using System;
using Jalnora.Architecture.Language.ComponentModel;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Collections;
using CaldaTro.Common.Objects;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace CaldaTro.Common.Converters
{
	class FormulaAttributeFinder : AttributeFinder
	{
		KBModel m_Model;
		AttributeCollection m_Scope;

		public FormulaAttributeFinder(KBModel model, AttributeCollection scope)
			: base(null)
		{
			m_Model = model;
			m_Scope = scope;
		}

		internal KBModel Model
		{
			get { return m_Model; }
		}

		public AttributeCollection Scope
		{
			get { return m_Scope; }
		}

		public override KBObject GetByName(string name)
		{
			if (Scope != null)
			{
				foreach (Attribute att in Scope)
					if (string.Compare(name, att.Name, true) == 0)
						return att;
			}

			// This is reached only when the scope is null or has no matching name.
			if (Model != null)
				return Attribute.Get(Model, name);

			return null;
		}
	}
}
