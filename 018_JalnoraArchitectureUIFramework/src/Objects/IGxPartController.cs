namespace Jalnora.Architecture.UI.Framework.Objects
{
	//Defines a strategy pattern to control and hook methods invocations to and from the object(s).
	public interface IGxPartController
	{
		/// <summary>
		/// Controlled and View can only be set, so the controller must keep its own references.
		/// </summary>
		IControlled Controlled { set; }
		IGxView View { set; }
		void UpdatePart();
		void Activate();
	}
}
