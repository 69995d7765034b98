namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
    public enum DynamicFormDeclarationType
    {
        /// <summary>
        /// Fixed means a set form; RelevantData is the other choice, and zero is Fixed.
        /// </summary>
        Fixed = 0,
        RelevantData = 1
    }
}
