using System;
using Jalnora.Common.Properties;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;
using Jalnora.Aldanix.Parser.Resolvers.Handlers;
using Jalnora.Aldanix.Common.Parts;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Aldanix.Common.Objects;

namespace Jalnora.Aldanix.Parser.Resolvers.Handlers
{
	/// <summary>
	/// Validate the rule declared in the properties object.
	/// </summary>
	public abstract class RuleAfterSetHandler : IAfterSetValueHandler
	{
		/// <summary>
		/// Creates the instance for analyze the expression.
		/// </summary>
		/// <returns></returns>
		protected abstract AbstractParser CreateParser();

		/// <summary>
		/// Validates the specified expression.
		/// </summary>
		/// <param name="dataResolver">The data resolver.</param>
		/// <param name="ruleSource">The rule source.</param>
		/// <returns></returns>
		protected bool IsValid(IParserDataResolver dataResolver, String ruleSource)
		{
			// A new parser is created for every validation, so no state is shared between calls.
			AbstractParser parser = this.CreateParser();
			try
			{
				parser.Parse(ruleSource, dataResolver);
				return true;
			}
			catch (ParseException)
			{
				// Only ParseException means invalid. Any other exception passes through to the
				// caller.
				return false;
			}
		}

		#region IAfterSetValueHandler Members

		/// <summary>
		/// Handles the event triggered after modifies the value of a property as a side-effect.
		/// </summary>
		/// <param name="properties">The property bag that owns the property.</param>
		/// <param name="e">See <see cref="PropertyValueChangedArgs"/>.</param>
		public virtual void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			RuleDeclaration decl = e.Value as RuleDeclaration;
			// A missing declaration or an empty source is accepted without parsing.
			if (decl == null || String.IsNullOrEmpty(decl.Source))
				return;

			PropertyManager prop = properties as PropertyManager;
			if (prop != null)
			{
				Object owner = prop.Owner;

				//Retrieve the diagram part from the owner part.
				BusinessProcessDiagramPart part = null;
				// Only FlowNode and Connector owners are validated. For any other owner the value
				// stays as set.
				if (owner is FlowNode)
				{
					part = ((FlowNode)owner).Part;
				}
				else if (owner is Connector)
				{
					part = ((Connector)owner).Part;
				}

				//see if the diagram part implements the interface.
				if (part != null && part.KBObject is BusinessProcessDiagramObject )
				{
					BaseParserDataResolver dataResolver = new BaseParserDataResolver((BusinessProcessDiagramObject)part.KBObject);
					// The resolver is built from the diagram object, so names resolve against that
					// diagram.
					if (!this.IsValid(dataResolver, decl.Source))
					{
						// The old value is restored only when the owner is a PropertiesObject.
						// Other owners keep the rejected value.
						if (owner is PropertiesObject)
						{
							((PropertiesObject)owner).SilentSetPropertyValue(e.Name, e.OldValue);
						}
					}
				}
			}
		}

		/// <summary>
		/// Handles the event triggered when an element is reset.
		/// </summary>
		/// <param name="properties">The property bag that owns the property.</param>
		/// <param name="e">See <see cref="PropertyValueChangedArgs"/>.</param>
		public virtual void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
		}

		#endregion
	}
}
