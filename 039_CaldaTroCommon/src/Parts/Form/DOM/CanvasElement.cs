/*
 * Frame container that generates CTRL_FRAME and is valid for every form type. Clone copies a
 * canvas and its children by writing it to XML in memory and reading that XML into a new element
 * created for the requested form type, which may differ from the source's.
 */
namespace CaldaTro.Common.Parts.Form.DOM
{
    using Jalnora.Common.Helpers.Kmw;
    using System.Xml;
    using Jalnora.Architecture.Common.Objects;
    using System.Xml.XPath;
	using Jalnora.Common.Properties;
	using System.IO;

    [KmwElement(Name = "Canvas")]
    public class CanvasElement : FormContainer
    {
        /// <summary>
        /// Constructor
        /// </summary>
        internal CanvasElement() : base("FORMWND")
        {
        }

        /// <summary>
        /// Tipo de Control de Run-Time que genera
        /// </summary>
        public override CaldaTro.Common.Types.RuntimeControlType Type
        {
            get { return CaldaTro.Common.Types.RuntimeControlType.CTRL_FRAME; }
        }

        public override bool IsValidFor(FormType type)
        {
            return true;
        }

		public CanvasElement Clone(KBObject kbObj, FormType formType)
		{
            using (StringWriter sw = new StringWriter())
			{
                using (XmlTextWriter w = new XmlTextWriter(sw))
				{
					w.WriteStartDocument();
					this.WriteToXml<StringStorage>(w, kbObj);
					w.WriteEndDocument();
				}

				XmlDocument xd = new XmlDocument();
				xd.LoadXml(sw.ToString());

				// The copy expects WriteToXml to have produced a root element named CTRL_FRAME;
				// otherwise Clone returns null.
				XPathNavigator xn = xd.CreateNavigator().SelectSingleNode("CTRL_FRAME");
				if (xn == null)
				{
					return null;
				}

				// Reading into a factory-made element rebuilds the children through FormFactory
				// for formType.
				CanvasElement canvasElement = FormFactory.CreateFormElement(formType, Types.RuntimeControlType.CTRL_FRAME, kbObj) as CanvasElement;
				canvasElement.ReadFromXml<StringStorage>(formType, xn, kbObj);
				// The visitor reaches every nested element, applying formType to the whole copied
				// tree.
				canvasElement.Accept(new SetFormTypeVisitor(formType));

				return canvasElement;
			}
		}
    }
}
