/*
 * Positions that point an output error at one element of a pattern instance, optionally narrowed
 * to a tab, a specification attribute, a property, an event or a validated attribute. Each
 * position holds the element, and its base class holds a part. The static SetPart swaps each
 * matching position in a message list for a copy bound to a virtual part, using the virtual Clone
 * that every subclass overrides to keep its own extra data. ChangeParent instead rebinds positions
 * in place to the element at the same path under another parent's part. Equality also matches
 * elements at the same path in trees with different root elements.
 */
using System;
using Jalnora.Architecture.Common.Location;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Location;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Definition;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Common.Diagnostics;

namespace Jalnora.Packages.Patterns.Objects
{
    public class PatternElementPosition : KBObjectPosition, IPatternPosition, IKBObjectPosition, IPosition
    {
        /// <summary>
        /// Not readonly because ChangeParent reassigns it on an existing position.
        /// </summary>
        private PatternInstanceElement m_Element;

        /// <summary>
        /// The part is taken from the element's InstancePart; if that is not a KBObjectPart, the
        /// `as` cast gives null and null is passed to the base.
        /// </summary>
        public PatternElementPosition(PatternInstanceElement element)
            : this((element.InstancePart as KBObjectPart), element)
        {
        }

        public PatternElementPosition(KBObjectPart part, PatternInstanceElement element)
            : base(part)
        {
            m_Element = element;
        }

        /// <summary>
        /// Writes the part id kept by the base class, changing this position in place, unlike the
        /// static overload, which replaces positions with clones.
        /// </summary>
        public void SetPart(Guid part)
        {
            m_Part = part;
        }

        public static void SetPart(VirtualKBObjectPart part, IOutputMessages outputList)
        {
            foreach (BaseMessage output in outputList)
            {
                // Only OutputError messages whose position is a PatternElementPosition are
                // touched. Because Clone is virtual, a tab, attribute, property, event or validate
                // position comes back as the same subclass with its extra data, now tied to the
                // virtual part.
                if (output is OutputError && ((OutputError)output).Position is PatternElementPosition)
                    ((OutputError)output).Position = ((PatternElementPosition)((OutputError)output).Position).Clone(part);
            }
        }

        /// <summary>
        /// Mutates the existing position objects rather than replacing them, so every holder of a
        /// position sees the new element.
        /// </summary>
        public static void ChangeParent(PatternInstanceElement parent, IOutputMessages outputList)
        {
            foreach (BaseMessage output in outputList)
            {
                if (output is OutputError && ((OutputError)output).Position is PatternElementPosition)
                {
                    PatternElementPosition position = (PatternElementPosition)((OutputError)output).Position;
                    // Looks up the old element's Path under the new parent's part; when nothing is
                    // found there, the position keeps its old element.
                    PatternInstanceElement newElement = parent.InstancePart.SelectSingleElement(position.Element.Path);
                    if (newElement != null)
                        position.m_Element = newElement;
                }
            }
        }

        /// <summary>
        /// The base copy keeps the same element but binds the new position to the virtual part;
        /// subclasses override this to carry their own fields.
        /// </summary>
        protected virtual PatternElementPosition Clone(VirtualKBObjectPart virtualPart)
        {
            return new PatternElementPosition(virtualPart, Element);
        }

        public PatternDefinition Pattern { get { return m_Element.Instance.Definition; } }
        public PatternInstanceElement Element { get { return m_Element; } }

        public override string ToString()
        {
            // Text is "OwnerFullName, element" when the instance has an owner object; otherwise it
            // is the element's own text.
            KBObject kbo = (Element.Instance.OwnerObject);
            if (kbo != null)
            {
                return String.Format("{0}, {1}", kbo.GetFullName(), Element);
            }
            else
            {
                return Element.ToString();
            }
        }

        /// <summary>
        /// Null elements on both sides count as equal; a null on one side only counts as unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            PatternElementPosition position = obj as PatternElementPosition;
            if (position == null)
            {
                return false;
            }

            //Is the lhs null
            if (m_Element == null)
            {
                return position.Element == null;
            }

            //Is the rhs null
            if (position.Element == null)
            {
                return false;
            }

            if (Element.Equals(position.Element))
                return true;

            // Reached only when the elements are not Equal. For example, two elements with Path
            // "a/b" whose parts have different root elements are equal here. Two such elements
            // under the same root element are not.
            return  Element.InstancePart.RootElement != position.Element.InstancePart.RootElement && Element.Path == position.Element.Path;
        }

        public override int GetHashCode()
        {
            return Element.GetHashCode();
        }

