/*
 * Maps form class ids to FormDefinition objects for one part. Definitions are created lazily when
 * a class is first requested, and rebuilt from XML. Reading resolves each form's class by id, or
 * by a type name for forms without an id, and fills a fresh canvas. CopyDefinition copies a form
 * to another class. When the form types differ, it runs a visitor that drops elements invalid for
 * the new type, resets properties that no longer apply, and rescales positions between text and
 * non-text grids.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using System.Xml.XPath;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using static Jalnora.Common.Properties.PropertyManager;

using Jalnora.Common;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Architecture.Common.Helpers;

namespace CaldaTro.Common.Parts.Form.DOM
{
    /// <summary>
    /// Holds one form definition per form class of a part, keyed by the form class id, and reads
    /// and writes them as a single FormDocument XML element (exported as an object: its forms under the part's
    /// Document element).
    /// </summary>
    [KmwElement]
    public class FormDocument
	{
        /// <summary>
        /// The owning part. It supplies the model for class lookups, the KB object for new
        /// canvases, and the IsDefault value given to forms read without properties.
        /// </summary>
        readonly WinFormPart m_Part;
        readonly FormDefinitionDictionary m_FormDefinitions = new FormDefinitionDictionary();

        public FormDocument(WinFormPart part)
        {
            m_Part = part;
        }

        public WinFormPart Part
        {
            get { return m_Part; }
        }

        [KmwCollection(UseRoot = false, CustomEnumeratorType = typeof(FormKmwCollection), CustomPropertyFilterType = typeof(FormKmwCollection.KmwFormIsDefault))]
        public IDictionary<int, FormDefinition> Definitions
        {
            get { return m_FormDefinitions; }
        }

        /// <summary>
        /// Replaces any existing definition for the class, unlike the Add calls elsewhere in this
        /// class.
        /// </summary>
        public void SetDefinition(FormClass formClass, CanvasElement container)
        {
            Definitions[formClass.Id] = new FormDefinition(Part, container, formClass);
        }

        internal Jalnora.Common.StackedFlag SupressFormRead
        {
            get { return m_FormDefinitions.SupressFormRead; }
        }

        /// <summary>
        /// Goes through GetDefinition, so reading this property can add a new empty form for the
        /// default class.
        /// </summary>
        public FormContainer DefaultForm
        {
            get
            {
            	FormClass formClass = FormClassManager.GetDefault(this, m_Part.KBObject);
                return this.GetDefinition(formClass.Id).Canvas;
            }
        }

        /// <summary>
        /// Uses Add, so the default class must not already have a definition.
        /// </summary>
        internal void CreateDefaultForm()
        {
            FormClass formClass = FormClassManager.GetDefault(this, m_Part.KBObject);
            this.Definitions.Add(formClass.Id, CreateForm(formClass));
        }

        /// <summary>
        /// Every form starts as a CTRL_FRAME canvas for the class's type. The result is null only
        /// if the factory's element is not a CanvasElement.
        /// </summary>
        private FormDefinition CreateForm(FormClass formClass)
        {
            CanvasElement canvas = FormFactory.CreateFormElement(formClass.Type, CaldaTro.Common.Types.RuntimeControlType.CTRL_FRAME, Part.KBObject) as CanvasElement;
            if (canvas != null)
                return new FormDefinition(m_Part, canvas, formClass);
            return null;
        }

        /// <summary>
        /// Returns the stored definition, or creates, stores and returns an empty one. It returns
        /// null when the id no longer names a class or no canvas can be built.
        /// </summary>
        public FormDefinition GetDefinition(int formClassId)
        {
            FormDefinition definition;
            if (!m_FormDefinitions.TryGetValue(formClassId, out definition))
            {
                FormClass formClass = FormClassManager.Get(m_Part.Model, formClassId);
                if (formClass != null)
                {
                    definition = CreateForm(formClass);
                    if (definition != null)
                        Definitions.Add(formClass.Id, definition);
                }
            }
            return definition;
        }

        public void CheckDefault()
        {
            m_FormDefinitions.CheckDefault();
        }

        /// <summary>
        /// Writes one Form element per definition, with its classId attribute, the definition's own
        /// properties, and the canvas when there is one. ReadFromXml expects exactly this layout.
        /// </summary>
        public void WriteToXml<TProperty>(XmlTextWriter xtw, object context) where TProperty : IStringInitialize, new()
        {
            xtw.WriteStartElement("FormDocument");

            xtw.WriteStartElement("Forms");
            foreach (var keyValuePair in m_FormDefinitions)
            {
                xtw.WriteStartElement("Form");

                xtw.WriteAttributeString("classId", keyValuePair.Key.ToString());
                keyValuePair.Value.SerializeToXml<StringStorage>(xtw);

                if (keyValuePair.Value.Canvas != null)
                {
                    keyValuePair.Value.Canvas.WriteToXml<TProperty>(xtw, context);
                }

                xtw.WriteEndElement();
            }
            xtw.WriteEndElement();

            xtw.WriteEndElement();
        }

        /// <summary>
        /// Expects the navigator to be positioned above the FormDocument element. Definitions read
        /// here are added to any that already exist.
        /// </summary>
        public void ReadFromXml<TProperty>(XPathNavigator path, object context) where TProperty : IStringInitialize, new()
        {
            path.MoveToChild("FormDocument", "");

            XPathNodeIterator formsIter = path.Select("Forms/Form");
            foreach (XPathNavigator formIter in formsIter)
            {
                FormClass formClass;
                string sFormClassId = formIter.GetAttribute("classId", "");

                // int.Parse throws on a non-numeric classId. An id that no longer names a class
                // gives null, and that form is skipped.
                if (!string.IsNullOrEmpty(sFormClassId))
                {
                    formClass = FormClassManager.Get(m_Part.Model, int.Parse(sFormClassId));
                }
                else
                {
                    // Forms without classId are identified by their type attribute. It is looked
                    // up as a class name first, and otherwise parsed as a FormType; a name that is
                    // not a FormType makes Enum.Parse throw.
                    string sFormClass = formIter.GetAttribute("type", "");
                    formClass = FormClassManager.GetByName(m_Part.Model, sFormClass);
                    if (formClass == null)
                    {
                        FormType formType = (FormType)Enum.Parse(typeof(FormType), sFormClass);
                        formClass = FormClassManager.Create(m_Part.Model, formType, sFormClass);
                    }
                }

                if (formClass != null)
                {
                    FormDefinition definition = CreateForm(formClass);
                    if (definition != null)
                    {
                        XPathNavigator propertiesNav = formIter.SelectSingleNode("Properties");
                        if (propertiesNav != null)
                        {
                            //If it has properties we deserialize
                            definition.DeserializeFromXml(propertiesNav.OuterXml);
						}
						else
						{
							//otherwise is a new form, it has to be configured
							definition.IsDefault = m_Part.IsDefault;
							// A newly configured form starts clean, so reading alone does not mark
							// the document as changed.
							definition.Dirty = false;
						}

                        // The canvas is read with the class's own form type, so its controls are
                        // interpreted for that type.
                        XPathNavigator childNav = formIter.SelectSingleNode("CTRL_FRAME");
                        if (childNav != null)
                        {
                            definition.Canvas.ReadFromXml<TProperty>(formClass.Type, childNav, context);
                        }

                        // Two Form elements with the same class id both reach this Add.
                        this.Definitions.Add(formClass.Id, definition);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the source class's form into the target class, replacing the target's definition
        /// and marking it dirty. If the source has no definition, the target gets a fresh empty
        /// form. If the source definition has no canvas, the target is left unchanged.
        /// </summary>
        public void CopyDefinition(FormClass fromClass, FormClass toClass)
        {
            FormDefinition fd;
            FormDefinition newfd = null;
            if (m_FormDefinitions.TryGetValue(fromClass.Id, out fd))
            {
                if (fd.Canvas != null)
                {
                    // The clone is made for the target type first, and is then adjusted for the
                    // type change below.
                    CanvasElement newCanvas = fd.Canvas.Clone(m_Part.KBObject, toClass.Type);
                    if (fromClass.Type != toClass.Type)
                    {
                        SizeF sizeConversion;

                        // Only Text differs in grid size. Windows and Mobile share one scale, so
                        // neither flag is set between them.
                        bool textToWin = fromClass.Type == FormType.Text && toClass.Type != FormType.Text;
                        bool winToText = fromClass.Type != FormType.Text && toClass.Type == FormType.Text;

                        if (textToWin)
                        {
                            sizeConversion = new SizeF(FormClass.TextGridSize.Width, FormClass.TextGridSize.Height);
                        }
                        else if (winToText)
                        {
                            // Going from a non-text form to text divides by the text grid. For
                            // example, Width 20 becomes round(20 / 8) = 2, and Height 40 becomes
                            // round(40 / 17) = 2.
                            sizeConversion = new SizeF((1F / FormClass.TextGridSize.Width), (1F / FormClass.TextGridSize.Height));
                        }
                        else
                        {
                            // An empty size has width 0, which makes the visitor skip rescaling.
                            // It still removes invalid elements and resets properties.
                            sizeConversion = SizeF.Empty;
                        }

                        //Some forms might be 'dirty' but due to the way form properties are deserialized they aren't marked as 'UserDefined' so
                        //those properties won't be serialized and later they cannot be read. Resetting the properties to default fixes this problem.
                        newCanvas.SilentResetProperty("Width");
                        newCanvas.SilentResetProperty("Height");
                        newCanvas.Accept(new OnClassTypeChangeVisitor(sizeConversion, toClass.Type));
                    }
                    newfd = new FormDefinition(m_Part, newCanvas, toClass);
                }
            }
            else
            {
                newfd = CreateForm(toClass);
            }

            if (newfd != null)
            {
                Definitions[toClass.Id] = newfd;
                newfd.Dirty = true;
            }

        }

        internal void AfterSavePart()
        {
            m_FormDefinitions.AfterSavePart();
        }

        #region Inner classes
        /// <summary>
        /// Walks a cloned canvas after a form type change. On entering a container it removes
        /// children invalid for the destination type. On each visited element it resets
        /// non-applicable properties and rescales position and size.
        /// </summary>
        class OnClassTypeChangeVisitor : IElementVisitor
        {
            private SizeF m_SizeConvertion;
            private readonly FormType m_DestinationType;

            public OnClassTypeChangeVisitor(SizeF sizeConversion, FormType destType)
            {
                m_SizeConvertion = sizeConversion;
                m_DestinationType = destType;
            }

            #region IElementVisitor Members

            public void EnterVisitor(IElementVisitable element)
            {
                //Remove invalid elements
                FormContainer fc = element as FormContainer;
                if(fc != null)
                {
                    // Iterates over a copy, so removing elements does not disturb the enumeration
                    // of fc.Elements.
                    foreach(FormElement el in new List<FormElement>(fc.Elements))
                    {
                        if(!el.IsValidFor(m_DestinationType))
                        {
                            fc.RemoveElement(el);
                        }
                    }
                }
            }

            public void Visit(IElementVisitable element)
            {

                PropertiesObject props = element as PropertiesObject;

                if (props != null)
                {
                    //Reset not applicable but not default properties
                    foreach (PropertyManager.PropertySpecDescriptor descriptor in new List<PropertyManager.PropertySpecDescriptor>(props.GetPropertiesDescriptors()))
                    {
                        // Only properties with a non-default value are reset. Default ones are
                        // left alone to keep the element's user-defined set unchanged.
                        if (!descriptor.IsApplicable && !props.IsPropertyDefault(descriptor.Name))
                        {
                            props.SilentResetProperty(descriptor.Name);
                        }
                    }
                    
                    // A positive width means a text/non-text conversion. The check on "Top" limits
                    // rescaling to elements that have position properties.
                    if (m_SizeConvertion.Width > 0 && props.ContainsPropertyDefinition("Top"))
                    {
                        //We must be in a form, so text is 1px per col or row, while win is 8 X 17.
                        ConvertSizeProperty(props, "Top", 0, m_SizeConvertion.Height);
                        ConvertSizeProperty(props, "Left", 0, m_SizeConvertion.Width);
                        ConvertSizeProperty(props, "Width", 1, m_SizeConvertion.Width);
                        ConvertSizeProperty(props, "Height", 1, m_SizeConvertion.Height);
                    }
                }
            }

            /// <summary>
            /// Leaves default values untouched, so they keep following the new type's defaults.
            /// Other values are scaled, rounded and clamped to min.
            /// </summary>
            private void ConvertSizeProperty(PropertiesObject propObj, string propName, int min, float ratio)
            {
                if (!propObj.IsPropertyDefault(propName))
                {
                    int propValue = propObj.GetPropertyValue<int>(propName);
                    // Math.Round rounds halves to even, so 2.5 becomes 2. Sizes are clamped to 1
                    // so that no control shrinks to nothing: a Width of 5 going to text gives
                    // 0.625, which rounds to 1.
                    propValue = Math.Max(min, (int)Math.Round(propValue * ratio));
                    propObj.SilentSetPropertyValue(propName, propValue);
                }
            }

            public void LeaveVisitor(IElementVisitable element)
            {
            }

            #endregion
        }
        #endregion
    }
}
