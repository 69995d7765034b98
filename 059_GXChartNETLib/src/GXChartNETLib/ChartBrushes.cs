/*
 * Builds every brush the charts paint with. There are three gradient helpers that differ only in
 * gradient direction, and SOLID returns a plain colour or, when IdHatched is on, a hatch pattern
 * chosen from the colour. Because IdHatched is static, switching it on affects every chart in the
 * process at once.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GXChartNETLib
{
    public class ChartBrushes
    {
        public static bool IdHatched = false;

        /// <summary>
        /// The four ints are the x, y, width and height of the gradient rectangle, not two corners.
        /// A width or height of zero makes the LinearGradientBrush constructor throw.
        /// </summary>
        public static Brush LINEARV(int x1, int y1, int x2, int y2, Color c1, Color c2)
        {
            Rectangle r = new Rectangle(x1, y1, x2, y2);
            LinearGradientBrush lgb = new LinearGradientBrush(r, c1, c2, LinearGradientMode.Vertical);
            return lgb;
        }

        public static Brush LINEARH(int x1, int y1, int x2, int y2, Color c1, Color c2)
        {
            Rectangle r = new Rectangle(x1, y1, x2, y2);
            LinearGradientBrush lgb = new LinearGradientBrush(r, c1, c2, LinearGradientMode.Horizontal);
            return lgb;
        }

        public static Brush LINEARD(int x1, int y1, int x2, int y2, Color c1, Color c2)
        {
            Rectangle r = new Rectangle(x1, y1, x2, y2);
            LinearGradientBrush lgb = new LinearGradientBrush(r, c1, c2, LinearGradientMode.ForwardDiagonal);
            return lgb;
        }
        public static Brush SOLID(Color c1)
        {
			if(IdHatched){
				System.Drawing.Brush shapeBackBrush =  new SolidBrush(c1);
				// This folds the colour into one number and then into a fraction from 0 to 1. For
				// example, colour (1, 2, 3) gives 100203, and 100203 % 101 = 11, so n = 0.11,
				// which selects WideDownwardDiagonal.
				float n = c1.R * 100000 + c1.G * 100 + c1.B;
				if (n < 0) {
					n *= -1;
				}
				n = n %101 / 100;
				// The hatch brushes draw white over the default black background of HatchBrush and
				// ignore c1, so series are told apart by pattern alone.
				System.Drawing.Color backColor = System.Drawing.Color.White;
				if (n < 0.05f) 
				{
					shapeBackBrush = new SolidBrush( c1);
				}
				else if (n < 0.1f)
				{
					shapeBackBrush =  new System.Drawing.Drawing2D.HatchBrush (System.Drawing.Drawing2D.HatchStyle.WideUpwardDiagonal, backColor);
				}
				else if (n < 0.2f)
				{
					shapeBackBrush =  new System.Drawing.Drawing2D.HatchBrush (System.Drawing.Drawing2D.HatchStyle.WideDownwardDiagonal, backColor);
				}
				else if (n < 0.25f)
				{
					shapeBackBrush =  new System.Drawing.Drawing2D.HatchBrush (System.Drawing.Drawing2D.HatchStyle.Weave, backColor);
				}
				else if (n < 0.3f)
				{
					shapeBackBrush =  new System.Drawing.Drawing2D.HatchBrush (System.Drawing.Drawing2D.HatchStyle.Shingle, backColor);
				}
				else if (n < 0.4f)
				{
					shapeBackBrush =  new System.Drawing.Drawing2D.HatchBrush (System.Drawing.Drawing2D.HatchStyle.DashedDownwardDiagonal, backColor);
				}
				else if (n < 0.5f)
				{
					shapeBackBrush =  new System.Drawing.Drawing2D.HatchBrush (System.Drawing.Drawing2D.HatchStyle.DarkVertical, backColor);
				}
				else if (n < 0.6f)
				{
					shapeBackBrush =  new System.Drawing.Drawing2D.HatchBrush (System.Drawing.Drawing2D.HatchStyle.Plaid, backColor);
				}
				else if (n < 0.7f)
				{
					shapeBackBrush =  new System.Drawing.Drawing2D.HatchBrush (System.Drawing.Drawing2D.HatchStyle.Divot, backColor);
				}
				else if (n < 0.75f)
				{
					shapeBackBrush =  new System.Drawing.Drawing2D.HatchBrush (System.Drawing.Drawing2D.HatchStyle.LargeConfetti, backColor);
				}
				else if (n < 0.8f)
				{
					shapeBackBrush =  new System.Drawing.Drawing2D.HatchBrush (System.Drawing.Drawing2D.HatchStyle.SmallGrid, backColor);
				}
				else if (n < 0.9f)
				{
					shapeBackBrush =  new System.Drawing.Drawing2D.HatchBrush (System.Drawing.Drawing2D.HatchStyle.Percent90, backColor);
				}
				else 
				{
					// This branch is reached only when n is 0.9 or above, including 1.0 when the
					// remainder is 100.
					shapeBackBrush =  new SolidBrush(c1);
				}
				return shapeBackBrush;				
			}else{
				return new SolidBrush(c1);
			}
	    

        }
    }
}
