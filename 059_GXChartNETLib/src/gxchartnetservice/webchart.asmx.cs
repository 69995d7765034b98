/*
 * Exposes a web method that renders a chart from an XML description and returns a link to the
 * saved image. MakeChart loads the source into a GxChart.Chart, applies the display options
 * through properties and setters, and renders the chart. It then encodes the image at quality 100
 * in the requested format, or as PNG when no encoder matches. The file is written under the
 * TempImagePath setting and handed to ImageCollector, and its name is appended to the
 * ChartImageURL setting. Both settings are joined by plain concatenation, so each needs its own
 * trailing separator.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using System.IO;
using System.Drawing.Imaging;
using System.Configuration;

namespace gxchartnetservice
{
	public class webchart : System.Web.Services.WebService
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Shared by all requests and seeded with the current second; GenerateFileName locks it
		/// before use.
		/// </summary>
		private static System.Random random = new System.Random(DateTime.Now.Second);

		public webchart()
		{
			//CODEGEN: This call is required by the ASP.NET Web Services Designer
			InitializeComponent();
		}

		#region Component Designer generated code
		
		private void InitializeComponent()
		{
		}

		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);		
		}
		
		#endregion

		[WebMethod]
		public string MakeChart(string Source, int Width,int Height,string Type,string Title,string Legend,string Labeltitle,
			string Datatitle,string BackgroundColor1,string BackgroundColor2,string GraphBackgroundColor1,
			string GraphBackgroundColor2,int Markers,int Border,int Shadow,int Alpha,string Codec )
		{
			
			string ret="";
			string codec="png";
			// "jpg" becomes "jpeg" so that it matches an image MIME type; the lowercase codec
			// holds the PNG fallback.
			if (Codec.ToLower().CompareTo("jpg")==0)
			{
				Codec="jpeg";
			}
			GxChart.Chart ch = new GxChart.Chart("jalnora"); 
			ch.fromXML(Source);
			
			// Alpha is clamped to the range 0 to 255.
			Alpha=Alpha>255?255:Alpha;
			Alpha=Alpha<0?0:Alpha;
			ch.addProperty("alpha",Alpha);
			ch.addProperty("border",Border);
			ch.addProperty("shadow",Shadow);
			ch.addProperty("values",Markers);
			ch.addProperty("bgc1",BackgroundColor1);
			ch.addProperty("bgc2",BackgroundColor2);
			ch.addProperty("gbgc1",GraphBackgroundColor1);
			ch.addProperty("gbgc2",GraphBackgroundColor2);
			ch.addProperty("legend",Legend);
				
			ch.setType(Type);
			ch.setTittle(Title);
			ch.setDomainLabel(Labeltitle);
			ch.setRangeLabel(Datatitle);
			ch.setHeight(Height);
			ch.setWidth(Width);
			ch.getGraph();
			string path = System.Configuration.ConfigurationSettings.AppSettings["TempImagePath"];
			string s2=System.Configuration.ConfigurationSettings.AppSettings["ChartImageURL"];
			System.Drawing.Imaging.Encoder parameters=System.Drawing.Imaging.Encoder.Quality;
			EncoderParameters evp=new EncoderParameters(1);
			EncoderParameter ep=new EncoderParameter(parameters,100L);
			evp.Param[0]=ep;
			ImageCodecInfo ici = GxChart.GXChartUtils.GetEncoderInfo("image/"+Codec);
			if (ici==null)
			{
				ici = GxChart.GXChartUtils.GetEncoderInfo("image/"+codec);
			}
			// The extension comes from the encoder actually chosen, so a fallback to PNG also
			// changes the extension, and "jpeg" is saved as ".jpg".
			Codec = ici.MimeType.Substring("image/".Length).ToLower();
			if(Codec.ToLower().CompareTo("jpeg")==0)
			{
				Codec="jpg";
			}
			string file = GenerateFileName()+ "."+Codec;
			ch.getImage().Save(path+file,ici,evp);
			GxChart.ImageCollector.AddToGC(path+file);
			ret=s2+file;
			return ret;
		}

		private string GenerateFileName()
		{
			//Create the filename fot the image
			string filename = "";
			do 
			{
				// System.Random must not be used from several threads at once, so calls from
				// parallel requests are serialized here.
				lock(random)
				{
					filename = "gxchart" + Math.Abs(random.Next());
				}
			} while(File.Exists(filename));
			
			return filename;
		}

	}
}
