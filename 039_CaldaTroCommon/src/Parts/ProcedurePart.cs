/*
 * Holds the procedure source of a knowledge-base object and checks that source with a parser
 * engine. It also extracts the entity references in the source, lists the public methods it
 * declares and gives the variable names it uses. The inherited Engine is created on demand and
 * reused by GetPartReferences, while ValidateData replaces it with a fresh engine whenever there
 * is source. The public-method list is cached on first request. Both the engine and that cache are
 * cleared when the part is marked modified or its object is saved, so later calls reparse the
 * current text.
 */
using System;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Collections;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parser;
using CaldaTro.Common.Services;
using static Jalnora.Udm.Framework.Entity;
using Jalnora.Udm.Framework.References;
using System.Collections.Generic;
using CaldaTro.Common.Parts;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Parts
{
    [Guid("528D1C06-A9C2-420d-BD35-21DCA83F12FF")]
    [KBObjectPartDescriptor("Procedure", "CaldaTro.Common.Resources.Images, ProcedurePart", Description="Source")]
    public class ProcedurePart : SourcePart, IIndexable, IParseablePart, IPublicMethodsInfo, IHasVariableReferences
    {
        /// <summary>
        /// Signatures parsed from Source; null means not built yet or invalidated, and
        /// GetPublicMethods rebuilds it.
        /// </summary>
        BaseCollection<Signature> m_PublicMethods;

        public ProcedurePart(KBObject kbObject) : this(typeof(ProcedurePart).GUID, kbObject) { }

        protected ProcedurePart(Guid partGuid, KBObject kbObject) : base(partGuid, kbObject) { }

        /// <summary>
        /// Writing "call &amp;&amp; isValid" puts the call first, so subroutine validation still
        /// runs and reports to output even after the whole-source check has failed.
        /// </summary>
        public bool ExecParseValidation(IParserEngine engine, ParserInfo settings, OutputMessages output)
        {
            bool isValid = true;
            isValid = SourceHelper.Validate(engine, Source, settings, output) && isValid;
            isValid = SourceHelper.ValidateSubroutines(this, engine, settings, output) && isValid;
            return isValid;
        }

        public override bool ValidateData(OutputMessages output)
        {
            bool isValid = base.ValidateData(output);
            if (!string.IsNullOrEmpty(Source))
            {
                Engine = CalroRaServices.Language.CreateEngine();
                // Here the short-circuit goes the other way: if base validation already failed,
                // parsing is skipped.
                isValid = isValid && ExecParseValidation(Engine, new ParserInfo(this), output);
            }
            return isValid;
        }

        protected override void InternalSetModeModified(Modification modification, object data)
        {
            base.InternalSetModeModified(modification, data);
            // The source may have changed, so the next GetPartReferences or GetPublicMethods must
            // not reuse a stale engine or method list.
            Engine = null;
            m_PublicMethods = null;
        }

        protected internal override void AfterSaveKBObject()
        {
            base.AfterSaveKBObject();
            Engine = null;
            m_PublicMethods = null;
        }

        public override IEnumerable<Jalnora.Udm.Framework.References.EntityReference> GetPartReferences()
        {
            // Null or empty source gives an empty list without creating an engine.
            if (string.IsNullOrEmpty(Source)){
                return new List<Jalnora.Udm.Framework.References.EntityReference>();
            }

            if (Engine == null)
            {
                Engine = CalroRaServices.Language.CreateEngine();
            }

            return SourceHelper.GetReferences(Engine, this);
        }

        #region IIndexable Members

        public Jalnora.Architecture.Common.Services.IndexableContent Content
        {
            get { return new IndexableContent(Source, ContentType.SourceCode); }
        }

        public IContentAnalyzer Analyzer
        {
            // No analyzer is supplied for this content.
            get { return null; }
        }

        #endregion

        #region IPublicMethodsInfo Members

        public IEnumerable<Signature> GetPublicMethods()
        {
            if (m_PublicMethods == null)
            {
                m_PublicMethods = new BaseCollection<Signature>();
                SourceHelper.GetPublicMethods(this, Source, m_PublicMethods);
            }
            return m_PublicMethods.AsReadOnly();
        }

        /// <summary>
        /// Iterated lazily over the cached methods; a key shared by several methods is yielded once
        /// per method.
        /// </summary>
        public IEnumerable<EntityKey> GetPublicMethodDependencies()
        {
            foreach (Signature method in this.GetPublicMethods())
            {
                foreach (EntityKey key in method.GetDependencies())
                {
                    yield return key;
                }
            }
        }

        #endregion

        #region IHasVariableReferences Members

        public IEnumerable<VariableReference> GetReferencedVariables()
        {
            foreach (string varName in SourceHelper.GetVariablesNames(this))
            {
                // Names come with a leading '&'; for example "&Count" becomes "Count".
                yield return new VariableReference(varName.TrimStart('&'));
            }
        }
        #endregion
    }
}
