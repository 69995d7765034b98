/*
 * Form element bound to an attribute and marked DataEntry for Kmw, keeping its name, attribute
 * reference and control type in the FORMATT property object and accepting every form type.
 */
namespace CaldaTro.Common.Parts.Form.DOM
{
	using Jalnora.Common.Helpers.Kmw;

	[KmwElement(Name="DataEntry")]
	public class AttributeElement : BindableElement<Objects.Attribute>
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="att">Variable</param>
		internal AttributeElement(Objects.Attribute att) : base(att, "FORMATT")
		{
		}

		/// <summary>
		/// Nombre de la variable host
		/// </summary>
		public override string Name
		{
			get { return this.GetPropertyValue<string>("Name"); }
			set { this.SetPropertyValue("Name", value); }
		}

		public CaldaTro.Common.CustomTypes.AttributeVariableReference Attribute
		{
			// Null when AttID is unset or holds something other than an attribute reference.
			get { return this["AttID"] as CaldaTro.Common.CustomTypes.AttributeVariableReference; }
		}

        public override int AttributeId
        {
            get
            {
                // An is test fails on null, so an element without an attribute reference reports
                // id 0.
                if (this.Attribute is CaldaTro.Common.CustomTypes.AttributeVariableReference)
                {
                    return this.Attribute.Identifier;
                }
                return 0;
            }
        }


        public override CaldaTro.Common.Types.RuntimeControlType Type
        {
            // The cast needs ControlType to hold a boxed RuntimeControlType.
            get { return (CaldaTro.Common.Types.RuntimeControlType)this["ControlType"]; }
        }

        public override bool IsValidFor(FormType type)
        {
            return true;
        }
    }
}
