/*
 * Represents a block guarded by environment directives, made of a directive list, an opening part,
 * content and a closing part. Tokenize and Validate both narrow validationdata.Info.Environment to
 * the environments the directives allow, process the children, then restore the saved value, so
 * the calls inside must stay paired. The outermost block also stores its starting environment in
 * the shared validationdata.Context. Nested blocks read that value to warn about sections that can
 * never run, and the block that stored it removes it on restore.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.TypeInfo;
using Jalnora.Common.Language.Resources;

namespace Jalnora.Common.Language.Parser.Objects
{
    internal class BLDirectiveBlock : BLObjectBase, IParserDirectiveBlock
    {
        /// <summary>
        /// Context key that holds the environment in effect when the outermost directive block
        /// began; it is written only when absent.
        /// </summary>
        private const string FIRSTENVIRONMENTKEY = "FirstEnvironmentKey";

        /// <summary>
        /// Set when this instance wrote FIRSTENVIRONMENTKEY, so that only the block that wrote the
        /// key removes it.
        /// </summary>
        private bool m_ResetFirstEnvironment;
        /// <summary>
        /// Overwritten on each SetCurrentEnvironment call, so a set and its restore must not be
        /// interleaved with another set on the same instance.
        /// </summary>
        private ParserEnvironments m_SavedEnvironment;

        #region Overrided's

        /// <summary>
        /// Joins the four parts in order and skips null ones; this method adds no separators.
        /// </summary>
        public override string SerializeToText(IParserData validationdata)
        {
            StringBuilder bldeclarationtext = new StringBuilder();
            if (Directives != null)
                bldeclarationtext.Append(Directives.SerializeToText(validationdata));
            if (OpenBlock != null)
                bldeclarationtext.Append(OpenBlock.SerializeToText(validationdata));
            if (Content != null)
                bldeclarationtext.Append(Content.SerializeToText(validationdata));
            if (CloseBlock != null)
                bldeclarationtext.Append(CloseBlock.SerializeToText(validationdata));
            return bldeclarationtext.ToString();
        }

        public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
        {
            // Ends true only if a BLDirective exists and none of them shares a flag with the
            // current environment, because the loop stops at the first overlap. Example: current
            // Build with directives Source and Table gives true, while adding Build to either
            // directive gives false.
            bool skip = false;
            if (Directives != null)
            {
                foreach (IParserObjectBase item in Directives)
                {
                    if (item is BLDirective)
                    {
                        ParserEnvironments env = ((BLDirective)item).Environment;
                        skip = (env & validationdata.Info.Environment) == ParserEnvironments.None;
                        if (skip == false)
                            break;
                    }
                }
            }

            if (skip == false)
            {
                if (Directives != null)
                    Directives.Tokenize(tokenhandler, validationdata);
                SetCurrentEnvironment(validationdata);
                // Publishes the narrowed environment to the tokenizer for the children; the
                // restore below publishes the outer value again.
                tokenhandler.SetContextProperty("SubroutineContextEnvironment", validationdata.Info.Environment);

                if (OpenBlock != null)
                    OpenBlock.Tokenize(tokenhandler, validationdata);
                if (Content != null)
                    Content.Tokenize(tokenhandler, validationdata);
                if (CloseBlock != null)
                    CloseBlock.Tokenize(tokenhandler, validationdata);

                // Restores the environment after the children, so that siblings after this block
                // see the outer environment.
                RestoreCurrentEnvironment(validationdata);
                tokenhandler.SetContextProperty("SubroutineContextEnvironment", validationdata.Info.Environment);
            }
        }

        public override bool Validate(IParserData validationdata)
        {
            return Validate(validationdata, ExpressionType.None);
        }

        public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
        {
            // Directives are validated before the environment is narrowed, so they are checked
            // against the outer environment.
            bool valid = Directives == null || Directives.Validate(validationdata);
            SetCurrentEnvironment(validationdata);

            // An empty intersection means the content can't be active here. Each directive that
            // would match the outermost environment gets a warning. Example: the outermost
            // environment is Build|Source and an enclosing block narrowed it to Build; an inner
            // Source directive now gives None and is reported.
            if (validationdata.Info.Environment == ParserEnvironments.None && Directives != null)
            {
                ParserEnvironments env = ParserEnvironments.All;
                if (validationdata.Context.ContainsKey(FIRSTENVIRONMENTKEY))
                    env = (ParserEnvironments)validationdata.Context[FIRSTENVIRONMENTKEY];

                BLDirective directive;
                foreach (IParserObjectBase dir in Directives)
                {
                    directive = dir as BLDirective;
                    if (directive != null && (env & directive.Environment) != ParserEnvironments.None)
                    {
                        validationdata.WriteWarning(directive.Row, directive.CharPosition, Messages.FormatSRC0296_UnreacheableCodeInSection(directive.Text));
                    }
                }
            }

            if (Content != null)
            {
                // Saved so the IgnoreVariables flag set below affects only this content.
                ParserDataFlags flags = validationdata.Flags;
                // The && operator binds tighter than ||. Variables are ignored when the
                // environment is None, or when it lacks both Build and Prompt but includes Source
                // or Table. Example: Source alone sets the flag, but Source|Build does not.
                if (validationdata.Info.Environment == ParserEnvironments.None ||
                    !((validationdata.Info.Environment & ParserEnvironments.Build) == ParserEnvironments.Build || (validationdata.Info.Environment & ParserEnvironments.Prompt) == ParserEnvironments.Prompt) &&
                    ((validationdata.Info.Environment & ParserEnvironments.Source) == ParserEnvironments.Source || (validationdata.Info.Environment & ParserEnvironments.Table) == ParserEnvironments.Table))
                    validationdata.Flags |= ParserDataFlags.IgnoreVariables;
                // Content.Validate comes first so that it still runs when the directives failed.
                valid = Content.Validate(validationdata) && valid;
                validationdata.Flags = flags;
            }

            RestoreCurrentEnvironment(validationdata);

            return valid;
        }

        /// <summary>
        /// A directive block never matches any type.
        /// </summary>
        public override bool ValidateType(IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
        {
            return false;
        }

        /// <summary>
        /// Takes the union of all BLDirective environments and intersects it with the saved one.
        /// Example: saved Build|Source with directives Source and Table gives Source. With no
        /// Directives the environment stays as it is, but it is still saved.
        /// </summary>
        private void SetCurrentEnvironment(IParserData validationdata)
        {
            m_SavedEnvironment = validationdata.Info.Environment;
            if (Directives != null)
            {
                ParserEnvironments env = ParserEnvironments.None;
                foreach (IParserObjectBase item in Directives)
                {
                    if (item is BLDirective)
                        env |= ((BLDirective)item).Environment;
                }
                if (!validationdata.Context.ContainsKey(FIRSTENVIRONMENTKEY))
                {
                    validationdata.Context[FIRSTENVIRONMENTKEY] = validationdata.Info.Environment;
                    m_ResetFirstEnvironment = true;
                }
                SetEnvironment(validationdata, m_SavedEnvironment & env);
            }
        }

        /// <summary>
        /// Puts back the saved environment, and removes the context key only if this instance
        /// created it.
        /// </summary>
        private void RestoreCurrentEnvironment(IParserData validationdata)
        {
            SetEnvironment(validationdata, m_SavedEnvironment);
            if (m_ResetFirstEnvironment && validationdata.Context.ContainsKey(FIRSTENVIRONMENTKEY))
            {
                validationdata.Context.Remove(FIRSTENVIRONMENTKEY);
            }
        }

        private void SetEnvironment(IParserData validationdata, ParserEnvironments env)
        {
            validationdata.Info.Environment = env;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves all four parts null.
        /// </summary>
        public BLDirectiveBlock()
        {
        }

        /// <summary>
        /// Builds each part through the factory from the parsed block and makes this block the
        /// parent of each part that is not null.
        /// </summary>
        public BLDirectiveBlock(DirectiveBlock directiveblock)
            : base(directiveblock)
        {
            Directives = FactoryManager.Factory.CreateObject(directiveblock.Directives);
            if (Directives != null)
                Directives.Parent = this;


            OpenBlock = FactoryManager.Factory.CreateObject(directiveblock.OpenBlock);
            if (OpenBlock != null)
                OpenBlock.Parent = this;

            Content = FactoryManager.Factory.CreateObject(directiveblock.Content);
            if (Content != null)
                Content.Parent = this;

            CloseBlock = FactoryManager.Factory.CreateObject(directiveblock.CloseBlock);
            if (CloseBlock != null)
                CloseBlock.Parent = this;
        }

        /// <summary>
        /// Clones each part. Directives and Content are cast with as, so a clone of another type
        /// leaves that part null.
        /// </summary>
        internal BLDirectiveBlock(IParserDirectiveBlock directiveblock)
            : base(directiveblock)
        {
            Directives = FactoryManager.Factory.Clone(directiveblock.Directives) as IParserObjectBaseCollection;
            if (Directives != null)
                Directives.Parent = this;

            OpenBlock = FactoryManager.Factory.Clone(directiveblock.OpenBlock);
            if (OpenBlock != null)
                OpenBlock.Parent = this;

            Content = FactoryManager.Factory.Clone(directiveblock.Content) as IParserObjectBaseCollection;
            if (Content != null)
                Content.Parent = this;

            CloseBlock = FactoryManager.Factory.Clone(directiveblock.CloseBlock);
            if (CloseBlock != null)
                CloseBlock.Parent = this;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Only the BLDirective items here shape the environment, but every item is still
        /// serialized, tokenized and validated.
        /// </summary>
        public IParserObjectBaseCollection Directives
        {
            get { return m_Directives; }
            set { m_Directives = value; }
        }
        IParserObjectBaseCollection m_Directives;
        public IParserObjectBase OpenBlock
        {
            get { return m_OpenBlock; }
            set { m_OpenBlock = value; }
        }
        IParserObjectBase m_OpenBlock;
        public IParserObjectBaseCollection Content
        {
            get { return m_Content; }
            set { m_Content = value; }
        }
        IParserObjectBaseCollection m_Content;
        public IParserObjectBase CloseBlock
        {
            get { return m_CloseBlock; }
            set { m_CloseBlock = value; }
        }
        IParserObjectBase m_CloseBlock;

        #endregion
    }
}
