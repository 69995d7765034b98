/*
 * Renders a chart from query or form parameters and returns it as an image or as an HTML image
 * map. Page_Load reads the size, titles, styling, categories and numbered value series into one
 * Chart, optionally loading data first from an http or https XML address. It then applies the
 * settings and calls getGraph. Finally it replaces the response with encoded image bytes or the
 * map text that the request type selects.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using GxChart;
using GXChartNETLib;

namespace gxchartnetservice
{
	/// <summary>
	/// Summary description for WebForm1.
	/// </summary>
	public class WebForm1 : System.Web.UI.Page
	{
		/// <summary>
		/// Does all the work on load: every parameter is optional and falls back to the defaults
		/// declared below, and the method writes nothing when no data source or series was given.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			RequestType requestType = RequestType.Image;
			string mapId = "";
			string charttype="PIE";
			string charttitle="";
			string domainlabel="";
			string rangelabel="";
			string sourceurl="http://charts.example/chart.xml";
			string codec="png";
			int height=320;
			int width=500;
			GxChart.Chart g=new Chart("jalnora");
			GXChartSerie s=new GXChartSerie();
			//Obtiene el tipo de request
			if (Request.Params["getmap"]!=null)
			{
                requestType = RequestType.Map;
				mapId = Request.Params["getmap"];
			}
			if (Request.Params["getcatmap"]!=null)
			{
                requestType = RequestType.CategoryMap;
				mapId = Request.Params["getcatmap"];
			}
			//Obtiene el tipo de Chart
			if (Request.Params["type"]!=null)
				charttype=Request.Params["type"];

			//Calcula el alto
			if (Request.Params["height"]!=null)
				height=Convert.ToInt32(Request.Params["height"]);

			//Calcula el Ancho
			if (Request.Params["width"]!=null)
				width=Convert.ToInt32(Request.Params["width"]);

			// Series parameters are numbered from 1, but a source1 address takes slot 1, so
			// reading then starts at Series2; if the counter is still 1 after the series loop,
			// there was no data and the method returns early.
			int iSerie=1;

			if (Request.Params["source1"]!=null)
			{
				iSerie++;
				sourceurl=Request.Params["source1"];
				//Los datos se leen de una direccion web, nunca de un archivo del servidor
				if (!sourceurl.StartsWith("http://", StringComparison.OrdinalIgnoreCase) && !sourceurl.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
					throw new HttpException(400, "source1 is not an http or https address");
				g.fromXML(sourceurl);
			}

			// The flag is assigned in both branches, so every request sets it rather than keeping
			// it from an earlier one.
			if (Request.Params["hatch"]!=null &&  Request.Params["hatch"].CompareTo("1")==0)
				ChartBrushes.IdHatched=true;
			else
				ChartBrushes.IdHatched=false;

			if (Request.Params["title"]!=null)
				charttitle = Request.Params["title"];

			if (Request.Params["rantitle"]!=null)
				rangelabel = Request.Params["rantitle"];
			// When both are given, datatitle overrides rantitle, and labeltitle below overrides
			// domtitle.
			if (Request.Params["datatitle"]!=null)
				rangelabel = Request.Params["datatitle"];

			if (Request.Params["domtitle"]!=null)
				domainlabel = Request.Params["domtitle"];
			if (Request.Params["labeltitle"]!=null)
				domainlabel = Request.Params["labeltitle"];

			if (Request.Params["background"] != null)
			{
				string strBG = Request.Params["background"];
				try
				{
				    // The colour becomes an "R,G,B" string stored as both gradient ends, giving a
				    // flat background; a value that fails to convert is ignored and leaves the
				    // colours unchanged.
				    System.Drawing.Color bg = Util.getColor(strBG);
                    string rgb=bg.R.ToString()+","+bg.G.ToString()+","+bg.B.ToString();
				    g.addProperty("bgc1",rgb);
					g.addProperty("bgc2",rgb);
				}
				catch (Exception)
				{
				}
			}
			if (Request.Params["categoryFontSize"] != null)
				g.addProperty("categoryfontsize",Convert.ToInt32(Request.Params["categoryFontSize"]));
			if (Request.Params["titleFontSize"] != null)
				g.addProperty("titlefontsize",Convert.ToInt32(Request.Params["titleFontSize"]));
			if (Request.Params["alpha"] != null)
			{
				int alfa = Convert.ToInt32(Request.Params["alpha"]);
				// Clamps to the byte range of an alpha channel, so 300 becomes 255 and -5 becomes
				// 0.
				alfa = (alfa > 255 ? 255 : alfa);
				alfa = (alfa < 0 ? 0 : alfa);
				g.addProperty("alpha", alfa);
			}
			if (Request.Params["border"] != null)
				g.addProperty("border",Convert.ToInt32(Request.Params["border"]));
			if (Request.Params["shadow"] != null)
				g.addProperty("shadow",Convert.ToInt32(Request.Params["shadow"]));
			if (Request.Params["values"] != null)
				g.addProperty("values",Convert.ToInt32(Request.Params["values"]));
			if (Request.Params["markers"] != null)
				g.addProperty("values",Convert.ToInt32(Request.Params["markers"]));
			if (Request.Params["bgc1"] != null)
				g.addProperty("bgc1",Request.Params["bgc1"]);
			if (Request.Params["bgc2"] != null)
				g.addProperty("bgc2",Request.Params["bgc2"]);
			if (Request.Params["gbgc1"] != null)
				g.addProperty("gbgc1",Request.Params["gbgc1"]);
			if (Request.Params["gbgc2"] != null)
				g.addProperty("gbgc2",Request.Params["gbgc2"]);
			if (Request.Params["legend"] != null)
				g.addProperty("legend",Request.Params["legend"]);
			if (Request.Params["logo"] != null)
				g.addProperty("logo",Request.Params["logo"]);
			g.addProperty("logo",Request.Params["logo"]);
			if (Request.Params["scale"] != null)
				g.addProperty("scale",Request.Params["scale"]);
			if (Request.Params["skipzero"] != null)
				g.addProperty("skipzero",true);



			if (Request.Params["Colors"]!=null)
			{
                string strColors=Request.Params["Colors"];
				string[] colors=strColors.Split(new Char [] {','});
				g.addProperty("colors",colors);
			}
			if (Request.Params["CategoryOrder"]!=null)
			{
				string ro=Request.Params["CategoryOrder"].ToLower();
				// The stored flag is false when the value begins with "rev" in any case, and true
				// for anything else, such as "normal".
				g.addProperty("ReverseOrder",!ro.StartsWith("rev"));
			}
			if (Request.Params["nobackground"]!=null)
			{
				g.addProperty("nobackground",true);
			}
			if (Request.Params["categoriesAsLink"]!=null)
			{
				g.addProperty("linkcateg",true);
			}

			//Carga las Categorias
			if (Request.Params["Categories"]!=null)
			{
                string strCategories=Request.Params["Categories"];
				// The list must start with the token "values"; "values:Q1,Q2" splits into values,
				// Q1 and Q2, adding the categories Q1 and Q2.
				string[] lCat=strCategories.Split(new Char [] {',',':'});
				if(lCat[0]!=null && lCat[0].ToLower().CompareTo("values")==0) 
				{
					for (int iCat=1;iCat<lCat.Length;iCat++)
					{
						lCat[iCat].Replace("\u002b"," ");
						g.addCategory(lCat[iCat]);
					}
				}
			}
			//Carga las Series
			while(Request.Params["Series"+iSerie.ToString()]!=null)
			{
                string strSerie=Request.Params["Series"+iSerie.ToString()];
				// A series looks like "values:1.5,2" or, with a name, "values:Sales:1.5,2".
				string[] lValues=strSerie.Split(new Char [] {',',':'});
				if(lValues[0]!=null && lValues[0].ToLower().CompareTo("values")==0) 
				{
					int iVal=1;
					string sSerieName="";
					// A second colon at or after index 7, past "values:", marks a name; for
					// "values:Sales:1.5,2" the tokens are values, Sales, 1.5 and 2, so the name is
					// Sales and values start at token 2.
					if(strSerie.IndexOf(":",7)>0)
					{
						sSerieName=lValues[1];
						sSerieName.Replace("\u002b"," ");
						iVal=2;
					}
					s=new GXChartSerie();
					s.setName(sSerieName);
					for (int iVals=iVal;iVals<lValues.Length;iVals++)
					{
                        string strValue=lValues[iVals];
						// Swaps "." for the current culture's decimal separator so "1.5" still
						// parses as one and a half where the separator is a comma; blank tokens
						// are skipped.
						strValue=strValue.Replace(".",NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
						if (strValue.Trim().Length>0)
							s.addValue(Decimal.Parse(strValue.Trim(), NumberStyles.Number));
					}
					g.addSerie(s);
				}
				iSerie++;
			}

			//Verifica si existen Series de datos
			if(iSerie==1)
				return;

			if (Request.Params["codec"]!=null)
				codec=Request.Params["codec"];
			
			// All settings are applied before getGraph, and the image or map is read only after
			// it.
			g.setType(charttype);
			g.setTittle(charttitle);
			g.setDomainLabel(domainlabel);
			g.setRangeLabel(rangelabel);
			g.setHeight(height);
			g.setWidth(width);
			g.getGraph();
			// Clearing headers and content drops any page markup so only the chart output is sent.
			Response.Clear();
			Response.ClearHeaders();
			Response.ClearContent();
			if ((requestType == RequestType.Image))
			{
				// "jpg" is mapped to "jpeg" so the content type reads image/jpeg.
				if (codec.ToLower().CompareTo("jpg")==0)
					codec="jpeg";
				Response.ContentType = "image/" + codec;
	 			MemoryStream ms = new MemoryStream();
				Encoder myEncoder = Encoder.Quality;
				EncoderParameters myEncoderParameters = new EncoderParameters(1);
				EncoderParameter myEncoderParameter = new EncoderParameter(myEncoder, 100L);
				myEncoderParameters.Param[0] = myEncoderParameter;
				ImageCodecInfo i=GXChartUtils.GetEncoderInfo(Response.ContentType);
				// When no encoder is found for the requested MIME type, the output falls back to
				// PNG.
				if(i==null)
				{
					codec="png";
					Response.ContentType = "image/" + codec;
					i=GXChartUtils.GetEncoderInfo(Response.ContentType);
				}
				// The image is encoded at quality 100 into memory, then written as one byte array.
				g.getImage().Save(ms,i , myEncoderParameters);
				byte[] bytes=ms.ToArray();
				Response.BinaryWrite(bytes);
				Response.End();
			}
			else if (requestType == RequestType.Map)
			{
				Response.ContentType = "Text/Html";
				string mapStr = g.GetHtmlMap();
				if (!string.IsNullOrEmpty(mapStr))
					Response.Write(string.Format(mapStr, HttpUtility.HtmlEncode(mapId)));
				Response.End();
			}
			if (requestType == RequestType.CategoryMap)
			{
				Response.ContentType = "Text/Html";
				string mapStr = g.GetHtmlCategoryMap();
				if (!string.IsNullOrEmpty(mapStr))
					Response.Write(string.Format(mapStr, HttpUtility.HtmlEncode(mapId)));                
				Response.End();
			}

		}

		#region Web Form Designer generated code

		/// <summary>
		/// Chooses the response body: image bytes by default, or HTML map text when getmap or
		/// getcatmap is present.
		/// </summary>
		private enum RequestType
		{
			Image,
			Map,
			CategoryMap
		}


		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent runs first so the Load handler is attached before base
			// initialisation.
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
