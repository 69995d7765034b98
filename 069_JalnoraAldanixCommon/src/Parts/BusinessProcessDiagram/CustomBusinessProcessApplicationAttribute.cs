using System;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
    /// <summary>
    /// Defines a custom attribute that can be applied to built-in workflow objects (like processes, tasks, etc).
    /// The attribute specifies where the built-in object type can be applied in the business process diagram,
    /// based on its context (i.e. the executable object it is used in).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class CustomBusinessProcessApplicationAttribute : Attribute
    {
        ///<summary>
        /// Default constructor
        ///</summary>
        public CustomBusinessProcessApplicationAttribute() { }
        /// <summary>
        /// Usefull constructor
        /// </summary>
        /// <param name="type"></param>
        /// <param name="propertyName"></param>
        public CustomBusinessProcessApplicationAttribute(CustomBusinessProcessApplicationType type, string propertyName)
        {
            // Several of these attributes may sit on one class, one for each application type and
            // property pair.
            Type = type;
            PropertyName = propertyName;
        }
        /// <summary>
        /// The applance type.
        /// </summary>
        public CustomBusinessProcessApplicationType Type { get; set; }

        /// <summary>
        /// The name of the property to described.
        /// </summary>
        public string PropertyName { get; set; }
    }
}
