/*
 * Marks a class, possibly several times, with the name of a property that holds a dynamic form
 * declaration, how that declaration is given and which form type it is for.
 */
using System;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class DynamicFormDeclarationAttribute : Attribute
    {
        /// <summary>
        /// Leaves PropertyName null and DeclarationType at its enum default; only Type is set, to
        /// Execution.
        /// </summary>
        public DynamicFormDeclarationAttribute()
        {
            Type = DynamicFormType.Execution;
        }

        /// <summary>
        /// Defaults to a Fixed declaration for Execution.
        /// </summary>
        public DynamicFormDeclarationAttribute(string propertyName)
            : this(propertyName, DynamicFormDeclarationType.Fixed, DynamicFormType.Execution) { }

        public DynamicFormDeclarationAttribute(string propertyName, DynamicFormDeclarationType declarationType)
            : this(propertyName, declarationType, DynamicFormType.Execution) { }

        public DynamicFormDeclarationAttribute(string propertyName, DynamicFormDeclarationType declarationType, DynamicFormType type)
        {
            PropertyName = propertyName;
            DeclarationType = declarationType;
            Type = type;
        }
        
        public string PropertyName { get; set; }
        
        public DynamicFormType Type { get; set; }

        public DynamicFormDeclarationType DeclarationType { get; set; }
    }
}
