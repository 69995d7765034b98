/*
 * Provides the drop-down editor and the swatch painting for ColorType2 properties in a property
 * grid. EditValue shows a ColorType2EditControl in the editor service's drop-down and watches for
 * Escape while it is open, returning the original value if Escape was pressed. PaintValue draws a
 * crossed white box when ColorType2Converter.HasNoColor reports no color. Otherwise it fills the
 * swatch with the Color produced by the property's own converter.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using Jalnora.Common.Util;
using CaldaTro.Common.Controls;
using System.Windows.Forms.Design;
using System.Drawing;

namespace CaldaTro.Common.Objects.Themes.CustomTypes
{
	internal class ColorType2Editor : UITypeEditor
	{
		/// <summary>
		/// Watches key-down messages during the drop-down and records an Escape press. Returning
		/// false lets every message continue to its target.
		/// </summary>
		private sealed class MessageFilter : System.Windows.Forms.IMessageFilter
		{
			public bool Cancel = false;

			public bool PreFilterMessage(ref System.Windows.Forms.Message msg)
			{
				if (msg.Msg == 0x100)
				{
					System.Windows.Forms.Keys keyCode = (System.Windows.Forms.Keys)(int)msg.WParam;
					if (keyCode == System.Windows.Forms.Keys.Escape)
					{
						Cancel = true;
					}
				}
				return false;
			}
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		public override bool IsDropDownResizable
		{
			get
			{
				return false;
			}
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// Without an editor service no drop-down can be shown, so null is returned.
			IWindowsFormsEditorService edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			if (edSvc == null) { return null; }
			using (ColorType2EditControl uc = new ColorType2EditControl(context)) 
			{
				var filter = new MessageFilter();
				// The filter is registered only while DropDownControl blocks, so Escape presses
				// outside this edit are not recorded.
				System.Windows.Forms.Application.AddMessageFilter(filter);
				uc.Value = (ColorType2)value;
				uc.EditorService = edSvc;
				edSvc.DropDownControl(uc);
				System.Windows.Forms.Application.RemoveMessageFilter(filter); 

				// Closing with Escape returns the original value instead of the value edited in the control.
				if (filter.Cancel)
				{
					return value;
				}

				return uc.Value;
			}
		}

		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override void PaintValue(PaintValueEventArgs e)
		{
			if (e != null && e.Context != null  && e.Value != null)	
			{
				// Only properties whose converter can produce a Color get a custom swatch; all
				// others use the base painting.
				if (e.Context.PropertyDescriptor.Converter.CanConvertTo(e.Context, typeof(Color)))
				{
					Graphics graphics = e.Graphics;

					if (ColorType2Converter.HasNoColor(e.Context, e.Value as ColorType2))
					{
						graphics.FillRectangle(System.Drawing.Brushes.White, e.Bounds);
						graphics.DrawLine(System.Drawing.Pens.LightGray, e.Bounds.Left, e.Bounds.Top, e.Bounds.Right, e.Bounds.Bottom);
						graphics.DrawLine(System.Drawing.Pens.LightGray, e.Bounds.Left, e.Bounds.Bottom, e.Bounds.Right, e.Bounds.Top);
						graphics.DrawRectangle(System.Drawing.Pens.White, e.Bounds);
					}
					else
					{
						// Resolve the symbolic info before changing back to Color
						var convertedValue = e.Context.PropertyDescriptor.Converter.ConvertTo(e.Context, null, e.Value, typeof(Color));
						if (convertedValue is Color)
						{
							// The background image is drawn first and the swatch is filled one
							// pixel inside it, so a partly transparent color lets the background
							// show through.
							graphics.DrawImageUnscaled(Resources.Images.color_type2_background, e.Bounds.Location);
							using (SolidBrush brush = new SolidBrush((Color)convertedValue))
							{
								graphics.FillRectangle(brush, e.Bounds.Left + 1, e.Bounds.Top + 1, e.Bounds.Width - 1, e.Bounds.Height - 1); 
							}
						}
						else
						{
							base.PaintValue(e);
						}
					}
				}
				else
				{
					base.PaintValue(e);
				}
			}
			else
			{
				base.PaintValue(e);
			}
		}
	}
}
