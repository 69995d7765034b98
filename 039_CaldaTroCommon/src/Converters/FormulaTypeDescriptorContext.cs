/*
 * Provides a type descriptor context for formula editing. The constructor packs the formula's
 * parent object and attribute scope into a FormulaConverterContext and passes it to the base
 * context, while EditingFormula is a flag that callers set and read.
 */
using Jalnora.Common.Properties;
using System.ComponentModel;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Collections;
using AttributeCollection = CaldaTro.Common.Collections.AttributeCollection;

namespace CaldaTro.Common.Converters
{
	/// <summary>
	/// Keeps the parent and scope together as one value. Its setters are internal, so only this
	/// assembly can replace them after construction.
	/// </summary>
	internal class FormulaConverterContext
	{
		ITypedObject m_Parent;
		AttributeCollection m_AttributeScope;

		public FormulaConverterContext(ITypedObject parent, AttributeCollection scope)
		{
			this.Parent = parent;
			this.Scope = scope;
		}

		public ITypedObject Parent
		{
			get { return m_Parent; }
			internal set { m_Parent = value; }
		}

		public AttributeCollection Scope
		{
			get { return m_AttributeScope; }
			internal set { m_AttributeScope = value; }
		}
	}

	public class FormulaTypeDescriptorContext : TypeDescriptorContext
	{
		/// <summary>
		/// This flag starts false and changes only through the EditingFormula setter.
		/// </summary>
		bool m_Editing = false;

		public FormulaTypeDescriptorContext(ITypedObject formulaParent, AttributeCollection scope)
			: base(null, new FormulaConverterContext(formulaParent, scope))
		{
		}

		public bool EditingFormula
		{
			get { return m_Editing; }
			set { m_Editing = value; }
		}
	}
}
