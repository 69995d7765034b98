/*
 * Base for form elements that own an ordered list of child elements. AddElement and RemoveElement
 * keep each child's Parent link in step with the list, and Accept walks the tree depth-first.
 * WriteToXml nests children inside a Controls element, which ReadFromXml reads back, creating each
 * child through FormFactory from its element name. Children exposes the same list through
 * IControl.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Kmw;
using CaldaTro.Common.Objects;
using Jalnora.Common.Framework.Objects;
using Jalnora.Common.Framework.Types;
using CaldaTro.Common.Types;

#endregion

namespace CaldaTro.Common.Parts.Form.DOM
{
    public abstract class FormContainer : FormElement
    {
        /// <summary>
        /// List order is the order used for visiting, serialization and Children.
        /// </summary>
        private List<FormElement> m_Elements = new List<FormElement>();

        /// <summary>
        /// Default Constructor
        /// </summary>
        internal FormContainer(string propObj) : base(propObj)
        {
        }

        /// <summary>
        /// Enumeración de los controles contenidos
        /// </summary>
        [KmwCollection(CollectionName = "Elements")]
        public IEnumerable<FormElement> Elements
        {
            get { return m_Elements; }
        }

        /// <summary>
        /// Parent is overwritten without taking the element out of any other container's list.
        /// </summary>
        public void AddElement(FormElement element)
        {
            m_Elements.Add(element);
            element.Parent = this;
        }

        public void RemoveElement(FormElement element)
        {
            m_Elements.Remove(element);
            // Parent is cleared even when the element was not in this list.
            element.Parent = null;
        }

        public override void Accept(IElementVisitor visitor)
        {
            // Order is Enter, Visit on the container, each child recursively in list order, then
            // Leave.
            visitor.EnterVisitor(this);
            visitor.Visit(this);

            foreach (FormElement elem in Elements)
            {
                elem.Accept(visitor);
            }
            visitor.LeaveVisitor(this);
        }

        public override void WriteToXml<TProperty>(XmlTextWriter xtw, object context)
        {
            xtw.WriteStartElement(SerializationName(Type));
            base.SerializeToXml<TProperty>(xtw);
            if (m_Elements.Count > 0)
            {
                xtw.WriteStartElement("Controls");
                foreach (FormElement elem in Elements)
                {
                    elem.WriteToXml<TProperty>(xtw, context);
                }
                xtw.WriteEndElement();
            }
            xtw.WriteEndElement();
        }

        protected virtual RuntimeControlType GetChildTypeForSerialization(string name)
        {
            // Element names must match RuntimeControlType member names; Enum.Parse throws
            // ArgumentException for anything else unless a subclass overrides this mapping.
            return (RuntimeControlType)Enum.Parse(typeof(RuntimeControlType), name);
        }

        public override void ReadFromXml<TProperty>(FormType formType, XPathNavigator path, object context) 
        {
            // Own properties are read before children; existing children are kept and the ones
            // read are appended.
            base.ReadFromXml<TProperty>(formType, path, context);

            XPathNodeIterator children = path.Select("Controls/*");
            foreach (XPathNavigator child in children)
            {
                RuntimeControlType elemType = GetChildTypeForSerialization(child.Name);
                FormElement elem = FormFactory.CreateFormElement(formType, elemType, Helpers.KBObjectHelper.GetFromObject(context));

                // Nodes for which the factory returns null are skipped.
                if (elem != null)
                {
                    XPathNavigator elemChildPath = child.CreateNavigator();
                    elem.ReadFromXml<TProperty>(formType, elemChildPath, context);
                    this.AddElement(elem);
		}
            }
        }

	public override IEnumerable<IControl> Children
	{
	    get
	    {
		foreach (IControl elem in m_Elements)
		{
		    yield return elem;
		}
	    }
	}
    }
}
