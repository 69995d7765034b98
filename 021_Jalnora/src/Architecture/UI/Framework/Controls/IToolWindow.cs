using System;
using System.Drawing;
using System.Windows.Forms;

namespace Jalnora.Architecture.UI.Framework.Controls
{
	/// <summary>
	/// An instance of IToolWindow is a dockable tool window
	/// that the Architecture creates, keeps track of, and saves/restores for you.
	/// </summary>
	public interface IToolWindow
	{
		/// <summary>
		/// The Id property is used by the Architecture to save, restore,
		/// and keep track of your toolwindow.  The Id is used to instantiate
		/// an instance of your toolwindow if there is not -yet- an instance
		/// of your toolwindow.
		/// </summary>
		Guid Id{ get; }

		/// <summary>
		/// Control is the WinForms control that is the tool window.
		/// </summary>
		Control Control{ get; }

        /// <summary>
        /// Gets or sets the name of your tool window presented do the user.
        /// </summary>
        string ToolName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the Icon for the toolwindow handle.
        /// </summary>
        Icon Icon
        {
            get;
        }

        /// <summary>
        /// Gets the bitmap for the toolwindow handle.
        /// </summary>
        Bitmap Bitmap
        {
            get;
        }
                
        /// <summary>
        /// Keyboard shortcut for the tool window.
        /// </summary>
        Shortcut Shortcut
        {
            get;
        }
        /// <summary>
        /// Implement to provide whatever behavior you want for this toolwindow
        /// when the user requests to reset the toolwindow positions and their contents.
        /// </summary>
        void Reset();

        /// <summary>
        /// Whether the tool window is listed in the View menu.
        /// </summary>
        bool ShowInViewMenu {get; }
	}
}
