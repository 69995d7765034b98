/*
 * Answers object, structure, variable and control queries for a single knowledge-base object,
 * which is fixed at construction and never null. Attributes come from the structure part.
 * Variables come from the variables part or, for a data selector, from its structure's variables.
 * Controls come from FormHelper. A missing part gives an empty sequence or a null variable rather
 * than an error.
 */
using System.Collections.Generic;

using Jalnora.Architecture.Language;
using Jalnora.Architecture.Common.Collections;

using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;

using CaldaTro.Common.Controls;
using Attribute=CaldaTro.Common.Objects.Attribute;
using System;

namespace CaldaTro.Common.Parts.Providers
{
	/// <summary>
	/// Implementación de los providers para tener
	/// acceso a la información de un objeto sobre su
	/// estructura, variables y controles.
	/// </summary>
	public class ObjectInfoProvider : ICurrentObjectProvider,
		IStructureAttributesProvider, IVariablesProvider, IControlsProvider, ICodeDocumentInfoProvider
	{
		private readonly KBObject m_Object;

		public ObjectInfoProvider(KBObject kbObject)
		{
			if (kbObject == null)
				throw new ArgumentNullException("kbObject");
			m_Object = kbObject;
		}

		#region ICurrentObjectProvider Members

		public KBModel Model
		{
			get { return m_Object.Model; }
		}

		public KBObject Object
		{
			get { return m_Object; }
		}

        #endregion

        #region IStructureAttributesProvider Members

        public bool HasAttributes
        {
            // True whenever a structure part exists, even if it holds no attributes.
            get { return m_Object.Parts.Get <StructurePart>() != null; }
        }

        public IEnumerable<Attribute> Attributes
        {
            // The structure part is looked up again on each enumeration, and structure entries
            // without a resolved attribute are skipped.
            get
            {
                StructurePart sp = m_Object.Parts.Get<StructurePart>();
                if (sp != null)
                {
                    foreach (TransactionAttribute ta in sp.GetAttributes())
                    {
                        if (ta.Attribute != null)
                            yield return ta.Attribute;
                    }
                }
            }
        }

        #endregion

        #region IVariablesProvider Members

        public IEnumerable<Variable> Variables
        {
            // Also evaluated on each enumeration, so an object without a variables part yields
            // nothing.
            get
            {
                VariablesPart vp = GetVariablesPart();
                if (vp!=null)
                {
                    foreach (Variable var in vp.Variables)
                    {
                        yield return var;
                    }
                }
            }
        }

        public Variable GetVariable(string name)
        {
            // Returns null when the object has no variables part, as does the overload by id.
            VariablesPart vp = GetVariablesPart();
            if (vp != null)
                return vp.GetVariable(name);
            return null;
        }

        public Variable GetVariable(int id)
        {
            VariablesPart vp = GetVariablesPart();
            if (vp != null)
                return vp.GetVariable(id);
            return null;
        }

        /// <summary>
        /// For a data selector the variables come from its structure; every other object uses its
        /// own VariablesPart, which may be null.
        /// </summary>
        private VariablesPart GetVariablesPart()
        {
            if (m_Object is DataSelector)
                return (m_Object as DataSelector).DataSelectorStructure.Variables;

            return m_Object.Parts.Get<VariablesPart>();
        }

        #endregion

        #region IControlsProvider Members

        public IEnumerable<IGxControl> Controls
        {
            get
            {
                return FormHelper.GetControls(m_Object);
            }
        }

        #endregion
    }



}
