/*
 * Declares the contract every chart type follows and the factory contract that hands out charts. A
 * caller configures an IChart through its setters and its addSerie overloads, which take decimal,
 * int or Int16 arrays or a prepared GXChartSerie. It then calls getImage to obtain the rendered
 * bitmap, and getErrorCode reports any error as an integer. IChartFactory returns a chart either
 * for the type stored by setChartType or for a type passed directly.
 */
namespace GxChart{

	using System;
	using System.Drawing;
    using System.Drawing.Text;


	/// <summary>
	/// Interface IChart, utilizada para generar chart de tipo GXChart
	/// </summary>
	public interface IChart
	{
		/// <summary>
		/// Retorna un objeto Bitmap con los graficos ya implementados
		/// </summary>
		Bitmap getImage();
		/// <summary>
		/// Establece el titulo del grafico
		/// </summary>
		void setTittle(string tittle);
		/// <summary>
		/// Establece el Label del dominio
		/// </summary>
		void setDomainLabel(string domLabel);
		/// <summary>
		/// Establece el label del rango(Labels del eje vertical)
		/// </summary>
		void setRangeLabel(string ranLabel);
		/// <summary>
		/// Establece parametros para la visualizacion del chart.
		/// El formato del string pasado es similar al de los comentarios del chart, "key:value;key:value;..."
		///  sahadow, border, multicolor, values, alpha
		/// </summary>
		void setCustomProperties(string prop);
		/// <summary>
		/// Establece la serie(datos) del chart
		/// </summary>
		void addSerie(GXChartSerie serie);
		/// <summary>
		/// Agrega un serie decimal con Values, y con Nombre Name
		/// </summary>
		void addSerie(decimal[] Values,string Name);
		/// <summary>
		/// Agrega un serie entero con Values, y con Nombre Name
		/// </summary>
		void addSerie(int[] Values,string Name);
		/// <summary>
		/// Agrega un serie Short con Values, y con Nombre Name
		/// </summary>
		void addSerie(Int16[] Values,string Name);
		/// <summary>
		/// Agrega un serie de categorias
		/// </summary>
		void setCategories(GXChartCategories categories);
		/// <summary>
		/// Agrega un serie de categorias
		/// </summary>
		void setCategories(string[] catNames);
		/// <summary>
		/// Obtiene el codigo de error del chart
		/// </summary>
		int getErrorCode();
		/// <summary>
		/// Size setters that take effect when getImage later renders the bitmap.
		/// </summary>
		void setHeight(int height);
		void setWidth(int width);
		/// <summary>
		/// Adds one named option with an untyped value; the web service passes alpha, border,
		/// shadow, color and legend settings this way.
		/// </summary>
		void addProperty(string Key,object Value);
		/// <summary>
		/// Replaces all series at once through an untyped ArrayList.
		/// </summary>
		void setSeries(System.Collections.ArrayList series);
		void setBGColor(int color);
		/// <summary>
		/// Both return markup text as a string.
		/// </summary>
		string GetHtmlMap();
		string GetHtmlCategoryMap();
	}
	

	/// <summary>
	/// Interfaz IChartFactory, utilizada como base para las Fabricas de charts(posiblemente desechable)
	/// </summary>
	public interface IChartFactory
	{
		/// <summary>
		/// Obtiene un chart, no sabemos que tipo (entiendase por esto un valor que define si es de barras , de lineas, de torta, etc ...)
		/// </summary>
		IChart getChart();
		/// <summary>
		/// Obtiene un chart del tipo asociado al valor enviado en el parametro (si existe, si no se trata como en el caso anterior)
		/// </summary>
		IChart getChart(int type);
		/// <summary>
		/// Establece el valor que identificara a la proxima charta a crear
		/// </summary>
		void setChartType(int type);
	
	}
}
