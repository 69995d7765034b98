namespace Jalnora.Architecture.UI.Framework.Objects
{
	//Defines the event handler that fires when the document changes its status
	public delegate void StatusChanged(DocumentStatus status, object obj);
}
