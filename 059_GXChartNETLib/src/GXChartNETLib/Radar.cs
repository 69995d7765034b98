/*
 * Renders a radar chart onto the bitmap inherited from ChartBase, and supplies the Serie data
 * holder and the Util numeric and color helpers. getImage sizes the image and draws the
 * background, polar grid, border and title. It then walks every series three times: outlines or
 * fills first, point markers second and value labels last, so each layer lies above the one
 * before. Each value is scaled by a top scale that Util.getTopScale rounds up from Mayor, then
 * placed on its own spoke around the plot center. Serie keeps a value array that must be set
 * before any of its length-based methods run.
 */
namespace GXChartNETLib
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;

	/// <summary>
	/// Summary description for Radar.
	/// </summary>
	public class Radar : ChartBase
	{
		public Radar():base()
		{
			alpha = 100;
		}

		private bool smth;
		private bool area;

		/// <summary>
		/// Delegates with spider set to false. When smth is set, each series is drawn as a smoothed
		/// closed curve; otherwise area adds a translucent fill under the straight outline.
		/// </summary>
		public Radar(bool smth,bool area)
			: this(smth, area, false)
		{}

		private bool m_spider;

		public Radar(bool smth,bool area, bool spider)
		{
			// Passed on to drawPolar when the grid is drawn.
			m_spider = spider;
			this.alpha = 100;
			this.smth=smth;
			this.area=area;
		}

		public override System.Drawing.Bitmap getImage()
		{
			// Zero means unset, so a default image of 600 by 350 is used.
			if (ImgHeight==0) {ImgHeight = 350;}
			if (ImgWidth == 0) { ImgWidth = 600;}
			recalculateAreasPie();
			
			drawBackground();
			drawPolar(0, m_spider);
			drawBorder();

			drawTittle(false);
		
			// The plot center, used as the origin of every spoke.
			int originx=GraphLeftMargin+(graphWitdh/2);
			int originy=graphHeight/2+GraphTopMargin;
			

			for(int os = 0; os < 3; os++)
			{
				int ind=0;
		
				foreach (GxChart.GXChartSerie ser in Series)
				{
					decimal[] nvals=ser.getNormalizedValues(Util.getTopScale(Mayor));
					decimal[] fvals = ser.getValuesAsF();
					int prevx=0;
					int prevy=0;
					GraphicsPath p = new GraphicsPath();
					// Spokes split the full circle evenly. With 4 values, step is π/2 and point s
					// sits at angle step*s + step/2, so the first spoke lies at 45 degrees rather
					// than on the axis.
					double step=2.0*Math.PI/(double)ser.Values.Length;
					for(int s=0;s<nvals.Length;s++)
					{
						double i=step*(double)s+step/2;
						decimal ax=nvals[s]*(decimal)Math.Cos(i);
						decimal ay=nvals[s]*(decimal)Math.Sin(i);

						// Normalized values run roughly from 0 to 1, so a value of 1 reaches half
						// the plot width or height away from the origin.
						int x= (int)((decimal)((ax)*graphWitdh/2)+((decimal)originx));//Radio Horizontal
						int y=(int)((decimal)((ay)*graphHeight/2)+((decimal)originy));//Radio Vertical
						if (!drawShadow)
						{
							ChartBrushes.SOLID(Color.FromArgb(alpha, colors[ind]));
						}
						else
						{
							ChartBrushes.LINEARV(x,y,x,y+1,Color.FromArgb(alpha, colors[ind]),Color.White);
						}
				
						// The label shows the raw value plus ZeroShift, not the normalized value.
						string str = Util.fToString(fvals[s] + this.ZeroShift);
						int w = (int)graph.MeasureString(str,CategoryFont).Width;
						int h = (int)CategoryFont.GetHeight();

						// Passes 0 and 1 track the previous point. The first point only seeds it,
						// so n points give n-1 path segments.
						if ((os ==0) || (os ==1))
						{
							if (s==0)
							{
								prevx=x;
								prevy=y;
							}
							else
							{
								if (os==1)
								{
									if (drawValues==true)
									{
										graph.FillEllipse((ChartBrushes.SOLID(colors[ind])),prevx-3,prevy-3,6,6);
										graph.DrawEllipse(new Pen(ChartBrushes.SOLID(Color.Black)),prevx-3,prevy-3,6,6);
									}
								}
								else
								{
									// Segments are collected in the path, and the shape closes
									// back to its first point when drawn as a polygon or closed
									// curve.
									p.AddLine(prevx,prevy,x,y);
								}
								prevx=x;prevy=y;
							}
						}
							//os=1 PUNTOS
						if ((os==1) && (drawValues==true))
						{
							graph.FillEllipse((ChartBrushes.SOLID(colors[ind])),x-3,y-3,6,6);
							graph.DrawEllipse(new Pen(ChartBrushes.SOLID(Color.Black)),x-3,y-3,6,6);
						}
						if ((os==2)&&(drawValues==true))
						{
							// The label is centered horizontally on the point and raised one font
							// height plus 5 pixels above it.
							graph.DrawString(str,CategoryFont,ChartBrushes.SOLID(CategoryColor),x-(w/2),y-h-5);
						}
						
				
					}
					// Only pass 0 draws the shape, once all segments of the series are in the
					// path.
					if (os==0)
					{
						if ((smth == true )) 
						{
							graph.DrawClosedCurve(new Pen(ChartBrushes.SOLID(colors[ind]),2),p.PathPoints);
						}
						else 
						{
							if (area)
							{
								graph.FillPolygon((ChartBrushes.SOLID(Color.FromArgb(alpha,(colors[ind])))),p.PathPoints);
							}
							graph.DrawPolygon(new Pen(ChartBrushes.SOLID(colors[ind]),2),p.PathPoints);
						}
					}
					// ind keeps the series and its color in step, so colors needs at least one
					// entry per series.
					ind++;
						
				}
				
			}
		
			drawLabelBox();
			return bitmap;
		}
	}

}



