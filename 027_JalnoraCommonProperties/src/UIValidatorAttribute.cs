using System;

namespace Jalnora.Common.Properties
{
    /// <summary>
    /// Names, on a property type, the IUIValidator that checks a value of that type set from the
    /// interface.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = false, Inherited = true)]
    public class UIValidatorAttribute : Attribute
    {
        private IUIValidator m_Validator;

        public UIValidatorAttribute(Type validatorType)
        {
            ValidatorType = validatorType;
        }

        public Type ValidatorType { get; private set; }

        /// <summary>
        /// An instance of ValidatorType, made on first use.
        /// </summary>
        public IUIValidator Validator
        {
            get { return m_Validator ?? (m_Validator = (IUIValidator)Activator.CreateInstance(ValidatorType, true)); }
        }
    }
}
