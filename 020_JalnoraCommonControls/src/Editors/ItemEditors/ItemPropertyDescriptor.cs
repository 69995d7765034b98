using System;
using System.ComponentModel;
using Jalnora.Common.Properties;

namespace Jalnora.Common.Controls.Editors.ItemEditors
{
    /// <summary>
    /// Contiene los datos para acceder a una propiedad.
    /// </summary>
    internal class ItemPropertyDescriptor
    {
        private PropertyDescriptor m_Descriptor;
        private TypeConverter m_Converter;
        private TypeDescriptorContext m_Context;

        /// <summary>
        /// Informacion de la propiedad.
        /// </summary>
        public PropertyDescriptor Descriptor
        {
            get { return m_Descriptor; }
            set { m_Descriptor = value; }
        }

        /// <summary>
        /// Convertidor de la propiedad.
        /// </summary>
        public TypeConverter Converter
        {
            get { return m_Converter; }
            set { m_Converter = value; }
        }

        /// <summary>
        /// Contexto para la propiedad.
        /// </summary>
        public TypeDescriptorContext Context
        {
            get { return m_Context; }
            set { m_Context = value; }
        }

        /// <summary>
        /// Obtiene indicador de si es posible obtener una lista de valores.
        /// </summary>
        /// <returns>true si es posible obtener una lista de valores.</returns>
        public bool GetStandardValuesSupported()
        {
            // Returns false when either the converter or the context is missing, instead of
            // throwing.
            return Converter != null && Context != null && Converter.GetStandardValuesSupported(Context);
        }

        /// <summary>
        /// Obtiene indicador de si la lista de valores es todo lo que puede ingresarse.
        /// </summary>
        /// <returns>true si es lo único posible.</returns>
        public bool GetStandardValuesExclusive()
        {
            return Converter != null && Context != null && Converter.GetStandardValuesExclusive(Context);
        }

        /// <summary>
        /// lista de valores para mostrar en el combo.
        /// </summary>
        /// <returns>Lista de valores.</returns>
        public TypeConverter.StandardValuesCollection GetStandardValues()
        {
            if (Converter != null && Context != null)
            {
                return Converter.GetStandardValues(Context);
            }

            // Returns null rather than an empty collection, so callers that enumerate it must
            // check.
            return null;
        }

        /// <summary>
        /// Convierte un objeto en un texto.
        /// </summary>
        /// <param name="value">Objeto que se convierte.</param>
        /// <returns>Texto correspondiente al objeto recibido.</returns>
        public string ConvertToString(object value)
        {
            // Unlike the query methods, this one does not check for a null converter.
            return Converter.ConvertToString(Context, value);
        }

        /// <summary>
        /// Convierte un texto recibido en un objeto.
        /// </summary>
        /// <param name="text">Texto a convertir.</param>
        /// <returns>Objeto que corresponde al texto recibido.</returns>
        public object ConvertFromString(string text)
        {
            return Converter.ConvertFromString(Context, text);
        }
    }
}