        /// <summary>
        /// When the element belongs to a tree other than patternBase's part, the element at the
        /// same path in patternBase's tree is returned. If that path is absent, or the trees are
        /// the same, the stored element is returned.
        /// </summary>
        PatternInstanceElement IPatternPosition.GetElement(PatternBase patternBase)
        {
            if (Element.InstancePart.RootElement != patternBase.PatternPart.RootElement)
            {
                PatternInstanceElement patternElement = patternBase.PatternPart.SelectSingleElement(Element.Path);
                if (patternElement != null)
                    return patternElement;
            }
            return m_Element;
        }
    }

    public class PatternElementTabPosition : PatternElementPosition
    {
        private readonly string m_Tab;

        public PatternElementTabPosition(string tab, PatternInstanceElement element) : base(element)
        {
            m_Tab = tab;
        }

        /// <summary>
        /// Private; Clone uses it to carry an explicit part, while public callers get the part from
        /// the element.
        /// </summary>
        private PatternElementTabPosition(string tab, KBObjectPart part, PatternInstanceElement element) : base(part, element)
        {
            m_Tab = tab;
        }

        protected override PatternElementPosition Clone(VirtualKBObjectPart virtualPart)
        {
            return new PatternElementTabPosition(m_Tab, virtualPart, Element);
        }

        public string Tab
        {
            get { return m_Tab; }
        }
    }

    public class PatternElementAttributePosition : PatternElementPosition, IPropertyPosition
    {
        private readonly SpecificationAttribute m_Attribute;

        public PatternElementAttributePosition(PatternInstanceElement element, SpecificationAttribute attribute)
            : base(element)
        {
            m_Attribute = attribute;
        }

        public PatternElementAttributePosition(KBObjectPart part, PatternInstanceElement element, SpecificationAttribute attribute)
            : base(part, element)
        {
            m_Attribute = attribute;
        }

        protected override PatternElementPosition Clone(VirtualKBObjectPart virtualPart)
        {
            return new PatternElementAttributePosition(virtualPart, Element, Attribute);
        }        

        public SpecificationAttribute Attribute
        {
            get { return m_Attribute; }
        }

        public override string ToString()
        {
            // The display name is looked up by the attribute's PropertyDescriptorName, while
            // PropertyName below returns the attribute's Name.
            return String.Format("{0}, {1}", base.ToString(), this.Element.Attributes.GetPropertyDefinition(m_Attribute.PropertyDescriptorName).DisplayName);
        }

        public string PropertyName
        {
            get { return m_Attribute.Name; }
        }
    }

    public class PatternElementPropertyPosition : PatternElementPosition, IPropertyPosition
    {
        private readonly string m_PropertyName;        

        public PatternElementPropertyPosition(PatternInstanceElement element, string propertyName)
            : base(element)
        {
            m_PropertyName = propertyName;
        }

        public PatternElementPropertyPosition(KBObjectPart part, PatternInstanceElement element, string propertyName)
            : base(part, element)
        {
            m_PropertyName = propertyName;
        }

        protected override PatternElementPosition Clone(VirtualKBObjectPart virtualPart)
        {
            return new PatternElementPropertyPosition(virtualPart, Element, PropertyName);
        }

        public override string ToString()
        {
            // The stored property name is used directly as the key for the element's property
            // definition.
            return String.Format("{0}, {1}", base.ToString(), this.Element.Attributes.GetPropertyDefinition(m_PropertyName).DisplayName);
        }

        public string PropertyName
        {
            get { return m_PropertyName; }
        }
    }

    public class PatternElementEventPosition : PatternElementPosition
    {
        private string m_EventName;
        public PatternElementEventPosition(PatternInstanceElement elem, string eventName) : base(elem)
        {
            m_EventName = eventName;
        }

        /// <summary>
        /// Private; used only by Clone to bind the copy to the virtual part.
        /// </summary>
        private PatternElementEventPosition(KBObjectPart part, PatternInstanceElement elem, string eventName) : base(part, elem)
        {
            m_EventName = eventName;
        }

        protected override PatternElementPosition Clone(VirtualKBObjectPart virtualPart)
        {
            return new PatternElementEventPosition(virtualPart, Element, m_EventName);
        }

        public string EventName
        {
            get { return m_EventName; }
        }
    }

    public class PatternElementValidatePosition : PatternElementPosition
    {
        private string m_AttributeName;
        private IPosition m_InnerPosition;
        private string m_PropertyDisplayName;

        /// <summary>
        /// No property display name is given, so ToString leaves the leading name out.
        /// </summary>
        public PatternElementValidatePosition(PatternInstanceElement elem, string attributeName, IPosition innerPosition)
            : this((elem.InstancePart as KBObjectPart), elem, attributeName, innerPosition, null)
        {
        }

        public PatternElementValidatePosition(PatternInstanceElement elem, string attributeName, IPosition innerPosition, string propName)
            : this((elem.InstancePart as KBObjectPart), elem, attributeName, innerPosition, propName)
        {
        }

        public PatternElementValidatePosition(KBObjectPart part, PatternInstanceElement elem, string attributeName, IPosition innerPosition, string propName)
            : base(part, elem)
        {
            m_AttributeName = attributeName;
            m_InnerPosition = innerPosition;
            m_PropertyDisplayName = propName;
        }

        protected override PatternElementPosition Clone(VirtualKBObjectPart virtualPart)
        {
            // The inner position is handed over as the same reference, not cloned.
            return new PatternElementValidatePosition(virtualPart, Element, m_AttributeName, m_InnerPosition, m_PropertyDisplayName);
        }

        public string AttributeName
        {
            get { return m_AttributeName; }
        }

        public IPosition InnerPosition
        {
            get { return m_InnerPosition; }
        }

        public override string ToString()
        {
            // Example: display name "Caption", inner position text "X" and base text "Obj, elem"
            // give "Caption, X, Obj, elem". Without an inner position or display name, those
            // pieces and their separators are dropped.
            string innerPos = ((m_InnerPosition == null) ? base.ToString() : m_InnerPosition.ToString() + ", " + base.ToString());
            if (m_PropertyDisplayName != null)
                return m_PropertyDisplayName + ", " + innerPos;
            else
                return innerPos;
        }
    }
}
