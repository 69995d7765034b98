using GeneXus.Application;
using GeneXus.Utils;
using System.Collections.Generic;

namespace Jalnora.GXplorer.Common.UserTypes
{
	/// <summary>
	/// Conditional style entry: an operator, one or two values and a style, serialized to JSON
	/// under the same property names.
	/// </summary>
	public class ConditionalStyle : GxUserType
	{
		private string m_operator;
		private string m_value1;
		private string m_value2;
		private string m_style;

		/// <summary>
		/// Construye una instancia de <see cref="ConditionalStyle"/>.
		/// </summary>
		public ConditionalStyle()
		{
			// Operator defaults to EQ so a new instance always holds an accepted operator.
			m_operator = "EQ";
		}

		/// <summary>
		/// Construye una instancia de <see cref="ConditionalStyle"/>.
		/// </summary>
		/// <param name="context">Contexto de genexus</param>
		public ConditionalStyle(IGxContext context)
		{
			m_operator = "EQ";
		}

		/// <summary>
		/// Accessor para la propiedad X/Value1/Value2/Style
		/// </summary>
		public string gxTpr_Operator
		{
			get { return m_operator;}
			set 
			{
				// Any value outside the seven accepted codes, including null, falls back to EQ
				// rather than failing.
				if (((value=="EQ") || 
					(value=="LT") || 
					(value=="GT") || 
					(value=="LE") || 
					(value=="GE") ||
					(value=="NE") || 
					(value=="IN")))
				{
					m_operator = value;
				}
				else
				{
					m_operator ="EQ";
				}

				// Only IN keeps a second value; switching to any other operator clears Value2, so
				// set the operator before Value2.
				if (m_operator != "IN")
				{
					m_value2 = null;
				}
			}
		}

		/// <summary>
		/// Accessor para la propiedad X/Value1/Value2/Style
		/// </summary>
		public string gxTpr_Value1
		{
			get { return m_value1;}
			set {m_value1=value;}
		}

		/// <summary>
		/// Accessor para la propiedad X/Value1/Value2/Style
		/// </summary>
		public string gxTpr_Value2
		{
			get
			{
				// Value2 reads as null unless the operator is IN, even if a value was stored
				// earlier.
				if (gxTpr_Operator == "IN")
				{
					return m_value2;
				}
				else
				{
					return null;
				}
			}
			set
			{
				// Assigning Value2 while the operator is not IN stores null, so the assignment is
				// silently dropped.
				m_value2 = (gxTpr_Operator == "IN") ? value : null;
			}
		}

		/// <summary>
		/// Accessor para la propiedad X/Value1/Value2/Style
		/// </summary>
		public string gxTpr_Style
		{
			get
			{
				return m_style;
			}
			set
			{
				m_style = value;
			}
		}

		/// <summary>
		/// Serializador de la propiedad X/Value1/Value2/Style a un formato JSON
		/// </summary>
		public override void ToJSON()
		{
			// JSON writes the fields directly, so Value2 appears as null for every operator other
			// than IN.
			this.AddObjectProperty("Operator", m_operator);
			this.AddObjectProperty("Value1", m_value1);
			this.AddObjectProperty("Value2", m_value2);
			this.AddObjectProperty("Style", m_style);
		}

		/// <summary>
		/// Obtiene el listado de captions de las sub-propiedades de una condición.
		/// </summary>
		/// <returns>Devuelve la lista con los captions de cada propiedad.</returns>
		public static List<string> GetPropertyCaptions()
		{
			List<string> list = new List<string>();

			// Captions are listed in the same order as the serialized properties: Operator,
			// Value1, Value2, Style.
			list.Add("Operator");
			list.Add("Value 1");
			list.Add("Value 2");
			list.Add("Style");

			return list;
		}
	}
}