namespace GXChartNETLib{
	using System;
	using System.Drawing;
	
	/// <summary>
	/// Summary description for Serie.
	/// </summary>
	public class Serie
	{
		/// <summary>
		/// Null until set. getLength, getMayor and the value methods dereference it, so they throw
		/// a NullReferenceException while it is null.
		/// </summary>
		private float[] Values=null;
		private string Name;

		/// <summary>
		/// Each new series gets a color picked at random from Util.Colors, and CustomColor can
		/// replace it.
		/// </summary>
		private System.Drawing.Color color = Util.getRandColor();

		public Serie():this(null, "") {}

		public Serie(string Name):this(null, Name){}

		public Serie(float[] Values):this(Values, ""){}

		public Serie(float[] Values,string Name)
		{
			this.Values=Values;
			this.Name=Name;
		}

		/// <summary>
		/// Starts from 0, so a series with only negative values yields 0.
		/// </summary>
		public float getMayor()
		{
			float mayor=0;
			int l=getLength();
			for(int i=0;i<l;i++)
			{
				mayor=Values[i]>mayor?Values[i]:mayor;
			}
			return mayor;
		}

		public float[] getNormalizedValues(float Factor)
		{
			int l=getLength();
			float[] retvals=new float[l];
			for(int i=0;i<l;i++)
			{
				retvals[i]=Values[i]/Factor;
			}
			return retvals;
		}

		/// <summary>
		/// Scales each value by its share of the total: {1, 3} with Factor 100 gives {25, 75}.
		/// </summary>
		public float[] getProportionalValues(float Factor)
		{	
			int l=getLength();
			float[] retvals=new float[l];
			float sum=0;
			int i=0;
			while(i<l)
			{
				sum+=Values[i++];
			}
			for(i=0;i<l;i++)
			{
				retvals[i]=Values[i]*Factor/sum;
			}
			return retvals;
		}

		public System.Drawing.Color getColor()
		{
			return color;			
		}

		public int getLength()
		{
			return Values.Length;
		}

		public void setValues(float[] Values)
		{
			this.Values=Values;
		}

		public float[] getValues(){return Values;}
		
		/// <summary>
		/// Name:SerieValues
		/// </summary>
		public float[] SerieValues
		{
			get {return Values;}
			set { Values=value;}
		} 

		public System.Drawing.Color CustomColor
		{
			get {return color;}
			set { color = value;}
		} 
		
		/// <summary>
		/// Name:SName
		/// </summary>
		public string SName
		{
			get {return Name;}
			set { Name=value;}
		} 
	}



	/// <summary>
	/// Summary description for Util.
	/// </summary>
	public class Util
	{
		///<summary>
		///Colores usados para las series no modificadas
		///</summary>
		public static Color[] Colors = GxChart.GXChartUtils.createDefaultColorArray();
		///<summary>
		///Generador de numeros aleatorios
		///</summary>
		private static Random random = new Random();

		/// <summary>
		///Obtiene un color al azar del conjunto predefinido
		/// </summary>
		public  static System.Drawing.Color getRandColor()
		{
			return Colors[getRandom(Colors.Length-1)];
		}
		
		/// <summary>
		/// Obtiene un numero al azar entre Max y cero
		/// </summary>
		public static int getRandom(int Max)
		{
			return random.Next(Max);
		}

		/// <summary>
		/// Obtiene un nuevo numero en el proximo orden superior al de f
		/// </summary>
		public static decimal getTopScale(decimal f)
		{
			

			// Values strictly between -1 and 1 grow by 10 percent, so 0.5 becomes 0.55, and 0
			// becomes 1 so the scale is never zero.
			if ((f<1)&&(f>-1))
			{
				f += f*10/100;
				if (f==0){f=1;}
				return f;
			}
			// For 347, getCifras gives 3 and c becomes 2; asLeft steps from 3 to 4, so r is 400,
			// and r2 is 34*10+10 = 350. Since 400 is not above 420, 400 is returned. For 1.5, c
			// stays 1, r is 10 and r2 is 2, and 10 > 2.4 returns 2.
			int c=getCifras(f);
			c=c>1?c-1:c;
			int asLeft= (int)((float)f/Math.Pow(10,c));
			if (asLeft*Math.Pow(10,c)<=(float)f){asLeft++;}
			int r=(int)(asLeft*Math.Pow(10,c));
			int  r2 =(int)((float)f/Math.Pow(10,c-1));
			r2 = r2 * (int)Math.Pow(10,c-1) + (int)Math.Pow(10,c-1);
			
			if (r>r2*1.2)
			{
				return (decimal)r2;
			}
			else
			{
				return r;
			}
		}

