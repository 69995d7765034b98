namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
    public enum DynamicFormDeclarationType
    {
        /// <summary>
        /// Fixed means a set form; RelevantData is the other choice, and zero is Fixed.
        /// </summary>
        Fixed = 0,
        RelevantData = 1,
        // 071's names: a set form, or a structure given by a relevant datum.
        Form = Fixed, Structure = RelevantData
    }
}
