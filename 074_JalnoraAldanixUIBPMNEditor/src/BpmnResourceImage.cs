/*
 * Serializable GoImage subtype that adds no members of its own.
 */
using System;
using Northwoods.Go;

namespace Jalnora.Aldanix.UI.BPMNEditor
{
	[Serializable]
	public class BpmnResourceImage : GoImage
	{
	}
}
