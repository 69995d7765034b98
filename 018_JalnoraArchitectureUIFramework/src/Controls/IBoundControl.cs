/*
 * Contract for a control that holds one value, set and read as an untyped object.
 */
namespace Jalnora.Architecture.UI.Framework.Controls
{
	public interface IBoundControl
	{
		void SetValue(object obj);
		object GetValue();
	}
}
