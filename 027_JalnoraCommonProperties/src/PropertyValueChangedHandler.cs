namespace Jalnora.Common.Properties
{
	/// <summary>
	/// Event handler for the event fired when a property value is changed.
	/// </summary>
	/// <param name="sender">The sender of the event.</param>
	/// <param name="e">PropertyValueChangedArgs instance containing the property values that have changed.</param>
	public delegate void PropertyValueChangedHandler(object sender, PropertyValueChangedArgs e);

	/// <summary>
	/// Event handler for the internal event fired when a property value is changed.
	/// </summary>
	/// <param name="sender">The sender of the event.</param>
	/// <param name="e">PropertyValueChangedArgs instance containing the property values that have changed.</param>
	public delegate void PropertyValueChangedInternalHandler(object sender, PropertyValueChangedArgs e);

	/// <summary>
	/// Callback for a property whose value becomes valid or invalid, identified by name. The error
	/// flag is true when the property's value has become invalid and false when it is valid again;
	/// no event-args object is passed.
	/// </summary>
	public delegate void PropertyValueErrorHandler(object sender, string propertyName, bool error);

	/// <summary>
	/// Event handler for the event fired when a string property is deserialized.
	/// </summary>
	/// <param name="stringProperty">StringProperty instance.</param>
	public delegate void StringPropertyDeserializedHandler(StringProperty stringProperty);
}
