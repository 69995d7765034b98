/*
 * Finds form controls by name for the parser and checks whether a word may be read as a control.
 * All lookups go through GetControl. It builds one control list per ParserInfo from the current
 * object's form and any controls provider on the code document, then caches it in the context
 * under "FormControls". GetFirstControl and the GetControlId overloads take the first
 * case-insensitive match, giving null or 0 when nothing matches.
 */
using System;
using System.Collections.Generic;

using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Controls;
using Jalnora.Common.Language.Gen;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Common.Language.Datatypes;
using Jalnora.Common.Language.Resources;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.Providers;
using Jalnora.Common.Language.Annotations;
using Jalnora.Architecture.Language;

namespace Jalnora.Common.Language.Parser.Resolvers
{
    internal class GxControlResolver
    {
        private const ExpressionType ControlContextTypes = (ExpressionType)12352;

        public static bool IsValidControl(IParserWord obj, IParserData validationdata, ExpressionType expectedtype)
        {
            // A word qualifies in two cases: the expected type includes Control, or it is 0 or
            // overlaps ControlContextTypes and the word's parent is a PEM node. In both cases a
            // control with the same name, ignoring case, must also exist.
            return (((expectedtype == 0 || (expectedtype & ControlContextTypes) != 0) &&
                (obj as IParserObjectBase).Parent is IParserObjectPEM) || (expectedtype & ExpressionType.Control) != 0) &&
                GetFirstControl(validationdata.Info, obj.Text) != null;
        }

        public static IGxControl GetFirstControl(ParserInfo valdata, string name)
        {
            foreach (IGxControl control in GetControl(valdata, name))
                return control;

            return null;
        }
        
        public static IEnumerable<IGxControl> GetControl(IParserData valdata, string name)
        {
            return GetControl(valdata.Info, name);
        }

        public static IEnumerable<IGxControl> GetControl(ParserInfo info, string name)
        {
            // Because this method is an iterator, building and caching the list happens only once
            // the caller starts enumerating. Later calls that find the "FormControls" entry in the
            // same context reuse that list instead of rebuilding it.
            List<IGxControl> controls = info.GetContextInfo<List<IGxControl>>("FormControls");
            if (controls == null)
            {
                controls = new List<IGxControl>();

                if (info.CurrentObject != null)
                    controls.AddRange(FormHelper.GetControls(info.CurrentObject));

                if (info.CodeDocument != null)
                {
                    IControlsProvider provider = info.CodeDocument.GetInfoProvider<IControlsProvider>();
                    if (provider != null)
                        controls.AddRange(provider.Controls);
                }

                info.SetContextInfo("FormControls", controls);
            }

            foreach (IGxControl control in controls)
            {
                // Several controls can share a name; every match is yielded, in list order.
                if (String.Compare(control.Name, name, StringComparison.InvariantCultureIgnoreCase) == 0)
                    yield return control;
            }
        }

        public static int GetControlId(IParserData valdata, string name)
        {
            return GetControlId(GetControl(valdata, name));
        }

        public static int GetControlId(IEnumerable<IGxControl> controls)
        {
            foreach (IGxControl control in controls)
                return control.AttributeId;

            return 0;
        }

        public static int GetControlId(IGxControl control)
        {
            if (control != null)
                return control.AttributeId;

            return 0;
        }
    }
}
