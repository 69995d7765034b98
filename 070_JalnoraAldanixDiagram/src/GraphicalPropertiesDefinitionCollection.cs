/*
 * Defines the eleven entries that GraphicalProperties reads by name, each with its type and
 * default. X, Y, Width and Height start at 0, Visible at true, both back colours White, fill and
 * border style Solid, border colour Black, and border width 1. Both constructors run Initialize,
 * the second only after the base has been given the object class name. Every instance therefore
 * carries the same definitions.
 */
using Jalnora.Common.Properties;

namespace Jalnora.Aldanix.Diagram
{
	/// <summary>
	/// The properties every graphical element has: its place (X, Y), its size (Width, Height) and
	/// whether it is shown.
	/// </summary>
	public class GraphicalPropertiesDefinitionCollection : PropDefinitionCollection
	{
		public GraphicalPropertiesDefinitionCollection()
		{
			Initialize();
		}

		public GraphicalPropertiesDefinitionCollection(string objClass)
			: base(objClass)
		{
			Initialize();
		}

		private void Initialize()
		{
			// The defaults are written as 0f and 1f so that each boxed default has exactly the
			// float type declared beside it, as the typed float reads in GraphicalProperties
			// expect.
			Add(new PropDefinition(GraphicalProperties.PROP_X, typeof(float), null, null, 0f));
			Add(new PropDefinition(GraphicalProperties.PROP_Y, typeof(float), null, null, 0f));
			Add(new PropDefinition(GraphicalProperties.PROP_WIDTH, typeof(float), null, null, 0f));
			Add(new PropDefinition(GraphicalProperties.PROP_HEIGHT, typeof(float), null, null, 0f));
			// Visible defaults to true, so an element is shown until it is hidden on purpose.
			Add(new PropDefinition(GraphicalProperties.PROP_VISIBLE, typeof(bool), null, null, true));
			Add(new PropDefinition(GraphicalProperties.PROP_BACK_COLOR, typeof(System.Drawing.Color), null, null, System.Drawing.Color.White));
			Add(new PropDefinition(GraphicalProperties.PROP_BACK_COLOR2, typeof(System.Drawing.Color), null, null, System.Drawing.Color.White));
			Add(new PropDefinition(GraphicalProperties.PROP_FILL_STYLE, typeof(FillStyle), null, null, FillStyle.Solid));
			Add(new PropDefinition(GraphicalProperties.PROP_BORDER_COLOR, typeof(System.Drawing.Color), null, null, System.Drawing.Color.Black));
			Add(new PropDefinition(GraphicalProperties.PROP_BORDER_STYLE, typeof(System.Drawing.Drawing2D.DashStyle), null, null, System.Drawing.Drawing2D.DashStyle.Solid));
			Add(new PropDefinition(GraphicalProperties.PROP_BORDER_WIDTH, typeof(float), null, null, 1f));
		}
	}
}
