namespace CaldaTro.Common.Objects.WindowsDesign
{
	/// <summary>
	/// The window designer's UserMode as the rectangle resolvers compare it: the control (full)
	/// designer is 0 and the layout designer 2, as CaldaTro.Resolvers.UserMode numbers them.
	/// </summary>
	internal enum WndUserMode
	{
		Control = 0,
		Layout = 2,
	}
}
