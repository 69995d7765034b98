using GeneXus.Application;
using GeneXus.Utils;
using System.Collections.Generic;

namespace Jalnora.GXplorer.Common.UserTypes
{
	/// <summary>
	/// Style applied to a specific column or row value, optionally propagated to the whole row or
	/// column.
	/// </summary>
	public class ValueStyle : GxUserType
	{
		private string m_value;
		private string m_style;
		/// <summary>
		/// Defaults to false, so a style applies only to the matching value unless Propagate is
		/// set.
		/// </summary>
		private bool m_propagate;

		/// <summary>
		/// Construye una instancia de <see cref="ValueStyle"/>.
		/// </summary>
		public ValueStyle()
		{
		}

		/// <summary>
		/// Construye una instancia de <see cref="ValueStyle"/>.
		/// </summary>
		/// <param name="context">Contexto de genexus</param>
		public ValueStyle(IGxContext context)
		{
		}

		/// <summary>
		/// Accessor para la propiedad Column Values/Value
		/// </summary>
		public string gxTpr_Value
		{
			get { return m_value;}
			set {m_value=value;}
		}

		/// <summary>
		/// Accessor para la propiedad Column Values/Style
		/// </summary>
		public string gxTpr_Style
		{
			get { return m_style;}
			set {m_style = value;}
		}

		/// <summary>
		/// Accessor para la propiedad Column Values/Propagate
		/// </summary>
		public bool gxTpr_Propagate
		{
			get { return m_propagate; }
			set { m_propagate = value; }
		}

		/// <summary>
		/// Serializador de la propiedad Column Values a un formato JSON
		/// </summary>
		public override void ToJSON()
		{
			this.AddObjectProperty("Value", m_value);
			this.AddObjectProperty("Style", m_style);
			// Propagate is serialized as a boolean, unlike the string properties.
			this.AddObjectProperty("Propagate", m_propagate);
		}

		/// <summary>
		/// Obtiene el listado de captions de las sub-propiedades de un columnvalue/rowvalue.
		/// </summary>
		/// <returns>Devuelve la lista con los captions de cada propiedad.</returns>
		public static List<string> GetPropertyCaptions()
		{
			List<string> list = new List<string>();
			list.Add("Value");
			list.Add("Style");
			// The caption for Propagate describes its effect rather than repeating the property
			// name.
			list.Add("Apply to entire row/column");
			return list;
		}
	}
}
