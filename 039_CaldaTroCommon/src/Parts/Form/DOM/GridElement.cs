/*
 * Grid container element. Every serialized child of a grid is read as a CTRL_COLUMN, and grids
 * stay valid for all form types, so a form type change keeps them.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Kmw;
using CaldaTro.Common.Types;

namespace CaldaTro.Common.Parts.Form.DOM
{
    [KmwElement(Name="Grid")]
    public class GridElement : FormContainer
    {
        internal GridElement()
            : base("FORMSFL")
        { }

        public override RuntimeControlType Type
        {
            get { return RuntimeControlType.CTRL_GRID; }
        }

        /// <summary>
        /// Ignores the name, so every child read from XML becomes a grid column.
        /// </summary>
        protected override RuntimeControlType GetChildTypeForSerialization(string name)
        {
            return RuntimeControlType.CTRL_COLUMN;
        }

        public override bool IsValidFor(FormType type)
		{
			return true;
		}
    }
}
