namespace Jalnora.FrameworkDE.Controls
{
	/// <summary>
	/// A page of a tabbed window. A page builds its editor when it is first shown and frees what it
	/// holds when the window is disposed.
	/// </summary>
	public class GxTabPage : Crownwood.Magic.Controls.TabPage
	{
		public virtual void CreateEditor()
		{
		}

		public virtual void Release()
		{
		}
	}
}
