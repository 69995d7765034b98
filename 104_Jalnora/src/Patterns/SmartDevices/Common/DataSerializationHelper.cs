/*
 * Builds the XML "variables" element that describes the variables a piece of generated output
 * uses. For each used name not already emitted, the variable is looked up in the variables part,
 * and its type data is copied into a ColumnDefinition. WriteTypedObject then writes that data as
 * attributes on a "variable" child. Structured types are written with a converted type name; all
 * other types get length, decimals and the domain or attribute they are based on. The optional
 * definedVariables set is shared across calls, so a name written in one call is skipped in later
 * ones.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common;
using Jalnora.Patterns.SmartDevices.Common.Resources;
using Jalnora.Common.Localization;
using Jalnora.Architecture.Common.Descriptors;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common;
using Jalnora.Common.Helpers;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Resources;
using System.ComponentModel;
using CaldaTro.Common.Parts;
using Jalnora.Patterns.SmartDevices.Common;
using CaldaTro.Common.Helpers;
using Jalnora.Udm.Framework.References;


namespace Jalnora.Patterns.SmartDevices.Common
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
    public class DataSerializationHelper
    {
        public const string VARIABLES_XMLNAME = "variables";
        public const string A_VARIABLE_XMLNAME = "variable";

        #region Falias-related code
        /// <summary>
        /// Always writes Name and the lowercased Type, then one of two attribute sets. A structured
        /// type gets TypeName, or nothing more if TypeDefinition is null. Any other type gets
        /// Length/Decimals and Domain. Example: NUMERIC with length 10 and 2 decimals gives
        /// Length="10" Decimals="2"; a CHARACTER column gets Length only; a BOOLEAN gets neither.
        /// </summary>
        static protected void WriteTypedObject(KBModel model, XmlElement attvar, ColumnDefinition column)
        {
            attvar.SetAttribute("Name", column.Name);
            attvar.SetAttribute("Type", column.Type.ToString().ToLower());
            if (StructureHelper.IsStructuredType(column.Type))
            {
                if (column.TypeDefinition == null)
                    return;

                // The model travels to the converter inside the descriptor context, with no
                // instance object.
                ITypeDescriptorContext ctx = new TypeDescriptorContext(null, model);
                CaldaTro.Common.CustomTypes.ElderenTypeConverter converter = new CaldaTro.Common.CustomTypes.ElderenTypeConverter();
                string typeName = converter.ConvertToInvariantString(ctx, column.TypeDefinition);
                attvar.SetAttribute("TypeName", typeName.ToLower());
            }
            else
            {
                if (column.Type != eDBType.BOOLEAN)
                {
                    attvar.SetAttribute("Length", column.Length.ToString());
                    if (!eDBTypeConstants.IsString(column.Type))
                    {
                        attvar.SetAttribute("Decimals", column.Decimals.ToString());
                    }
                }

                if (column.TypeBasedOn != null)
                {
                    if (column.TypeBasedOn.Type == ObjClass.Domain)
                    {
                        attvar.SetAttribute("Domain", column.TypeBasedOn.Name.ToLower());
                    }
                    else if (column.TypeBasedOn.Type == ObjClass.Attribute)
                    {
                        // Attribute-based entries share the Domain attribute with domain-based
                        // ones; the enum name and a dash are prefixed to the lowercased name to
                        // tell them apart.
                        attvar.SetAttribute("Domain", ObjClass.Attribute.ToString() + "-" + column.TypeBasedOn.Name.ToLower());
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// isCollection is written as the bool's string form ("True"/"False"); the other two are
        /// raw property strings.
        /// </summary>
        static protected void AddExtraVariableProperties(XmlElement varXml, Variable var)
        {
            varXml.SetAttribute("isCollection", var.IsCollection.ToString());
            varXml.SetAttribute("isPassword", var.GetPropertyValueString("IsPassword"));
            varXml.SetAttribute("picture", var.GetPropertyValueString("ATT_PICTURE"));
        }

        /// <summary>
        /// Returns null instead of an empty element when nothing was written, so callers can skip
        /// the section. A null definedVariables turns off de-duplication across calls. Names the
        /// variables part cannot resolve are silently skipped.
        /// </summary>
        public static XmlElement GenerateVariablesXml(VariablesPart varPart, XmlDocument xmlDocument, HashSet<string> usedVariables, HashSet<string> definedVariables)
        {
            XmlElement varsElement = xmlDocument.CreateElement(VARIABLES_XMLNAME);

            foreach (string usedVariable in usedVariables)
            {
                if (definedVariables != null && definedVariables.Contains(usedVariable))
                    continue;

                Variable var = varPart.GetVariable(usedVariable);
                if (var == null)
                    continue;

                XmlElement attvar = xmlDocument.CreateElement(A_VARIABLE_XMLNAME);
                // The child is appended before it is filled. A structured variable without a type
                // definition therefore still yields an element, with Name, Type and the extra
                // properties.
                varsElement.AppendChild(attvar);

                ColumnDefinition column = new ColumnDefinition();
                column.Name = usedVariable;
                column.Type = var.Type;
                if (StructureHelper.IsStructuredType(var.Type))
                {
                    // For structured types only the type definition is built from the variable and
                    // its ATTCUSTOMTYPE property. Length, Decimals and TypeBasedOn stay at their
                    // defaults.
                    column.TypeDefinition = ElderenType.Create(var, var.GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE"));
                }
                else
                {
                    column.Length = var.Length;
                    column.Decimals = var.Decimals;
                    // A domain takes precedence when the variable is based on both a domain and an
                    // attribute.
                    if (var.DomainBasedOn != null)
                    {
                        column.TypeBasedOn = var.DomainBasedOn;
                    }
                    else if (var.AttributeBasedOn != null)
                    {
                        column.TypeBasedOn = var.AttributeBasedOn;
                    }
                }
                // Sets InternalType from Type and Decimals.
                column.CalculateInternalType();
                WriteTypedObject(varPart.Model, attvar, column);
                AddExtraVariableProperties(attvar, var);

                // The name is recorded only after its element is written, so a later call with the
                // same set skips it.
                if (definedVariables != null)
                    definedVariables.Add(usedVariable);
            }

            return varsElement.ChildNodes.Count > 0 ? varsElement : null;
        }

        #region Nested Classes

        /// <summary>
        /// Plain mutable holder for one variable's type data; it does no validation.
        /// </summary>
        protected class ColumnDefinition
        {
            public string Name;
            public eDBType Type;
            public int Length;
            public int Decimals;
            public SQLiteType InternalType;
            public CaldaTro.Common.CustomTypes.ElderenType TypeDefinition;

            public KBObject TypeBasedOn;
            public bool IsAttribute;
            public bool IsKey;

            public void CalculateInternalType()
            {
                InternalType = GetInternalType(this);
            }

            /// <summary>
            /// Maps the DB type to a storage type. NUMERIC splits on Decimals: 0 decimals gives
            /// Integer, 2 decimals gives Float. BINARY maps to Blob while BLOB maps to Uri, and
            /// unlisted types fall back to Character.
            /// </summary>
            static private SQLiteType GetInternalType(ColumnDefinition column)
            {
                switch (column.Type)
                {
                    case eDBType.CHARACTER:
                    case eDBType.VARCHAR:
                    case eDBType.LONGVARCHAR:
                    case eDBType.RESERVED:
                        return SQLiteType.Character;

                    case eDBType.NUMERIC:
                        if (column.Decimals != 0)
                            return SQLiteType.Float;
                        else
                            return SQLiteType.Integer;

                    case eDBType.DATE:
                    case eDBType.DATETIME:
                        return SQLiteType.Datetime;

                    case eDBType.BOOLEAN:
                        return SQLiteType.Boolean;

                    case eDBType.BINARY:
                        return SQLiteType.Blob;

                    case eDBType.BLOB:
                        return SQLiteType.Uri;

                    case eDBType.RECORD:
                    case eDBType.VARIANT:
                    case eDBType.DATA_STORE:
                        return SQLiteType.Structure;

                    default:
                        return SQLiteType.Character;
                }
            }
        }

        protected enum SQLiteType
        {
            /// <summary>
            /// No type (the default zero); the valid members start at 1.
            /// </summary>
            Unknown = 0,
            /// <summary>
            /// Later members count up from 1, so Structure is 8.
            /// </summary>
            Character = 1,
            Integer,
            Float,
            Datetime,
            Boolean,
            Blob,
            Uri,
            Structure
        }

        #endregion
    }
}
