/*
 * Wraps a variables XML string as a property value. Equality and hashing go by the XML text. It
 * reports the entity references found in those variables by deserializing the XML into a temporary
 * VariablesPart for the context's object.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Helpers;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Common.Drawing;
using Jalnora.Common.Resources;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Xml;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Descriptors;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.UI.Framework.Validation;
using Jalnora.Udm.Framework;

using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Entities;
using Jalnora.Udm.Framework.References;
using Jalnora.Udm.Framework.Dependencies;

namespace CaldaTro.Common.CustomTypes
{
    public class VariablesType : IHasEntityReferences
    {
        public VariablesType(string xml)
        {
            Xml = xml;
        }
        public string Xml { get; set; }
        public override string ToString()
        {
            return Xml;
        }
        /// <summary>
        /// Two instances are equal when their XML strings match character for character; any
        /// non-VariablesType argument gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            VariablesType src = obj as VariablesType;
            return src != null && string.Equals(Xml, src.Xml, StringComparison.InvariantCulture);
        }

        public override int GetHashCode()
        {
            return Xml.GetHashCode();
        }

        /// <summary>
        /// Iterator method, so it runs again on each enumeration, deserializing Xml into a new
        /// VariablesPart each time. A context with no resolvable object yields no references.
        /// </summary>
        public IEnumerable<EntityReferenceTo> GetReferences(ITypeDescriptorContext context)
        {
            KBObject obj = PropertyContextHelper.GetObject(context);
            if (obj != null)
            {
                VariablesPart variablesPart = new VariablesPart(obj);
                VariableTransformation.Deserialize(Xml, variablesPart);
                foreach (EntityReference r in variablesPart.GetPartReferences())
                {
                    yield return new EntityReferenceTo(r);
                }
            }
        }
    }
}
