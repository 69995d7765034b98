/*
 * Imports a Windows form part from exported XML. Deserialize attaches a new form document to the
 * part and passes every Form node to DeserializeForm. That method collects the form's type, class,
 * size unit, info properties and canvas, and builds the element tree through DeserializeElements
 * and DeserializeElement. It then finds or creates the matching form class and stores the canvas
 * in that class's form definition. Each reader moves the shared navigator into child nodes and
 * back to the parent, so the caller's sibling loop continues from its own node.
 */
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Parts;
using System.Xml.XPath;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Parts.Form.DOM;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.Xml;
using CaldaTro.Common;
using System;
using System.Collections.Generic;

namespace CaldaTro.Common.KMW
{
    public class WinForm
    {
        /// <summary>
        /// When set, its Guid replaces the exported class Guid for every form read afterwards,
        /// because this static field is shared by all imports.
        /// </summary>
        public static FormClass ForceFormClass = null;

        public static bool Import(WinFormPart part, IReferenceResolver resolver, XPathNavigator xPathNav)
        {
            // Delegates the whole import to the part itself.
            return part.KmwStartImport(resolver, xPathNav);
        }

        public static void Deserialize(WinFormPart part, XPathNavigator xPathNav, OutputMessages importMessages)
        {
            FormDocument doc = new FormDocument(part);

            // a) Document:
            if (xPathNav.MoveToChild("Document", string.Empty) && xPathNav.MoveToFirstChild())
            {
                do
                {
                    if (xPathNav.Name.Equals("Form"))
                    {
                        // Every Form node is stored against the same document created above, so
                        // the definitions of several forms end up together.
                        part.MyDocument = doc;
                        DeserializeForm(xPathNav, part, importMessages);
                    }
                }
                while(xPathNav.MoveToNext());
            }
        }

        public static void DeserializeForm(XPathNavigator xPathNav, WinFormPart part, OutputMessages importMessages)
        {
            string formType = null;
            string formClassName = null;
            string formClassGuid = null;
            string sizeUnit = null;
            PropertiesObject info = null;
            CanvasElement canvasElement = null;

            // b) Form:
            xPathNav.MoveToFirstChild();
            // The navigator is on the Form's first child; each child is matched by element name,
            // and unknown children are ignored.
            do
            {
                if (xPathNav.Name.Equals("Type"))
                {
                    // i) Type:
                    formType = xPathNav.Value;
                }
                else if (xPathNav.Name.Equals("Class"))
                {
                    // ii) Class:
                    formClassName = xPathNav.Value;
                }
                else if (xPathNav.Name.Equals("ClassGuid"))
                {
                    // iii) ClassGuid:
                    formClassGuid = xPathNav.Value;
                }
                else if (xPathNav.Name.Equals("SizeUnit"))
                {
                    // iv) SizeUnit:
                    sizeUnit = xPathNav.Value;
                }
                else if (xPathNav.Name.Equals("Info"))
                {
                    // v) Info:
                    info = new PropertiesObject();
                    // Prepares the info object with the entity default property definitions before
                    // its Properties children are read.
                    Jalnora.Architecture.Common.Defaults.EntityDefault.AddPropertyDefinition(info);
                    xPathNav.MoveToFirstChild();
                    do
                    {
                        if (xPathNav.Name.Equals("Properties"))
                        {
                            DeserializeProperties(info, "FormInfo", xPathNav.OuterXml, importMessages);
                        }
                    }
                    while(xPathNav.MoveToNext());
                    // Returns to the Info node so the outer loop moves on to its next sibling.
                    xPathNav.MoveToParent();
                }
                else if (xPathNav.Name.Equals("Canvas"))
                {
                    // vi) Canvas:
                    canvasElement = (CanvasElement)FormFactory.CreateFormElement(FormType.Windows, xPathNav.Name, part.KBObject);
                    // The canvas is always built as a Windows element and is adapted to the
                    // class's form type only after the class is known.
                    DeserializeElements(FormType.Windows, canvasElement, xPathNav, part, importMessages);
                }
            }
            while(xPathNav.MoveToNext());
            xPathNav.MoveToParent();

            // Without a Type node, the collected canvas and info are dropped and nothing is
            // stored.
            if (!string.IsNullOrEmpty(formType))
            {
                // FormClass:
                if (string.IsNullOrEmpty(formClassName))
                    formClassName = formType;
                // A forced class overrides the exported Guid. The lookup then goes by Guid, then
                // by name, and a class is created only when both fail.
                if (ForceFormClass != null)
                    formClassGuid = ForceFormClass.Guid.ToString();
				FormClass formClass = null;
                if (!string.IsNullOrEmpty(formClassGuid))
                    formClass = FormClassManager.GetByGuid(part.Model, new Guid(formClassGuid));
                if (formClass == null)
                    formClass = FormClassManager.GetByName(part.Model, formClassName);
                if (formClass == null)
                {
                    try
                    {
                        // Enum.Parse fails for a type name that is not a FormType member; that
                        // failure, like any failure while creating the class, becomes a warning,
                        // and the form is then skipped.
                        FormType formTypeEnum = (FormType)Enum.Parse(typeof(FormType), formType);
                        formClass = FormClassManager.Create(part.Model, formTypeEnum, formClassName, string.IsNullOrEmpty(formClassGuid) ? Guid.Empty : new Guid(formClassGuid));
                    }
                    catch (Exception ex)
                    {
                        importMessages.Add(new OutputError(ex.Message, MessageLevel.Warning));
                    }
                }
                if (formClass == null)
                    return;

                // FormDefinition:
                FormDefinition formDef;
                // A definition already registered for the class is updated in place; when none
                // exists, a new one is built and registered at the end.
                bool runningInConversion = !part.MyDocument.Definitions.TryGetValue(formClass.Id, out formDef);
                if (runningInConversion)
                    formDef = new FormDefinition(part, formClass);
                if (info != null)
                {
                    // Exported info properties are copied into the definition by serializing them
                    // to XML and reading that back.
                    formDef.DeserializeFromXml(info.SerializeToXml());
                }
                else if (runningInConversion)
                {
                    formDef.Default.SilentSetIsDefault(part.IsDefault);
                }

                // A definition marked default whose default is not being calculated keeps no
                // canvas, so Canvas is set to null below.
                if (formDef.IsDefault && !formDef.Default.IsCalculatingDefault)
                    canvasElement = null;
                if (canvasElement != null)
                {
                    if (formClass.Type != FormType.Windows)
                        canvasElement.Accept(new SetFormTypeVisitor(formClass.Type));
                    // Text forms use character units, so a canvas exported in any unit other than
                    // ch is converted. Example: a Text class with size unit px gets both the
                    // form-type and character-conversion visitors.
                    if (formClass.Type == FormType.Text && !"ch".Equals(sizeUnit))
                        canvasElement.Accept(new ConvertToCharVisitor());
                }
                formDef.Canvas = canvasElement;

                if (runningInConversion)
                    part.MyDocument.Definitions.Add(formClass.Id, formDef);
            }
        }

