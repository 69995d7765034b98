/*
 * Grid column element marked GridColumn for Kmw, keeping its name, attribute reference and control
 * type in the FORMSFC property object and accepting every form type.
 */
namespace CaldaTro.Common.Parts.Form.DOM
{
	using Jalnora.Common.Helpers.Kmw;

	[KmwElement(Name="GridColumn")]
    public class GridColumnElement : FormElement
    {
        internal GridColumnElement() : base("FORMSFC")
        {
        }

        public override string Name
        {
            get { return this.GetPropertyValue<string>("Name"); }
            set { this.SetPropertyValue("Name", value); }
        }

        public CaldaTro.Common.CustomTypes.AttributeVariableReference Attribute
        {
            // Null when AttID is unset or is not an attribute reference.
            get { return this["AttID"] as CaldaTro.Common.CustomTypes.AttributeVariableReference; }
        }

        public override int AttributeId
        {
            get
            {
                // Without an attribute reference the column reports id 0.
                if (this.Attribute is CaldaTro.Common.CustomTypes.AttributeVariableReference)
                {
                    return this.Attribute.Identifier;
                }
                return 0;
            }
        }

        public override CaldaTro.Common.Types.RuntimeControlType Type
        {
            // The control type is the stored ControlType property, so the cast needs it to hold a
            // boxed RuntimeControlType.
            get { return (CaldaTro.Common.Types.RuntimeControlType)this["ControlType"]; }
        }

        public override bool IsValidFor(FormType type)
        {
            return true;
        }
    }
}
