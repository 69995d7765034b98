/*
 * A diagram note whose Text has no storage of its own. Both reading and writing go straight to
 * Label.Text of the Artifact base, so the note's text and its label's text always agree. Nothing
 * extra needs to be serialized here.
 */
using System;
using System.Runtime.Serialization;
using Jalnora.Common.Properties;
using Jalnora.Aldanix.Common.Resources;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
	/// <summary>
	/// A note on the diagram; its text is its label's.
	/// </summary>
	[Serializable]
	[ObjectPropertyDefinition("Artifact", DefinitionLoader = "CaldaTro.Resolvers.ArtifactDefinitionLoader, Jalnora.Aldanix.Resolvers")]
	public class TextAnnotation : Artifact
	{
		public TextAnnotation()
		{
		}

		public TextAnnotation(SerializationInfo information, StreamingContext context)
			: base(information, context)
		{
		}

		public string Text
		{
			get { return Label.Text; }
			set { Label.Text = value; }
		}

		public override string Type { get { return Messages.TextAnnotation; } }
	}
}
