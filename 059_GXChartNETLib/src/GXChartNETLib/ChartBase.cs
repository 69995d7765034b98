/*
 * Renders charts onto a lazily created bitmap through a shared Graphics object, and builds HTML
 * image-map AREA strings for regions the user can click. Series, categories and options arrive
 * through setSeries, addSerie, setCategories and addProperty. recalculateAreas or
 * recalculateAreasPie then sizes the margins from measured text. drawBackground comes next, then
 * drawAxis or drawPolar, which shift the series values by ZeroShift and draw ticks, grid and
 * labels; drawLabelBox and drawTittle add the legend and titles. Margins, maxRVal, IsH and
 * ZeroShift are state that earlier calls write and later calls read, so call order matters.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using GxChart;

namespace GXChartNETLib
{

	public abstract class ChartBase: GxChart.IChart
	{
		/// <summary>
		/// Minimum pixel width per value label in drawPolar; the code uses the larger of this and
		/// maxRVal + 10.
		/// </summary>
		private const int PIC_PER_VALUE = 30;
		/// <summary>
		/// Written by recalculateAreas; drawLabelBox reads it to walk the legend from the last
		/// series to the first when the chart is horizontal.
		/// </summary>
		private bool IsH = false;
		/// <summary>
		/// Cached largest value, written through setMayor by getMayor, getAmplitud and
		/// getMayorStack.
		/// </summary>
		private decimal _Mayor=0;
		/// <summary>
		/// Turned on by the skipzero key in addProperty.
		/// </summary>
		protected bool skipZero = false;
		/// <summary>
		/// Class-wide default colours; field initializers copy them into each instance at
		/// construction, so changing them affects only charts created afterwards.
		/// </summary>
		internal static System.Drawing.Color _ImgBGColor1=Color.White;
		internal static System.Drawing.Color _ImgBGColor2=Color.White;
		internal static System.Drawing.Color _GraphBGColor1=Color.White;
		internal static System.Drawing.Color _GraphBGColor2=Color.White;
		private System.Drawing.Color m_ImgBGColor1=_ImgBGColor1;
		private System.Drawing.Color m_ImgBGColor2=_ImgBGColor2;
		private System.Drawing.Color m_GraphBGColor1=_GraphBGColor1;
		private System.Drawing.Color m_GraphBGColor2=_GraphBGColor2;
   
		/// <summary>
		/// Holds GXChartSerie objects. IChart.setSeries replaces the whole list, while the Series
		/// setter clears it and refills it. A series' index here also selects its legend colour in
		/// colors.
		/// </summary>
		private System.Collections.ArrayList series      = new System.Collections.ArrayList() ;
		public System.Drawing.Color LinkColor = System.Drawing.Color.Blue;
		/// <summary>
		/// m_map collects value AREA tags and m_catMap collects category AREA tags; each draw call
		/// appends to them and nothing in this class resets them.
		/// </summary>
		private System.Text.StringBuilder m_map = new System.Text.StringBuilder();
		private System.Text.StringBuilder m_catMap = new System.Text.StringBuilder();

		/// <summary>
		/// Created on first access of graph from the current bitmap.
		/// </summary>
		private System.Drawing.Graphics _graph;
		private System.Drawing.Font _tittleFont;
		private System.Drawing.Bitmap _bitmap;


		/// <summary>
		/// The bitmap is created at this size on first access, so setWidth and setHeight must be
		/// called before anything touches graph or bitmap.
		/// </summary>
		private int _ImgWidth=600;
		private int _ImgHeight=350;

		/// <summary>
		/// Defaults only; recalculateAreas and recalculateAreasPie overwrite all four margins for
		/// legend positions 0, 1 and -1.
		/// </summary>
		private int _GraphTopMargin=60;
		private int _GraphBottomMargin=60;
		private int _GraphLeftMargin=50;
		private int _GraphRightMargin=150;
		private int _LabelSpacing=10;
		private string _Tittle="";
		private string _domTitle="";
		private string _ranTitle="";
		/// <summary>
		/// Empty by default, so every loop over categories runs zero times until setCategories is
		/// called.
		/// </summary>
		private string[] _Categories=new string[0];

		private int _tittleX=10;
		private int _tittleY=10;
		private System.Drawing.Color _tittleColor=Color.Black;
		private System.Drawing.Font _CategoryFont;

		private bool _drawBorder=true;
		private System.Drawing.Color _borderColor=Color.Black;
		private System.Drawing.Color _backLinesColor=Color.Gray;
		private int _borderWidth=1;
		private bool _gradientFill=false, _isStacked=false;
		/// <summary>
		/// Pixel width of the widest value label (vertical charts) or widest category name
		/// (horizontal charts); it feeds the left margin and the range-title position.
		/// </summary>
		private int maxRVal;
		/// <summary>
		/// 0 places the legend on the right, 1 on the left and -1 hides it; addProperty can also
		/// set 2 or 3, which the margin and legend code do not handle, so X and Y stay 0 in
		/// drawLabelBox.
		/// </summary>
		protected int labelPosition=0;
		private bool _drawShadow=true;

		protected bool drawValues = true;
		protected bool logo = true;
		/// <summary>
		/// Set from the scale key; when autoScale is false and the smallest value is above zero,
		/// normalizeSeries uses scaleFrom as ZeroShift.
		/// </summary>
		protected bool autoScale = true;
		protected decimal scaleFrom = 0;

		private System.Drawing.Color _CategoryColor=Color.Black;
		/// <summary>
		/// Opacity applied to the pie legend swatches.
		/// </summary>
		private int _alpha=255;
		private string FingerPrint="Powered By GxChart.example";

		/// <summary>
		/// normalizeSeries subtracts this from every stored value; tick labels add it back so the
		/// axes show the original numbers.
		/// </summary>
		public decimal ZeroShift=0;
		/// <summary>
		/// When true, getMayor returns 100 and getMenor returns 0.
		/// </summary>
		protected bool is100=false;
		/// <summary>
		/// Palette indexed by series position in drawLabelBox and by category position + 1 in
		/// drawLabelBoxPie; the colors key overwrites entries in place.
		/// </summary>
		protected System.Drawing.Color[] colors = GxChart.GXChartUtils.createDefaultColorArray();
		/// <summary>
		/// Read only when tittleFont or CategoryFont is first built (LinkFont reads CAT_FONT_HEIGHT
		/// on every access), so changing a font size after a font exists has no effect on that
		/// cached font.
		/// </summary>
		protected float TITLE_FONT_HEIGHT=10;
		protected float CAT_FONT_HEIGHT=8;
		protected int trhColor=0X208;
		/// <summary>
		/// In drawHTicks, true makes the bottom band show the last category; the constructor and
		/// the reverseorder key can change it.
		/// </summary>
		protected bool reverseOrder=true;
		protected bool drawBG = true;
		protected bool m_categAsLink = false;

		public ChartBase()
		{
			// A CategoryOrder value starting with "rev" (any case) sets reverseOrder to false and
			// any other value sets it to true; a missing key keeps the default of true.
			string val = System.Configuration.ConfigurationSettings.AppSettings["CategoryOrder"];
			if(val!=null)
			{
				if (val.ToLower().StartsWith("rev"))
					reverseOrder = false;
				else
					reverseOrder = true;			
			}
		
		}

		private static string JsStringEncode(string s)
		{
			if (s == null)
				return "";
			StringBuilder sb = new StringBuilder(s.Length);
			foreach (char c in s)
			{
				if (char.IsLetterOrDigit(c) || c == ' ')
					sb.Append(c);
				else
					sb.AppendFormat("\\u{0:x4}", (int)c);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Replaces the five characters special in quoted attributes with entities, e.g. A&amp;"B
		/// becomes A&amp;amp;&amp;quot;B; null yields an empty string.
		/// </summary>
		private static string HtmlAttributeEncode(string s)
		{
			if (s == null)
				return "";
			StringBuilder sb = new StringBuilder(s.Length);
			foreach (char c in s)
			{
				switch (c)
				{
					case '&': sb.Append("&amp;"); break;
					case '<': sb.Append("&lt;"); break;
					case '>': sb.Append("&gt;"); break;
					case '"': sb.Append("&quot;"); break;
					case '\'': sb.Append("&#39;"); break;
					default: sb.Append(c); break;
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// rec is a struct copy, so raising a zero width or height to 1 gives the AREA a nonzero
		/// extent without changing the caller's rectangle. COORDS are left, top, right, bottom.
		/// Both JavaScript arguments are the category name. The first format argument is the
		/// literal text {0}, so the map keeps a {0} placeholder in front of .valueClick.
		/// </summary>
		protected void AddCategRecMap(System.Drawing.Rectangle rec,string catName)
		{
			string name = catName;
			if (rec.Height == 0)
				rec.Height = 1;
			if (rec.Width == 0)
				rec.Width = 1;
			
			m_catMap.AppendFormat(@"<AREA href=""javascript:{0}.valueClick('{1}','{2}');"" SHAPE=RECT COORDS=""{3},{4},{5},{6}"" TITLE=""{7}"" >", "{0}", JsStringEncode(catName), JsStringEncode(catName),
				rec.X, rec.Y, rec.X + rec.Width, rec.Y + rec.Height,	HtmlAttributeEncode(name)
				);		
		}

		/// <summary>
		/// The tooltip is "serie cat (value)", e.g. Sales, Q1 and 10 give "Sales Q1 (10)".
		/// drawHTicks passes empty series and value strings, so the title reads " 20 ()" for a tick
		/// labelled 20.
		/// </summary>
		protected void AddRectMap(System.Drawing.Rectangle rec, string serieName, string catName, string value, int valPos)
		{
			string name = String.Format("{0} {1} ({2})", serieName, catName, value);
			if (rec.Height == 0)
				rec.Height = 1;
			if (rec.Width == 0)
				rec.Width = 1;
			
			m_map.AppendFormat(@"<AREA href=""javascript:{0}.valueClick('{1}','{2}');"" SHAPE=RECT COORDS=""{3},{4},{5},{6}"" TITLE=""{7}"" >", "{0}", JsStringEncode(serieName), JsStringEncode(catName),
				rec.X, rec.Y, rec.X + rec.Width, rec.Y + rec.Height,	HtmlAttributeEncode(name)
				);		
		}


		/// <summary>
		/// Same tag as AddRectMap, but as a circle whose COORDS are centre x, centre y and radius;
		/// a radius of zero or less becomes 1.
		/// </summary>
		protected void AddCircleMap(int x,int y,int radius,string serieName, string catName, string value)
		{
			string name = String.Format("{0} {1} ({2})", serieName, catName, value);
			if (radius <= 0)
				radius = 1;
			
			m_map.AppendFormat(@"<AREA href=""javascript:{0}.valueClick('{1}','{2}');"" SHAPE=CIRCLE COORDS=""{3},{4},{5}"" TITLE=""{6}"" >", "{0}", JsStringEncode(serieName), JsStringEncode(catName),
				x,y,radius,	HtmlAttributeEncode(name)
				);		
		}



		/// <summary>
		/// ranTitle is drawn rotated beside the vertical axis by drawTittle; domTitle is drawn
		/// under the plot.
		/// </summary>
		public void setRangeLabel(String rlab){
			 this.ranTitle=rlab;
		}
		public void setDomainLabel(String dlab){
			 this.domTitle=dlab;
		}
		

		protected void recalculateAreas()
		{
			recalculateAreas(false);
		}
		
		/// <summary>
		/// Finds the largest series maximum and the widest series name (the legend width mW), and
		/// the widest category name (mWD). It then sets the four margins for the legend position.
		/// fact is the number of font rows kept below the plot: 3 for vertical charts and 2 for
		/// horizontal ones. For example, a 12 px font gives a vertical bottom margin of (12 + 3) *
		/// 3 = 45.
		/// </summary>
		protected void recalculateAreas(bool H)//H=horizontal
		{
			IsH=H;
			int mW = 0, mWtmp=0;
			decimal mAmp = 0;
			foreach(GXChartSerie s in series)
			{
				if(s.getMayor()>mAmp)
					mAmp = s.getMayor();
				// The first use of graph creates the bitmap at the current ImgWidth and ImgHeight.
				SizeF sizeString = this.graph.MeasureString(s.getName(),CategoryFont);
				mWtmp = (int)sizeString.Width;
				if(mWtmp>mW)
					mW=mWtmp;
			}
			

			
			int mWD=0, mWDtmp=0;
			foreach(string cat in this.Categories)
			{
				SizeF sizeString = graph.MeasureString(cat, CategoryFont);
				mWDtmp = (int)sizeString.Width;
				if (mWDtmp > mWD)
					mWD = mWDtmp;
			}
			// Uses the raw maximum, before normalizeSeries shifts the values.
			maxRVal=IsH?mWD:(int)graph.MeasureString(mAmp.ToString(), CategoryFont).Width;
			int fact = IsH?2:3;
			if(labelPosition == 0)
			{
				// The right margin fits the 10 px swatch, the 14 px text offset and the widest
				// name. Example: with a 12 px font and maxRVal 30, the left margin is 12 + 30 + 20
				// = 62.
				this.GraphLeftMargin = (int)CategoryFont.GetHeight()+maxRVal+20;
				this.GraphRightMargin = mW+10+17;
				this.GraphBottomMargin = ((int)CategoryFont.GetHeight()+3)*fact;
				// With a title, the top margin is two title-font heights; without one, it is one
				// category-font height.
				this.GraphTopMargin = Tittle!=""?(int)tittleFont.GetHeight()*2:(int)CategoryFont.GetHeight();
			}
			if(labelPosition == 1)
			{
				// With the legend on the left, the left margin also holds the legend width, and
				// the right side keeps only 10 px.
				this.GraphLeftMargin = (int)CategoryFont.GetHeight()+maxRVal+10+mW+17;
				this.GraphRightMargin = 10;
				this.GraphBottomMargin = ((int)CategoryFont.GetHeight()+3)*fact;
				this.GraphTopMargin = Tittle!=""?(int)tittleFont.GetHeight()*2:(int)CategoryFont.GetHeight();
			}
			if(labelPosition == -1)
			{
				this.GraphLeftMargin = (int)CategoryFont.GetHeight()+maxRVal+10;
				this.GraphRightMargin = 10;
				this.GraphBottomMargin = ((int)CategoryFont.GetHeight()+3)*fact;
				this.GraphTopMargin = Tittle!=""?(int)tittleFont.GetHeight()*2:(int)CategoryFont.GetHeight();
			}
			// With no range title there is no rotated text to make room for, so the left margin
			// shrinks by 10.
			if(ranTitle.CompareTo("")==0){
				GraphLeftMargin -=10;
			}
			
			
		}

		public void drawBorder()
		{
			if(Border)
			{
				Pen p = new Pen(borderColor,this.borderWidth);
				// The rectangle is inset by the pen width so its right and bottom edges stay
				// inside the bitmap.
				graph.DrawRectangle(p,0,0,ImgWidth-borderWidth,ImgHeight-borderWidth);
			}
		}

		public void drawBackground(){
			if(drawBG)
			{
                // The whole image gets a gradient between the two image colours; the nobackground
                // key turns this off.
                Brush b = ChartBrushes.LINEARD(0, 0, ImgWidth, ImgHeight, ImgBGColor1, ImgBGColor2);
                graph.FillRectangle(b, 0, 0, ImgWidth, ImgHeight);
			}
		}
		

		public void drawTittle(){
			drawTittle(true);
		}

		public void drawTittle(bool axisTitle){
			// Centres the title horizontally by subtracting half its measured width from half the
			// image width.
			tittleX = (int)(ImgWidth/2-graph.MeasureString(Tittle,tittleFont).Width/2);
			graph.DrawString(Tittle,tittleFont,ChartBrushes.SOLID(tittleColor),tittleX,tittleY);
			int degree = 90;
			// After the -90° rotation, the drawing x value becomes the device's vertical position,
			// measured upward from the bottom. Starting at -ImgHeight + Xe therefore centres the
			// range title vertically, while GraphLeftMargin - maxRVal - 20 places it left of the
			// value labels. The +90° Prepend rotation below restores the transform.
			graph.RotateTransform(-degree,MatrixOrder.Prepend);
			Font fontBold = new Font(CategoryFont.FontFamily,CategoryFont.Size,FontStyle.Bold);
			int Xe = (int)(ImgHeight/2-graph.MeasureString(ranTitle,fontBold).Width/2);
			if(axisTitle)
				graph.DrawString(this.ranTitle,fontBold,ChartBrushes.SOLID(tittleColor),-ImgHeight+Xe,GraphLeftMargin-maxRVal-20);
			graph.RotateTransform(degree,MatrixOrder.Prepend);
			// Centres the domain title under the plot area, not under the whole image.
			int Ye = GraphLeftMargin+(int)(graphWitdh/2-graph.MeasureString(this.domTitle,CategoryFont).Width/2);
			if(axisTitle)
				graph.DrawString(this.domTitle,fontBold,ChartBrushes.SOLID(tittleColor),Ye,ImgHeight-CategoryFont.GetHeight()-2);
			Font fp = new Font("Verdana",10,FontStyle.Bold);
			// The mark is drawn in black at alpha 60, bottom-right when the legend is on the right
			// and bottom-left otherwise, so it stays clear of the legend.
			if(logo)
			{
                if (labelPosition != 0)
                    graph.DrawString(FingerPrint, fp, ChartBrushes.SOLID(Color.FromArgb(60, 0, 0, 0)), 2, ImgHeight - fp.GetHeight() - 2);
                else
                    graph.DrawString(FingerPrint, fp, ChartBrushes.SOLID(Color.FromArgb(60, 0, 0, 0)), ImgWidth - 2 - graph.MeasureString(FingerPrint, fp).Width, ImgHeight - fp.GetHeight() - 2);
			}

		}

		public void drawLabelBox(){
			drawLabelBox(0);
		}

		/// <summary>
		/// z shifts the right-hand legend by the 3D depth. The row counter c advances for every
		/// series, so a series with an empty name leaves a blank row. Each swatch is 10x10 with an
		/// optional shadow offset by 8 px. Its gradient runs from the colour to half its
		/// brightness, e.g. (200,100,50) to (100,50,25).
		/// </summary>
		public void drawLabelBox(int z){

			if(labelPosition != -1)
			{
				int c =0;
				int labelSize = (int)CategoryFont.GetHeight();
				Pen p = new Pen(borderColor,borderWidth);
	
				int j=0;
				// Series returns a fresh copy of the list on each access.
				int len = Series.Length;
				int sign = 1;
	
				if(IsH)
				{
					j=len-1;
					len=-1;
					sign=-1;
				}
	
				
				// Walks 0 to len-1 normally, or len-1 down to 0 when horizontal, because len
				// becomes -1 and sign becomes -1.
				for(int i=j;i!=len;i+=sign)
				{
					GxChart.GXChartSerie s = (GxChart.GXChartSerie)Series[i];

					int Y= 0, X =0;
					if(s.getName().Length>0)
					{
						if(this.labelPosition == 0){
							Y = GraphTopMargin+c*(labelSize+LabelSpacing);
							X = z + ImgWidth-GraphRightMargin+LabelSpacing;
						}

						if(this.labelPosition == 1){
							Y = GraphTopMargin+c*(labelSize+LabelSpacing);
							X = LabelSpacing;
						}

						Brush iLeftTop;
						if(drawShadow){
							iLeftTop = ChartBrushes.SOLID(Color.FromArgb(100,Color.Black));
							graph.FillRectangle(iLeftTop,X+8,Y+8,10,10);
						}

						Brush b;
						if(drawShadow)
							b = ChartBrushes.LINEARH(X,Y,10,10,colors[i],Color.FromArgb((int)(colors[i].R*.50),(int)(colors[i].G*.50),(int)(colors[i].B*.50)));
						else
							b = ChartBrushes.SOLID(colors[i]);
						graph.FillRectangle(b,X,Y,10,10);
						graph.DrawRectangle(p,X,Y,10,10);

						s.getName();
						graph.DrawString(s.getName(),CategoryFont,ChartBrushes.SOLID(CategoryColor),X+14,Y);
					}
	
					c++;
				}
			}
			
		}

		public void drawLabelBoxPie(){
			drawLabelBoxPie(0);
		}

		/// <summary>
		/// Lists categories rather than series, because the pie legend shows one row per category.
		/// Position -1 reads maxRVal, which only recalculateAreas sets and which starts at 0.
		/// </summary>
		protected void recalculateAreasPie()
		{
			int mW = 0;
			foreach(string cat in this.Categories)
			{
				int mWtmp = (int)graph.MeasureString(cat, CategoryFont).Width;
				if(mWtmp>mW)
					mW=mWtmp;
			}
			if(labelPosition == 0){
				this.GraphLeftMargin = 0;
				this.GraphRightMargin = mW+10+17;
				this.GraphBottomMargin = (int)CategoryFont.GetHeight()+3;
				this.GraphTopMargin = Tittle!=""?(int)tittleFont.GetHeight()*2:(int)CategoryFont.GetHeight();
			}
			if(labelPosition == 1){
				this.GraphLeftMargin = mW+10+17;
				this.GraphRightMargin = 10;
				this.GraphBottomMargin = (int)CategoryFont.GetHeight()+3;
this.GraphTopMargin = Tittle!=""?(int)tittleFont.GetHeight()*2:(int)CategoryFont.GetHeight();
			}
			if(labelPosition == -1){
				this.GraphLeftMargin = (int)CategoryFont.GetHeight()+maxRVal+10;
				this.GraphRightMargin = 10;
				this.GraphBottomMargin = (int)CategoryFont.GetHeight()+3;
				this.GraphTopMargin = Tittle!=""?(int)tittleFont.GetHeight()*2:(int)CategoryFont.GetHeight();
			}
		}

		/// <summary>
		/// Draws one swatch per category, coloured colors[c+1] at the chart's alpha and shaded to
		/// white. Unlike drawLabelBox, z also shifts the left-hand legend.
		/// </summary>
		public void drawLabelBoxPie(int z){			
			if(labelPosition != -1)
			{
				int c =0;
				int labelSize = (int)CategoryFont.GetHeight();
				Pen p = new Pen(borderColor,borderWidth);

				foreach(string name in this.Categories)
				{
					int Y= 0, X =0;
	
					if(this.labelPosition == 0){
						Y = GraphTopMargin+c*(labelSize+LabelSpacing);
						X = z + ImgWidth-GraphRightMargin+LabelSpacing;
					}

					if(this.labelPosition == 1){
						Y = GraphTopMargin+c*(labelSize+LabelSpacing);
						X = z + LabelSpacing;
					}
					Brush iLeftTop;
					if(drawShadow){
						iLeftTop = ChartBrushes.SOLID(Color.FromArgb(100,Color.Black));
						graph.FillRectangle(iLeftTop,X+8,Y+8,10,10);
					}
					
					graph.FillRectangle(ChartBrushes.LINEARD(X,Y,10,10,Color.FromArgb(alpha,colors[c+1]),Color.White),X,Y,10,10);
					graph.DrawRectangle(p,X,Y,10,10);
					
					graph.DrawString(name,CategoryFont,ChartBrushes.SOLID(CategoryColor),X+14,Y);
					c++;
				}
			}
			
		}


		public void drawAxis()
		{
			
			drawAxis(0);

		}

		public void drawAxis(int z)
		{
			drawAxis(z,false);
		}

		public void drawAxis(bool H){
			drawAxis(0,H);
		}

		/// <summary>
		/// normalizeSeries writes shifted values back into the series, so each call shifts them
		/// again; call drawAxis once per render. Adding z to the right and top margins is also
		/// permanent and shrinks graphWitdh and graphHeight.
		/// </summary>
		public void drawAxis(int z,bool H){
			
			normalizeSeries();

			GraphRightMargin += z;
			GraphTopMargin += z;

			Pen p = new Pen(borderColor,borderWidth);

			// The six points outline the front plot face and its copy pushed z px up and right,
			// which forms the 3D box; the shadow is the same shape moved 8 px.
			if(drawShadow && drawBG){
				Brush iLeftTop = ChartBrushes.SOLID(Color.FromArgb(100,Color.Black));
				graph.FillPolygon(iLeftTop,new Point[]{
														  new Point(GraphLeftMargin+8,GraphTopMargin+8),//Inferior Izq
														  new Point(GraphLeftMargin+z+8,GraphTopMargin-z+8),//Diagonal inf
														  new Point(GraphLeftMargin+z+8+graphWitdh,8+GraphTopMargin-z),//Diagonal sup
														  new Point(GraphLeftMargin+z+8+graphWitdh,8+ImgHeight-GraphBottomMargin-z),//Derecha diag
														  new Point(GraphLeftMargin+8+graphWitdh,8+ImgHeight-GraphBottomMargin),//Derecha inf
														  new Point(GraphLeftMargin+8,8+ImgHeight-GraphBottomMargin)});//inferior izq
			}

			if(drawBG){
				Brush iBack = ChartBrushes.LINEARD(GraphLeftMargin,GraphTopMargin-z,graphWitdh+z,graphHeight+z,GraphBGColor1,GraphBGColor2);
				graph.FillPolygon(iBack,new Point[]{
													   new Point(GraphLeftMargin,GraphTopMargin),//Inferior Izq
													   new Point(GraphLeftMargin+z,GraphTopMargin-z),//Diagonal inf
													   new Point(GraphLeftMargin+z+graphWitdh,GraphTopMargin-z),//Diagonal sup
													   new Point(GraphLeftMargin+z+graphWitdh,ImgHeight-GraphBottomMargin-z),//Derecha diag
													   new Point(GraphLeftMargin+graphWitdh,ImgHeight-GraphBottomMargin),//Derecha inf
													   new Point(GraphLeftMargin,ImgHeight-GraphBottomMargin)});//inferior izq
			}
			graph.DrawLine(p,GraphLeftMargin,ImgHeight-GraphBottomMargin,GraphLeftMargin,GraphTopMargin);
			if(H)
				drawHTicks(z);
			else
				drawVTicks(z);
			// The left axis line is drawn before the ticks, and xyAx draws the bottom axis and the
			// rear vertical axis last, so the axes sit on top of the grid lines.
			xyAx(z);

		}

		/// <summary>
		/// Grows every margin by 20 to leave room for the category labels at the spoke ends. There
		/// is one spoke per category, spaced 2π/ejes apart and starting half a step in. Example: 4
		/// categories put spokes at 45°, 135°, 225° and 315°. spider chooses polygon rings;
		/// otherwise the rings are ellipses.
		/// </summary>
		protected void drawPolar(int z,bool spider)
		{			
			normalizeSeries();

			GraphLeftMargin += 20;
			GraphRightMargin += 20;
			GraphTopMargin += 20;
			GraphBottomMargin += 20;

			int ejes = Categories.Length;//Cantidad de ejes
			float hc =ejes!=0?((float)graphHeight/ejes):0;
			decimal ampMayor = Util.getTopScale(getMayor());
            int valCategW = PIC_PER_VALUE > 10 + maxRVal ? PIC_PER_VALUE : maxRVal + 10;
			int gridSec = Util.normalizeTicks(graphWitdh/valCategW/2);
			decimal PaV = (decimal)graphWitdh/ampMayor;
			decimal zero = ZeroShift;
			
			int centroX = GraphLeftMargin + graphWitdh / 2;
			int centroY = GraphTopMargin + graphHeight / 2;
			
			double DivDeg=2*Math.PI/ejes;

			float grad = (float)(DivDeg/(2*Math.PI)*360);
			if(!spider){
				for(int j=gridSec;j>=0;j--)
				{
					// Ring values run from the top scale down to 0 and are truncated to whole
					// numbers; e.g. ampMayor 100 and gridSec 4 give 100, 75, 50, 25 and 0.
					decimal ampMayorParcial=(int)((decimal)j*ampMayor/gridSec);
		
					
					//Calcular Radio seccional
					int ry = (int)((ampMayorParcial/ampMayor)*graphWitdh/2)+centroX;
					int rx = centroY;
							
					string strMayorParcial = Util.fToString(ampMayorParcial+zero);
					int mWc = (int)graph.MeasureString(strMayorParcial+".", CategoryFont).Width;
					
					int ancho = ry-centroX;
					int alto = (int)((float)ancho*(float)graphHeight/(float)graphWitdh);
							
					// Only the outermost ring is filled with the plot gradient, so inner rings are
					// outlines on top of it.
					if(j==gridSec){
						Brush f = ChartBrushes.LINEARD(ry-ancho*2,rx-alto,ancho*2,alto*2,GraphBGColor1,GraphBGColor2);
						graph.FillEllipse(f,ry-ancho*2,rx-alto,ancho*2,alto*2);

						// Shifted values put the original zero at radius -zero/ampMayor of the
						// half width. Example: ZeroShift -20, ampMayor 100 and width 400 give a 40
						// px ring, drawn with the reversed gradient and labelled 0.
						if(this.ZeroShift != 0)
						{
							decimal ampMenorParcial=-1*zero;
							int ryMen = (int)((ampMenorParcial/ampMayor)*graphWitdh/2)+centroX;
							int rxMen = centroY;
							string strMenorParcial = Util.fToString(ampMenorParcial+zero);
							int mWm =(int)graph.MeasureString(strMenorParcial+".", CategoryFont).Width;
							int anchoMen = ryMen-centroX;
							int altoMen = (int)((float)anchoMen*(float)graphHeight/(float)graphWitdh);
							Brush fMen = ChartBrushes.LINEARD(ryMen-anchoMen*2,rx-altoMen,anchoMen*2,altoMen*2,GraphBGColor2,GraphBGColor1);
							graph.FillEllipse(fMen,ryMen-anchoMen*2,rx-altoMen,anchoMen*2,altoMen*2);
							graph.DrawEllipse(new Pen(ChartBrushes.SOLID(this.borderColor)),ryMen-anchoMen*2,rx-altoMen,anchoMen*2,altoMen*2);
							graph.DrawString(strMenorParcial,CategoryFont,ChartBrushes.SOLID(CategoryColor),ryMen-(mWm/2),rxMen);
							graph.DrawLine(new Pen(ChartBrushes.SOLID(this.borderColor)),ryMen,rxMen-2,ryMen,rxMen+2);
						}
					}

					graph.DrawEllipse(new Pen(ChartBrushes.SOLID(this.backLinesColor)),ry-ancho*2,rx-alto,ancho*2,alto*2);
					graph.DrawLine(new Pen(ChartBrushes.SOLID(this.borderColor)),ry,rx-2,ry,rx+2);
					graph.DrawString(strMayorParcial,CategoryFont,ChartBrushes.SOLID(CategoryColor),ry-(mWc/2),rx);
				}	//Segementos concentricos
			}
			else
			{
				for(int j=gridSec;j>0;j--)
				{
					decimal ampMayorParcial=(int)((decimal)j*ampMayor/gridSec);
					
					// ry and rx are the horizontal and vertical radii of this polygon ring, again
					// scaled to the plot aspect.
					int ry = (int)((ampMayorParcial/ampMayor)*graphWitdh/2);
					int rx = (int)((float)(ry)*(float)graphHeight/(float)graphWitdh);
					
					Point[] pPointsArea = new Point[ejes];
					for(int i=0;i<ejes;i++)
					{	
						double curDeg = DivDeg * i + DivDeg/2;
						int dx = (int)(ry*Math.Cos(curDeg))+centroX;
						int dy = (int)(rx*Math.Sin(curDeg))+centroY;
						pPointsArea[i] = new Point(dx,dy);
						
					}

					graph.DrawPolygon(new Pen(ChartBrushes.SOLID(this.backLinesColor)),pPointsArea);
					
					// The vertex bounding box sizes the fill gradient, and its right edge maxXn is
					// where the ring's tick and value label go.
					int maxXn=0,maxYn=0, minXn=int.MaxValue, minYn=int.MaxValue;
					
					for(int i=0;i<pPointsArea.Length;i++)
					{
						maxXn = System.Math.Max(pPointsArea[i].X,maxXn);
						maxYn = System.Math.Max(pPointsArea[i].Y,maxYn);
						minXn = System.Math.Min(pPointsArea[i].X,minXn);
						minYn = System.Math.Min(pPointsArea[i].Y,minYn);
					}

					if(j==gridSec){

						Brush pbrArea = ChartBrushes.LINEARD(maxXn,maxYn,maxXn-minXn,maxYn-minYn,GraphBGColor1,GraphBGColor2);
						graph.FillPolygon(pbrArea,pPointsArea);

	
						if(this.ZeroShift != 0)
						{
							decimal ampMenorParcial=-1*zero;
							
							int ryMen = (int)((ampMenorParcial/ampMayor)*graphWitdh/2);
							int rxMen = (int)((float)(ryMen)*(float)graphHeight/(float)graphWitdh);
							
							Point[] pPointsAreaMen = new Point[ejes];
							for(int i=0;i<ejes;i++)
							{	
								double curDeg = DivDeg * i + DivDeg/2;
								int dx = (int)(ryMen*Math.Cos(curDeg))+centroX;
								int dy = (int)(rxMen*Math.Sin(curDeg))+centroY;
								pPointsAreaMen[i] = new Point(dx,dy);
						
							}
							graph.DrawPolygon(new Pen(ChartBrushes.SOLID(this.borderColor)),pPointsAreaMen);
					
							int maxXm=0,maxYm=0, minXm=int.MaxValue, minYm=int.MaxValue;
					
							for(int i=0;i<pPointsAreaMen.Length;i++)
							{
								maxXm = System.Math.Max(pPointsAreaMen[i].X,maxXm);
								maxYm = System.Math.Max(pPointsAreaMen[i].Y,maxYm);
								minXm = System.Math.Min(pPointsAreaMen[i].X,minXm);
								minYm = System.Math.Min(pPointsAreaMen[i].Y,minYm);
							}

							Brush pbrAreaMen = ChartBrushes.LINEARD(maxXm,maxYm,maxXm-minXm,maxYm-minYm,GraphBGColor2,GraphBGColor1);
							graph.FillPolygon(pbrAreaMen,pPointsAreaMen);

							string strMenorParcial = Util.fToString(ampMenorParcial+zero);
							int mW =(int)graph.MeasureString(strMenorParcial+".", CategoryFont).Width;
							graph.DrawLine(new Pen(ChartBrushes.SOLID(this.borderColor)),maxXm,centroY-2,maxXm,centroY+2);
							graph.DrawString(strMenorParcial,CategoryFont,ChartBrushes.SOLID(CategoryColor),maxXm-(mW/2),centroY);
						}
					}

					string strMayorParcial = Util.fToString(ampMayorParcial+zero);
					int mWc = (int)graph.MeasureString(strMayorParcial+".", CategoryFont).Width;
					graph.DrawLine(new Pen(ChartBrushes.SOLID(this.borderColor)),maxXn,centroY-2,maxXn,centroY+2);
					graph.DrawString(strMayorParcial,CategoryFont,ChartBrushes.SOLID(CategoryColor),maxXn-(mWc/2),centroY);
				}
			}

			// Each spoke's label is drawn with the transform moved to the spoke end and rotated to
			// the spoke angle; ResetTransform then clears all transforms before the next spoke.
			for(int i=0;i<ejes;i++)
			{
				double curDeg = DivDeg * i + DivDeg/2;
				int dx = (int)(graphWitdh/2*Math.Cos(curDeg)+centroX);
				int dy = (int)(graphHeight/2*Math.Sin(curDeg)+centroY);
				graph.DrawLine(new Pen(ChartBrushes.SOLID(this.backLinesColor)),centroX,centroY,dx,dy);
				
				int mW = -(int)(graph.MeasureString(Categories[i], CategoryFont).Width/2);
				int mH = (int)(graph.MeasureString(Categories[i], CategoryFont).Height);
				
				dx = (int)(graphWitdh/2*Math.Cos(curDeg)+centroX);
				dy = (int)(graphHeight/2*Math.Sin(curDeg)+centroY);

				graph.TranslateTransform(dx,dy);
								
				// Example with 4 spokes: g is -45, 45, 135 and 225. Angles above 90 are turned by
				// 180 and the text is moved above the point, so labels never read upside down.
				float g = grad*i+grad/2-90;
				int tY = g>90?-mH-2:5;
				g-=g>90?180:0;
				
				graph.RotateTransform(g);
				
				graph.DrawString(Categories[i],CategoryFont,ChartBrushes.SOLID(CategoryColor),mW,tY);
				
				graph.ResetTransform();
			}

		}

		/// <summary>
		/// In horizontal charts the categories sit on the left axis in bands of hc =
		/// graphHeight/ejes, counted up from the bottom. Example: 3 categories and height 300 give
		/// hc 100; the first tick is 100 px above the bottom, and its label is centred in the band
		/// below the tick.
		/// </summary>
		protected void drawHTicks(int z){

			int ejes = Categories.Length;//Cantidad de ejes
			float hc =1;

			if((ejes>0)){
				hc = (float)graphHeight/ejes;
			}
			for(int i=0;i<ejes;i++)
			{	
				int x = GraphLeftMargin;
				int y = (int)(((i+1)*hc));
				y = ImgHeight-GraphBottomMargin-y;
				graph.DrawLine(new Pen(ChartBrushes.SOLID(borderColor)),x-3,y,x+3,y);
				SizeF sizeString = graph.MeasureString(Categories[reverseOrder?ejes-i-1:i],CategoryFont);
				int mW = (int)sizeString.Width;
				graph.DrawString(Categories[reverseOrder?ejes-i-1:i],CategoryFont,ChartBrushes.SOLID(CategoryColor),x-mW,(y+hc/2)-CategoryFont.GetHeight()/2);
			}//	Etiquetas de ejes
			
			// A top scale of 0 becomes 10, so the divisions by ampMayor below never divide by
			// zero.
			decimal ampMayor = Util.getTopScale(getMayor());
			ampMayor = ampMayor == 0 ? 10 : ampMayor;
			int gridSec = Util.normalizeTicksNew(graphHeight, true);
			decimal PaV = (decimal)graphWitdh/ampMayor;
			decimal zero = ZeroShift;
			bool hasZero = false;
			decimal ampMayorParcial=new decimal(0);
			// gridSec becomes the number of whole steps that fit in ampMayor. For example, if the
			// step comes out as 20 for ampMayor 100, gridSec is 5 and the ticks read 0, 20, … 100.
			decimal automaticDivision = (ampMayor > 2) ? Util.ceilInt(ampMayor/gridSec) : Util.ceilInt(ampMayor/10);
			gridSec = automaticDivision > 0 ? (int)(ampMayor/automaticDivision) : gridSec;
            
			for(int j=0;j<=gridSec;j++)//Ejes numericos
			{
				if(j>0)
					ampMayorParcial=ampMayorParcial+automaticDivision;
					
                // Values strictly between -1 and 1 are rounded to as many places as their text has
                // after the leading "0." or "-0.", which trims trailing digits from decimal sums.
                if (ampMayorParcial != 0 && ampMayorParcial < 1 && ampMayorParcial > -1)
                    ampMayorParcial = Math.Round(ampMayorParcial, ampMayorParcial.ToString().Length - 2);
				 

				
				int x = (int)((ampMayorParcial/ampMayor)*graphWitdh )+GraphLeftMargin;
				int y = ImgHeight- GraphBottomMargin;

				string strMayorParcial = Util.fToString(ampMayorParcial+zero);//Nro. que se muestra en el eje X
				
				SizeF sizeString = graph.MeasureString(strMayorParcial+".",CategoryFont);

				int mW = (int)sizeString.Width;
				graph.DrawLine(new Pen(ChartBrushes.SOLID(borderColor)),x,y-2,x,y+2);
				// The grid line is drawn on the rear face, offset by z, and a short diagonal joins
				// it to the front tick.
				graph.DrawLine(new Pen(ChartBrushes.SOLID(backLinesColor)),x+z,y-z,x+z,GraphTopMargin-z);
				graph.DrawLine(new Pen(ChartBrushes.SOLID(backLinesColor)),x,y,x+z,y-z);
				// When some tick already reads 0, the separate zero marker below is skipped.
				if(strMayorParcial.CompareTo("0")==0){
					hasZero=true;
				}
				// Even ticks are labelled on the first row and odd ones a font height lower, so
				// neighbouring labels do not overlap. Each label is also added to m_map.
				if(j%2==0)
				{
					graph.DrawString(strMayorParcial,CategoryFont,ChartBrushes.SOLID(CategoryColor),x-mW/2-gridSec/2,y);
					AddRectMap(new System.Drawing.Rectangle(x-mW/2-gridSec/2,y,(int)mW,(int)CategoryFont.GetHeight()),"",strMayorParcial,"",0);
				}
				else
				{
					graph.DrawString(strMayorParcial,CategoryFont,ChartBrushes.SOLID(CategoryColor),x-mW/2-gridSec/2,y+CategoryFont.GetHeight());
					AddRectMap(new System.Drawing.Rectangle(x-mW/2-gridSec/2,(int)(y+CategoryFont.GetHeight()),(int)mW,(int)CategoryFont.GetHeight()),"",strMayorParcial,"",0);
				}
				//	Valores y Lineas divisorias
			}


			// Shifted-down values need their own line at the original zero. Example: ZeroShift
			// -15, ampMayor 60 and width 480 put it 120 px right of the left margin.
			if(this.ZeroShift != 0 && !hasZero && ZeroShift < 0){
				decimal ampMenorParcial=-1*zero;

				int x = GraphLeftMargin+(int)((ampMenorParcial/ampMayor)*graphWitdh );
				int y = ImgHeight- GraphBottomMargin;
								
                string strMenorParcial = Util.fToString(ampMenorParcial + zero);
				
				SizeF sizeString = graph.MeasureString(strMenorParcial+".",CategoryFont);

				int mW = (int)sizeString.Width;
				graph.DrawLine(new Pen(ChartBrushes.SOLID(borderColor)),x,y-2,x,y+2);
				graph.DrawLine(new Pen(ChartBrushes.SOLID(borderColor)),x+z,y-z,x+z,GraphTopMargin);
				graph.DrawLine(new Pen(ChartBrushes.SOLID(borderColor)),x,y,x+z,y-z);

				y += 10;
				graph.DrawString(strMenorParcial,CategoryFont,ChartBrushes.SOLID(CategoryColor),x,y);
			}

		}

		/// <summary>
		/// Categories run along the bottom in bands of integer width wc = graphWitdh/ejes, each
		/// labelled at its centre. Example: width 500 and 4 categories give wc 125; the first tick
		/// is at left + 125 and its label is centred at left + 62. Labels alternate between two
		/// rows and are recorded in m_catMap.
		/// </summary>
		protected void drawVTicks(int z){

			int ejes = Categories.Length;//Cantidad de ejes
			int wc = 1;

			if((ejes>0)){
				wc = graphWitdh/ejes;
			}

			for(int i=0;i<ejes;i++)
			{	
				int x = GraphLeftMargin+(i+1)*wc;
				
				graph.DrawLine(new Pen(ChartBrushes.SOLID(borderColor)),x,ImgHeight-GraphBottomMargin-3,x,ImgHeight-GraphBottomMargin+3);
				
				SizeF sizeString = graph.MeasureString(Categories[i],CategoryFont);
				int mW = (int)sizeString.Width;
                
				if(i%2==0)
				{
					if(m_categAsLink){
						graph.DrawString(Categories[i],LinkFont,ChartBrushes.SOLID(LinkColor),x-mW/2-wc/2,ImgHeight-GraphBottomMargin+2+CategoryFont.GetHeight());
					}
					else
					{
						graph.DrawString(Categories[i],CategoryFont,ChartBrushes.SOLID(CategoryColor),x-mW/2-wc/2,ImgHeight-GraphBottomMargin+2+CategoryFont.GetHeight());
					}
                    this.AddCategRecMap(new System.Drawing.Rectangle(x - mW / 2 - wc / 2, (int)(ImgHeight - GraphBottomMargin + 2 + CategoryFont.GetHeight()), (int)mW, (int)CategoryFont.GetHeight()), Categories[i]);
				}
				else
				{
					if(m_categAsLink){
						graph.DrawString(Categories[i],LinkFont,ChartBrushes.SOLID(LinkColor),x-mW/2-wc/2,ImgHeight-GraphBottomMargin+2);
					}else{
						graph.DrawString(Categories[i],CategoryFont,ChartBrushes.SOLID(CategoryColor),x-mW/2-wc/2,ImgHeight-GraphBottomMargin+2);
					}
					this.AddCategRecMap(new System.Drawing.Rectangle(x-mW/2-wc/2,ImgHeight-GraphBottomMargin+2,(int)mW,(int)CategoryFont.GetHeight()),Categories[i]);
				}

				graph.DrawLine(new Pen(ChartBrushes.SOLID(backLinesColor)),x,ImgHeight-GraphBottomMargin,x+z,ImgHeight-GraphBottomMargin-z);//Linea divisoria

				
			}

            decimal ampMayor = Util.getTopScale(getMayor());
            decimal ampMenor = getMenor();
            ampMayor = ampMayor == 0 ? 10 : ampMayor;
			int gridSec = Util.normalizeTicksNew(graphHeight,false);
			decimal PaV = (decimal)graphHeight/ampMayor;
			decimal zero = ZeroShift;
			bool hasZero = false;
			decimal ampMayorParcial=new decimal(0);
			decimal automaticDivision = (ampMayor > 2) ? Util.ceilInt(ampMayor/gridSec) : Util.ceilInt(ampMayor/10);
			gridSec = automaticDivision > 0 ? (int)(ampMayor/automaticDivision) : gridSec;

            // Halves the tick count and doubles the step until ticks are at least 15 px apart;
            // e.g. height 200 and 20 ticks (10 px apart) becomes 10 ticks at 20 px.
            while (graphHeight / gridSec < 15)
            {
                gridSec = gridSec / 2;
                automaticDivision = automaticDivision * 2;
            }
			for(int j=0;j<=gridSec;j++)
			{
				if(j>0)
					ampMayorParcial=ampMayorParcial+automaticDivision;
					
                if (ampMayorParcial != 0 && ampMayorParcial < 1 && ampMayorParcial > -1)
                    ampMayorParcial = Math.Round(ampMayorParcial, ampMayorParcial.ToString().Length - 2);
					
				// After the step doubles, the last ticks can pass the top scale, so those are not
				// drawn.
				if (ampMayorParcial<=ampMayor)
				{
					int x = GraphLeftMargin;
					int y = (int)((ampMayorParcial/ampMayor)*graphHeight );
					y = ImgHeight- GraphBottomMargin - y;

                    string strMayorParcial = Util.fToString(ampMayorParcial + zero);
					
					SizeF sizeString = graph.MeasureString(strMayorParcial+".",CategoryFont);

					int mW = (int)sizeString.Width;
					graph.DrawLine(new Pen(ChartBrushes.SOLID(borderColor)),x-2,y,x+2,y);
					graph.DrawLine(new Pen(ChartBrushes.SOLID(backLinesColor)),x+z,y-z,GraphLeftMargin+graphWitdh+z,y-z);
					graph.DrawLine(new Pen(ChartBrushes.SOLID(backLinesColor)),x,y,x+z,y-z);
					y-=	(int)(CategoryFont.GetHeight()/2);
					if(strMayorParcial.CompareTo("0")==0){
						hasZero=true;
					}
					graph.DrawString(strMayorParcial,CategoryFont,ChartBrushes.SOLID(CategoryColor),x-mW,y);
				}//	Valores y Lineas divisorias
				
			}
			
            // Same zero marker as in drawHTicks, but as a black horizontal line across the plot.
            if (ZeroShift != 0 && !hasZero && ZeroShift < 0)
            {
                decimal ampMenorParcial = -1 * zero;

                int x = GraphLeftMargin;
                int y = (int)((ampMenorParcial / ampMayor) * graphHeight);
                y = ImgHeight - GraphBottomMargin - y;

                string strMenorParcial = Util.fToString(ampMenorParcial + zero);
				
                SizeF sizeString = graph.MeasureString(strMenorParcial + ".", CategoryFont);

                int mW = (int)sizeString.Width;
                graph.DrawLine(new Pen(ChartBrushes.SOLID(Color.Black)), x - 2, y, x + 2, y);
                graph.DrawLine(new Pen(ChartBrushes.SOLID(Color.Black)), x + z, y - z, GraphLeftMargin + graphWitdh + z, y - z);
                graph.DrawLine(new Pen(ChartBrushes.SOLID(backLinesColor)), x, y, x + z, y - z);
                y -= (int)(CategoryFont.GetHeight() / 2);
                graph.DrawString(strMenorParcial, CategoryFont, ChartBrushes.SOLID(CategoryColor), x - mW, y);
            }
		}

		protected void xyAx()
		{
			xyAx(0);
		}

		/// <summary>
		/// The front bottom axis runs the full plot width; the vertical axis is drawn on the rear
		/// face, offset by z.
		/// </summary>
		protected void xyAx(int z){
			Pen p = new Pen(borderColor,borderWidth);
			graph.DrawLine(p,GraphLeftMargin,ImgHeight-GraphBottomMargin,ImgWidth-GraphRightMargin,ImgHeight-GraphBottomMargin);
			graph.DrawLine(p,GraphLeftMargin+z,ImgHeight-GraphBottomMargin-z,GraphLeftMargin+z,GraphTopMargin-z);
		}

		/// <summary>
		/// The result starts from -ZeroShift, so it is never below that, and it is also cached
		/// through setMayor. Example: ZeroShift -20 and a largest series value of 15 return 20.
		/// </summary>
		private decimal getMayor()
		{
			if(is100)
				return 100;
			
			if(isStacked)
				return getMayorStack();

			
			decimal mayor = -1*ZeroShift;
			decimal tmpm = 0;
			foreach(GxChart.GXChartSerie s in series)
			{
				tmpm=s.getMayor();
				if(tmpm>mayor)
					mayor=tmpm;
			}
			setMayor(mayor);
			
			
		
			return mayor;
		}

		/// <summary>
		/// decimal.MinValue marks "no value yet", so the first series always sets menor; with no
		/// series the result stays decimal.MinValue.
		/// </summary>
		private decimal getMenor()
		{
			if(is100) return 0;
			if(isStacked) return 0;
            decimal menor = decimal.MinValue;
			decimal tmpm = 0;
			foreach(GxChart.GXChartSerie s in series)
			{
				tmpm=s.getMenor();
				if(tmpm<menor || menor == decimal.MinValue)
					menor=tmpm;
			}
			return menor;
		}

		protected void normalizeSeries()
		{
            decimal menor = this.getMenor();
            decimal max = this.getMayor();
			// A nonzero minimum gives ZeroShift = -getTopScale(-menor), or 0 when the minimum is
			// 0; a fixed scale above a positive minimum uses scaleFrom instead.
			this.ZeroShift = menor!=0?Util.getTopScale(menor*-1)*-1:0;

			if(!autoScale && menor >0)
				this.ZeroShift = scaleFrom;

            // A shift between 0 and 1 is replaced by menor - (max - menor)/5. Example: minimum 2
            // and maximum 7 give a shift of 2 - 1 = 1.
            if (this.ZeroShift < 1 && this.ZeroShift > 0)
            {
                this.ZeroShift = menor - (max - menor)/5;
            }
			// Every value in every series becomes v - ZeroShift and is stored back through Values.
			// Example: values 5 and -3 with ZeroShift -10 become 15 and 7.
			foreach(GXChartSerie s in series)
			{
				decimal[] values = s.getValuesAsF();
				int i=0;
				foreach(decimal val in values)
				{
					values[i] = val - ZeroShift;
					i++;
				}
				s.Values = values;
			}

		}

		/// <summary>
		/// The range counts 0 as both a maximum and a minimum, so maxima 50 and minima -10 give 60,
		/// and all-positive data gives just the maximum.
		/// </summary>
		private decimal getAmplitud()
		{
			if(is100)
				return 100;
			
			if(isStacked)
				return getMayorStack();

			decimal mayor = 0;
			decimal menor = 0;
			decimal tmpm = 0;
			foreach(GxChart.GXChartSerie s in series)
			{
				tmpm=s.getMayor();
				if(tmpm>mayor)
					mayor=tmpm;
				tmpm=s.getMenor();
				if(tmpm<menor)
					menor=tmpm;
			}
			setMayor(mayor-menor);
			return mayor-menor;
		}

		/// <summary>
		/// Sums each category across all series and returns the largest sum, never below 0.
		/// Example: series [3,5] and [4,1] give sums 7 and 6, so the result is 7. Every series
		/// needs at least Categories.Length values.
		/// </summary>
		protected decimal getMayorStack()
		{
			decimal mayorVal=0;
			decimal sumRow=0;
			for(int i=0;i<this.Categories.Length;i++)
			{
				sumRow=0;
				foreach (GxChart.GXChartSerie serie in series)
					sumRow+=serie.Values[i];

				if(sumRow>mayorVal) 
					mayorVal = sumRow;
			}
			setMayor(mayorVal);
			return mayorVal;
		
		}

		/// <summary>
		/// Returns a new array with the series in reverse order; the list itself is not changed.
		/// </summary>
		public GxChart.GXChartSerie[] SeriesRev
		{
			get
			{
				GxChart.GXChartSerie[] r = new GxChart.GXChartSerie[series.Count];
				for(int i=series.Count-1;i>=0;i--)
					r[series.Count-1-i]=(GxChart.GXChartSerie)this.series[i];
				return r;
			}
		}
		public GxChart.GXChartSerie[] Series
		{
			get
			{
				GxChart.GXChartSerie[] r = new GxChart.GXChartSerie[series.Count];
				for(int i=0;i<series.Count;i++)
					r[i]=(GxChart.GXChartSerie)this.series[i];
				return r;
			}

			// Clears the list and copies the given references in order.
			set
			{
				GxChart.GXChartSerie[] r = value;
				series.Clear();
				for(int i=0;i<r.Length;i++)
					series.Add(r[i]);
			}
		}

		public decimal Mayor
		{
			get
			{ return _Mayor; }
			set
			{ _Mayor= value; }
		}

		public int tittleX
		{
			get
			{ return _tittleX; }
			set
			{ _tittleX= value; }
		}

		public int tittleY
		{
			get
			{ return _tittleY; }
			set
			{ _tittleY= value; }
		}

		/// <summary>
		/// Created lazily from bitmap with high-quality drawing and compositing; text uses
		/// single-bit grid fitting, so labels are not antialiased.
		/// </summary>
		protected System.Drawing.Graphics graph
		{
			get{
				if(_graph==null){
					_graph = System.Drawing.Graphics.FromImage(bitmap);
					_graph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
					_graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
					_graph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
					_graph.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
					_graph.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
     			}
				return _graph;
			}
			set{ _graph = value; }
		}

		public System.Drawing.Font tittleFont
		{
			get
			{
				if(_tittleFont==null)
				{ _tittleFont = new Font(FontFamily.GenericSansSerif,TITLE_FONT_HEIGHT,FontStyle.Bold); }
				return _tittleFont;
			}
			set
			{ _tittleFont= value; }
		}

		/// <summary>
		/// The setter drops the cached Graphics and reads graph, so a new Graphics on the new
		/// bitmap is created at once.
		/// </summary>
		public System.Drawing.Bitmap bitmap
		{
			get
			{
				if(_bitmap ==null)
					_bitmap = new Bitmap(ImgWidth,ImgHeight);
				return _bitmap;
			}
			set
			{ _bitmap = value; _graph=null; System.Drawing.Graphics g=graph;}
		}

		public bool Border
		{
			get
			{ return _drawBorder; }
			set
			{ _drawBorder= value; }
		}

		public System.Drawing.Color borderColor
		{
			get
			{ return _borderColor; }
			set
			{ _borderColor= value; }
		}

		public int GraphTopMargin
		{
			get
			{ return _GraphTopMargin; }
			set
			{ _GraphTopMargin= value; }
		}

		public int GraphBottomMargin
		{
			get
			{ return _GraphBottomMargin; }
			set
			{ _GraphBottomMargin= value; }
		}

		public int GraphLeftMargin
		{
			get
			{ return _GraphLeftMargin; }
			set
			{ _GraphLeftMargin= value; }
		}

		public int GraphRightMargin
		{
			get
			{ return _GraphRightMargin; }
			set
			{ _GraphRightMargin= value; }
		}

		public int LabelSpacing
		{
			get
			{ return _LabelSpacing; }
			set
			{ _LabelSpacing= value; }
		}

		public int borderWidth
		{
			get
			{ return _borderWidth; }
			set
			{ _borderWidth= value; }
		}

		public System.Drawing.Color backLinesColor
		{
			get
			{ return _backLinesColor; }
			set
			{ _backLinesColor= value; }
		}

		public System.Drawing.Color tittleColor
		{
			get
			{ return _tittleColor; }
			set
			{ _tittleColor= value; }
		}

		/// <summary>
		/// Width left between the left and right margins; it goes negative when the margins exceed
		/// ImgWidth.
		/// </summary>
		public int graphWitdh
		{
			get
			{ return ImgWidth-(GraphLeftMargin+this.GraphRightMargin); }
		}

		public int graphHeight
		{
			get
			{ return ImgHeight-(GraphTopMargin+this.GraphBottomMargin); }
		}

		public bool drawShadow
		{
			get
			{ return _drawShadow; }
			set
			{ _drawShadow= value; }
		}

		public System.Drawing.Color ImgBGColor1
		{
			get
			{ return m_ImgBGColor1; }
			set
			{ m_ImgBGColor1= value; }
		}

		public System.Drawing.Color ImgBGColor2
		{
			get
			{ return m_ImgBGColor2; }
			set
			{ m_ImgBGColor2= value; }
		}

		public System.Drawing.Color GraphBGColor1
		{
			get
			{ return m_GraphBGColor1; }
			set
			{ m_GraphBGColor1= value; }
		}

		public System.Drawing.Color GraphBGColor2
		{
			get
			{ return m_GraphBGColor2; }
			set
			{ m_GraphBGColor2= value; }
		}

		/// <summary>
		/// A new underlined font on each access, so it reflects the current CAT_FONT_HEIGHT.
		/// </summary>
		public System.Drawing.Font LinkFont
		{
			get
			{
					return new Font(FontFamily.GenericSansSerif,CAT_FONT_HEIGHT,FontStyle.Underline);
			}
		}

		public System.Drawing.Color CategoryColor
		{
			get
			{ return _CategoryColor; }
			set
			{ _CategoryColor= value; }
		}

		public System.Drawing.Font CategoryFont
		{
			get
			{
				if(_CategoryFont==null)
				{ _CategoryFont = new Font(FontFamily.GenericSansSerif,CAT_FONT_HEIGHT,FontStyle.Regular); }
				return _CategoryFont;
			}
			set
			{ _CategoryFont= value; }
		}

		public string domTitle
		{
			get
			{ return _domTitle; }
			set
			{ _domTitle= value; }
		}

		public string ranTitle
		{
			get
			{ return _ranTitle; }
			set
			{ _ranTitle= value; }
		}

		public int alpha
		{
			get
			{ return _alpha; }
			set
			{ _alpha= value; }
		}

		public bool isStacked
		{
			get
			{ return _isStacked; }
			set
			{ _isStacked= value; }
		}

		#region OldMethods
		void GxChart.IChart.setTittle(string tittle)
		{
			this.Tittle=tittle;
		}
		#endregion
	
		#region New Methods

		public void setCustomProperties(string prop)
		{
			//deprecated
		}
		public void addSerie(GxChart.GXChartSerie serie)
		{
			this.series.Add(serie);
		}
		
		#endregion

		#region Deprecated

		void GxChart.IChart.addSerie(Decimal[] Values,String Name)
		{
			//deprecated
		}
		void GxChart.IChart.addSerie(int[] Values,String Name)
		{
			//deprecated
		}
		void GxChart.IChart.addSerie(short[] Values,String Name)
		{
			//deprecated
		}
		/// <summary>
		/// Copies the category names into the string array that all drawing code reads.
		/// </summary>
		void GxChart.IChart.setCategories(GxChart.GXChartCategories categories)
		{
			this.Categories=categories.getNamesAsStr();
		}
		
		

		/// <summary>
		/// Always returns 0.
		/// </summary>
		public int getErrorCode()
		{
			return 0;
		}
		#endregion deprecad

		public void setHeight(int height)
		{
			this.ImgHeight=height;
		}

		public void setWidth(int width)
		{
			this.ImgWidth=width;
		}

		/// <summary>
		/// The key is trimmed and lowercased, and each branch casts Value to its own type: a boxed
		/// int for sizes, alpha, border, shadow and values; a string for logo ("1"), scale, legend
		/// and the r,g,b colour keys; and a string[] for colors. A failed cast or parse is
		/// swallowed by the outer catch, so the property is simply ignored.
		/// </summary>
		public void addProperty(string key, Object Value)
		{
			try
			{
				key = key.Trim().ToLower();

				if(key.CompareTo("reverseorder")==0)
				{
						this.reverseOrder = (bool)Value;
				}

				if(key.CompareTo("titlefontsize")==0)
				{
						this.TITLE_FONT_HEIGHT = (int)Value;
				}
				
				if(key.CompareTo("categoryfontsize")==0)
				{
						this.CAT_FONT_HEIGHT  = (int)Value;
				}
				
				if(key.CompareTo("alpha")==0)
				{
					this.alpha = (int)Value;
				}

				if(key.CompareTo("border")==0)
				{
					this.Border = ((int)Value)==1;
				}
				if(key.CompareTo("shadow")==0)
				{
					this.drawShadow = ((int)Value)==1;
				}
					

				if(key.CompareTo("values")==0)
				{
					this.drawValues = ((int)Value)==1;
				}

				if(key.CompareTo("logo")==0)
				{
					this.logo = ((string)Value)=="1";
				}

				if(key.CompareTo("linkcateg")==0)
				{
					this.m_categAsLink = true;
				}
										if(key.CompareTo("scale")==0)
				{
					autoScale = ((string)Value).ToLower()=="auto";
					if(!autoScale)
					{
						try
						{
							// A dot becomes the current culture's decimal separator before
							// parsing, so "12.5" reads as 12.5 even where the separator is a
							// comma.
							decimal sc = decimal.Parse(Value.ToString().Replace(".",System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator));
							scaleFrom = sc;
						}catch(Exception){}
					}
				}
				if(key.CompareTo("skipzero")==0)
				{
					skipZero = true;
				}

				if(key.CompareTo("legend")==0)
				{
						string vals = ((string)Value).ToLower();
						// Maps legend names to labelPosition values; unknown names leave the
						// current position.
						switch(vals){
							case "right":
								this.labelPosition = 0;
								break;
							case "left":
								this.labelPosition = 1;
								break;
							case "top":
								this.labelPosition = 2;
								break;
							case "bottom":
								this.labelPosition = 3;
								break;
							case "none":
								this.labelPosition = -1;
								break;
						}
				}
				if(key.CompareTo("bgc1")==0)
				{
					// Needs exactly three comma-separated integers, e.g. "255,240,200"; any other
					// count is ignored.
					string[] v = Value.ToString().Split(',');
					if(v.Length==3)
						ImgBGColor1 = System.Drawing.Color.FromArgb(System.Convert.ToInt32(v[0]),System.Convert.ToInt32(v[1]),System.Convert.ToInt32(v[2]));
				}
				
				if(key.CompareTo("bgc2")==0)
				{
					string[] v = Value.ToString().Split(',');
					if(v.Length==3)
						ImgBGColor2 = System.Drawing.Color.FromArgb(System.Convert.ToInt32(v[0]),System.Convert.ToInt32(v[1]),System.Convert.ToInt32(v[2]));
				}
				
				if(key.CompareTo("gbgc1")==0)
				{
					string[] v = Value.ToString().Split(',');
					if(v.Length==3)
						GraphBGColor1 = System.Drawing.Color.FromArgb(System.Convert.ToInt32(v[0]),System.Convert.ToInt32(v[1]),System.Convert.ToInt32(v[2]));
				}

				if(key.CompareTo("gbgc2")==0)
				{
					string[] v = Value.ToString().Split(',');
					if(v.Length==3)
						GraphBGColor2 = System.Drawing.Color.FromArgb(System.Convert.ToInt32(v[0]),System.Convert.ToInt32(v[1]),System.Convert.ToInt32(v[2]));
				}
				
				if(key.CompareTo("colors")==0)
				{
					string[] ColorList = (string[])Value;
					// Each entry is converted on its own. An entry that fails, or one past the end
					// of the palette, is dropped by the inner catch, and the rest are still
					// applied.
					for(int j=0;j<ColorList.Length;j++)
					{
						try{
							colors[j]=Util.getColor(ColorList[j]);
						}catch(Exception){}
					}
				}
				if(key.CompareTo("nobackground")==0)
				{
					drawBG = false;
				}
			}
			catch(Exception)
			{
				
			}

		}

		/// <summary>
		/// Stores the caller's ArrayList itself, so later changes the caller makes to it are seen
		/// here.
		/// </summary>
		void GxChart.IChart.setSeries(System.Collections.ArrayList series)
		{
			this.series = series;
		}


		public void setBGColor(int color)
		{
			//deprecated
		}


		/// <summary>
		/// Returns all value AREA tags added so far, each still containing the {0} placeholder.
		/// </summary>
		public string GetHtmlMap()
		{
			return m_map.ToString();
		}
		public string GetHtmlCategoryMap()
		{
			return m_catMap.ToString();
		}

		/// <summary>
		/// Returns null here; a subclass overrides it to produce the rendered image.
		/// </summary>
		public virtual System.Drawing.Bitmap getImage()
		{
			return null;
		}

		public void setCategories(string[] Categories)
		{
			this.Categories=Categories;
		}

		public void setSeries(GxChart.GXChartSerie[] Series)
		{
			this.Series=Series;
		}

		public void setMayor(decimal Mayor)
		{
			this.Mayor=Mayor;
		}

		public void setTittle(string Tittle)
		{
			this.Tittle=Tittle;
		}

		public string Tittle
		{
			get
			{ return _Tittle; }
			set
			{ _Tittle= value; }
		}

		public string[] Categories
		{
			get
			{ return _Categories; }
			set
			{ _Categories= value; }
		}

		public bool gradientFill
		{
			get
			{ return _gradientFill; }
			set
			{ _gradientFill= value; }
		}

		public int ImgWidth
		{
			get
			{ return _ImgWidth; }
			set
			{ _ImgWidth= value; }
		}

		public int ImgHeight
		{
			get
			{ return _ImgHeight; }
			set
			{ _ImgHeight= value; }
		}
	}
}