        private static void DeserializeProperties(object parent, string name, string source, OutputMessages messages)
        {
            OutputMessages tmpMessages = new OutputMessages();
            Properties.Read(parent, source, tmpMessages);

            // Messages go to a temporary list first, so a heading warning naming the element can
            // be placed before them, and only when reading produced any.
            if (tmpMessages.Count > 0)
            {
                if (!string.IsNullOrEmpty(name))
                    messages.Add(new OutputError(CaldaTro.Common.Resources.Messages.FormatImporting(name), MessageLevel.Warning));

                messages.AddRange(tmpMessages);
            }
        }


        private static void DeserializeElements(FormType formType, FormContainer container, XPathNavigator xPathNav, WinFormPart part, OutputMessages importMessages)
        {
            // Read before moving to the children, because the name labels property warnings for
            // this container.
            string elementName = xPathNav.Name;

            if (xPathNav.MoveToFirstChild())
            {
                do
                {
                    if (xPathNav.Name.Equals("Elements"))
                    {

                        DeserializeElement(formType, container, xPathNav, part, importMessages);
                    }
                    else if (xPathNav.Name.Equals("Properties"))
                    {
                        DeserializeProperties(container, elementName, xPathNav.OuterXml, importMessages);
                    }
                }
                while(xPathNav.MoveToNext());

                xPathNav.MoveToParent();
            }
        }

        /// <summary>
        /// Expects the navigator on an Elements node, where each child's name is the element kind
        /// passed to the factory. Kinds for which the factory returns null are skipped with their
        /// whole subtree, and nested Elements are read only when the new element is a container.
        /// </summary>
        private static void DeserializeElement(FormType formType, FormContainer container, XPathNavigator xPathNav, WinFormPart part, OutputMessages importMessages)
        {
            if (xPathNav.MoveToFirstChild())
            {
                do
                {
                    // Crear control
                    FormElement element = FormFactory.CreateFormElement(formType, xPathNav.Name, part.KBObject);
                    if (element != null)
                    {
                        string elementName = xPathNav.Name;

                        // Propiedades
                        if (xPathNav.MoveToFirstChild())
                        {
                        do
                        {
                            if (xPathNav.Name.Equals("Elements") && element is FormContainer)
                            {
                                // Hijos
                                DeserializeElement(formType, (FormContainer)element, xPathNav, part, importMessages);
                            }
                            else if (xPathNav.Name.Equals("Properties"))
                            {
                                DeserializeProperties(element, elementName, xPathNav.OuterXml, importMessages);
                            }
                        }
                        while(xPathNav.MoveToNext());
                        xPathNav.MoveToParent();
                        }

                        // Added only after its properties and children are read, so elements keep
                        // document order.
                        container.AddElement(element);
                    }
                }
                while(xPathNav.MoveToNext());

                // Back to the Elements node so the caller's sibling loop continues.
                xPathNav.MoveToParent();
            }
        }
    }
}
