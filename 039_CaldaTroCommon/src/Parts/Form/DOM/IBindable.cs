namespace CaldaTro.Common.Parts.Form.DOM
{
    /// <summary>
    /// A form element tied to a data object (an attribute, a variable, an image).
    /// </summary>
    public interface IBindable
    {
        object Data { get; }
    }
}
