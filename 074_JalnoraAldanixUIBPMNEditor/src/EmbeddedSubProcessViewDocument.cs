/*
 * Serializable view-document type for embedded subprocesses, adding no members.
 */
using System;

namespace Jalnora.Aldanix.UI.BPMNEditor
{
	[Serializable]
	public class EmbeddedSubProcessViewDocument : BusinessProcessDiagramViewDocument
	{
	}
}
