namespace Jalnora.Architecture.UI.Framework.Objects
{
    //Notifies the view is saved the changes from the view
    public delegate void DataSavedEventHandler(object sender, object data);
}