		/// <summary>
		/// Snaps a tick count down to 10, 5 or 2. Anything below 5, including zero or a negative
		/// count, gives 2.
		/// </summary>
		public static int normalizeTicks(int t)
		{
			if (t >= 10) 
			{
				return 10;
			}
			else if (t >= 5)
			{
				return 5;
			}
			else
			{
				return 2;
			}
		
		}

		/// <summary>
		/// Divides the size into 15 parts, or 25 when isH is set, and returns the next step just
		/// above that quotient at one digit of precision. For example, 300 gives dt 20 and the
		/// result 21, and 1500 gives dt 100, c 2 and the result 110.
		/// </summary>
		public static int normalizeTicksNew(int gHeight, bool isH)
		{
			int c=0;
			int count = 15;
			if (isH)
			{
				count = 25;
			}
			decimal dt = new decimal(0);
			dt = (decimal)gHeight/(decimal)count;
			c = getCifras(dt)-1;
			if (c <= 0)
				c = 1;
			return (int)((float)dt/Math.Pow(10,c-1)) * (int)Math.Pow(10,c-1) + (int)Math.Pow(10,c-1);
		}

		/// <summary>
		/// A value above 10 rounds up to the next multiple of its leading power of ten, so 347
		/// becomes 400. A value above 5 gives 10, and a value above 1 gives 5.
		/// </summary>
		public static decimal ceilInt(decimal x)
		{
			decimal ret = new decimal(0);
			if(x > 10)
			{
				int c=getCifras(x)-1;
				int asLeft= (int)((float)x/Math.Pow(10,c));
				if (asLeft*Math.Pow(10,c)<(float)x){asLeft++;}
				ret=(int)(asLeft*Math.Pow(10,c));
				
			}
			else if(x > 5)
				ret = 10;
			else if(x > (decimal)1)
				ret = 5;
			else
			{
				// For x up to 1, counts the leading '0', ',' and '.' characters of its text to
				// find the first significant digit. For 0.034 this gives dec 3, so it rounds to 2
				// decimals and returns 0.03.
				int dec = 0;
				while(dec < x.ToString().Length - 1 && (x.ToString()[dec].CompareTo('0') == 0 || x.ToString()[dec].CompareTo(',') == 0 || x.ToString()[dec].CompareTo('.') == 0))
					dec++;
				ret = decRounding(x, dec-1 );
		
			}

			return ret;
		}
		
		/// <summary>
		/// Rounds half away from zero by shifting the decimal point, adding or subtracting 0.5 and
		/// truncating. With 2 decimals, 2.345 becomes 234.5, then 235, then 2.35. A negative count
		/// is treated as 0.
		/// </summary>
		public static decimal decRounding(decimal numToRound, int numOfDec)
		{
			if( numOfDec < 0 )
				numOfDec = 0;

			decimal retVal=numToRound;
			for (int i=1; i<=numOfDec; i++ )
				retVal *= 10;

			if(retVal < 0)
				retVal-= 0.5M;
			else
				retVal+= 0.5M;
			retVal=(int)retVal;
			for (int i=1; i<=numOfDec; i++)
				retVal /= 10;
			return retVal;
		}

		public static string fToString(decimal f)
		{
			return f.ToString();
		}

		public static string dToString(decimal d)
		{
			return d.ToString();
		}

		/// <summary>
		/// Counts the digits in the integer part of |f|, with a minimum of 1: 347 gives 3, while
		/// 0.5 and 9 both give 1.
		/// </summary>
		public static int getCifras(decimal f)
		{
			f=f < 0?-1*f:f;
			int r=1;
			while ((f=f/10)>=1)
			{
				r++;
			}
			return r;
		}
		
		public static System.Drawing.Color getColor(System.String colorName)
		{
			// "0xRRGGBB" is read as three hex pairs into an opaque color. Any other text goes to
			// ColorConverter, which accepts names such as "Red".
			if(colorName.ToLower().StartsWith("0x")) {
				int red   = System.Convert.ToInt32(colorName.Substring(2,2), 16);
				int green = System.Convert.ToInt32(colorName.Substring(4,2), 16);
				int blue  = System.Convert.ToInt32(colorName.Substring(6,2), 16);
				return Color.FromArgb(red,green,blue);
			}
			else
			{
		
				ColorConverter converter = new ColorConverter();
				return (Color)converter.ConvertFromInvariantString(colorName);
			}
		}
	}
}
