using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Framework.Selection;

namespace Jalnora.Architecture.UI.Framework.Objects
{
	//Defines the interface for the custom user control that instantiates to actually display
	//the object data in the editor canvas.
	public interface IGxView : ISelectionContainer
	{
		IViewed Viewed { get; set; }			//The object's viewed to work with
		bool ReadOnly { get; set; }             //Sets if the document is read only or not
		/// <summary>
		/// UpdateView and UpdateData move data in opposite directions. Calling the wrong one
		/// overwrites the widgets' edits or the viewed data.
		/// </summary>
		void UpdateView();			//Triggers logic to w/r viewed data to the widgets
		void UpdateData();			//Triggers logic to w/r data to the viewed object
		void Activate();			//Notifies the view to take focus and activate itself after having the viewed data set externally.
		void BeforeSaveDocument();   //Notifies the view that the document is about to be saved.

		event DataChangedEventHandler DocumentDataChanged;
        void Initialize(OpenInformation info);

        /// <summary>
        /// Ends the view's use; it pairs with Initialize.
        /// </summary>
        void Release();
	}
}
