/*
 * Declares a component that builds page content text from a given documentation part.
 */
using System.Xml.Serialization;
using Jalnora.Common.Framework.Commands;
using CaldaTro.Common.Parts;

namespace Jalnora.Wiki.UI.Common.Components
{
	public interface IPageComponent
	{
		string GetContent(IDocumentation doc);
	}
}
