/*
 * Holds one shared set of diff-view colors, brushes and a font for the comparer, created once by
 * the static constructor and reached through Options. Colors are read from user settings when the
 * instance is built. Each color setter writes the setting back, recolors any solid brush already
 * built from that color, and raises ColorChanged. Brushes and the font are built lazily on first
 * access and kept until Dispose, which frees them and nulls the fields so that later access builds
 * them again. Helper methods map a NodeType to the back or fore brushes used to paint a line.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

using Jalnora.Common.Localization;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.Common.Comparer;

namespace Jalnora.Packages.Comparer.UI.Configuration
{
	/// <summary>
	/// Options for the Comparer.
	/// </summary>
	internal class ConfigurationOptions : IComparerColors, IDisposable
	{
		/// <summary>
		/// User-setting keys; each one is read by the constructor through GetColor and written by
		/// the matching setter through SetColor, so the two must use the same key.
		/// </summary>
		const string c_InsertedBackColor = "InsertedBackColor";
		const string c_InsertedForeColor = "InsertedForeColor";
		const string c_DeletedBackColor = "DeletedBackColor";
		const string c_DeletedForeColor = "DeletedForeColor";
		const string c_ChangedBackColor = "ChangedBackColor";
		const string c_ChangedForeColor = "ChangedForeColor";
		private static readonly ConfigurationOptions s_Options;
		private static readonly ConfigurationCategory s_Category;

		/// <summary>
		/// s_Options must be assigned before s_Category is built, because the category receives the
		/// instance; swapping these two lines would hand it null.
		/// </summary>
		static ConfigurationOptions()
		{
			s_Options = new ConfigurationOptions();
			s_Category = new ConfigurationCategory("Comparer", Resources.Messages.Comparer, s_Options);
		}

		/// <summary>
		/// Gets the category of this configuration options.
		/// </summary>
		/// <value>The category.</value>
		public static ConfigurationCategory Category
		{
			get { return s_Category; }
		}

		public static ConfigurationOptions Options
		{
			get { return s_Options;	}
		}

		/// <summary>
		/// Inserted, deleted and changed lines all start from the same back and fore defaults, so
		/// they look alike until the user stores their own settings.
		/// </summary>
		private ConfigurationOptions()
		{
			// ToArgb packs the color into an int because settings are stored as ints; the
			// three-argument FromArgb sets alpha to 255.
			int insertedBackColor = Color.FromArgb(221, 247, 188).ToArgb();
			int insertedForeColor = Color.FromArgb(255, 128, 0).ToArgb();

			m_InsertedBackColor = GetColor(c_InsertedBackColor, insertedBackColor);
			m_InsertedForeColor = GetColor(c_InsertedForeColor, insertedForeColor);

			m_DeletedBackColor = GetColor(c_DeletedBackColor, insertedBackColor);
			m_DeletedForeColor = GetColor(c_DeletedForeColor, insertedForeColor);

			m_ChangedBackColor = GetColor(c_ChangedBackColor, insertedBackColor);
			m_ChangedForeColor = GetColor(c_ChangedForeColor, insertedForeColor);
		}

		/// <summary>
		/// Gets/sets the back color for insertions.
		/// </summary>
		/// <value>The color.</value>
		[LocalizedDescription(typeof(Resources.Messages), "OptionInsertedBackColorDescription")]
		[LocalizedDisplayName(typeof(Resources.Messages), "OptionInsertedBackColor")]
		[LocalizedCategory(typeof(Resources.Messages), "BackColor")]
		public Color InsertedBackColor
		{
			get { return m_InsertedBackColor; }
			// The field is updated first so that getters and lazily built brushes see the new
			// color. An existing brush is recolored in place rather than replaced, so any code
			// holding it keeps a valid brush. The cast holds because this field is only ever
			// filled by GetSolidBrush.
			set 
			{
				m_InsertedBackColor = value;

				if(m_InsertedBackBrush != null)
				{
					((SolidBrush) m_InsertedBackBrush).Color = value;
				}

				SetColor(c_InsertedBackColor, value); 
			}
		}

		/// <summary>
		/// Gets/sets the text color for insertions.
		/// </summary>
		/// <value>The color.</value>
		[LocalizedDescription(typeof(Resources.Messages), "OptionInsertedForeColorDescription")]
		[LocalizedDisplayName(typeof(Resources.Messages), "OptionInsertedForeColor")]
		[LocalizedCategory(typeof(Resources.Messages), "ForeColor")]
		public Color InsertedForeColor
		{
			get { return m_InsertedForeColor; }
			set 
			{
				m_InsertedForeColor = value;

				if(m_InsertedForeBrush != null)
				{
					((SolidBrush) m_InsertedForeBrush).Color = value;
				}

				SetColor(c_InsertedForeColor, value);
			}
		}
	
		/// <summary>
		/// Gets/sets the back color for deletions.
		/// </summary>
		/// <value>The color.</value>
		[LocalizedDescription(typeof(Resources.Messages), "OptionDeletedBackColorDescription")]
		[LocalizedDisplayName(typeof(Resources.Messages), "OptionDeletedBackColor")]
		[LocalizedCategory(typeof(Resources.Messages), "BackColor")]
		public Color DeletedBackColor
		{
			get { return m_DeletedBackColor; }
			set
			{
				m_DeletedBackColor = value;

				if(m_DeletedBackBrush != null)
				{
					((SolidBrush) m_DeletedBackBrush).Color = value;
				}

				SetColor(c_DeletedBackColor, value);
			}
		}

		/// <summary>
		/// Gets/sets the text color for deletions.
		/// </summary>
		/// <value>The color.</value>
		[LocalizedDescription(typeof(Resources.Messages), "OptionDeletedForeColorDescription")]
		[LocalizedDisplayName(typeof(Resources.Messages), "OptionDeletedForeColor")]
		[LocalizedCategory(typeof(Resources.Messages), "ForeColor")]
		public Color DeletedForeColor
		{
			get { return m_DeletedForeColor; }
			set
			{
				m_DeletedForeColor = value;

				if(m_DeletedForeBrush != null)
				{
					((SolidBrush) m_DeletedForeBrush).Color = value;
				}

				SetColor(c_DeletedForeColor, value);
			}
		}

		/// <summary>
		/// Gets/sets the back color for changed lines.
		/// </summary>
		/// <value>The color.</value>
		[LocalizedDescription(typeof(Resources.Messages), "OptionChangedBackColorDescription")]
		[LocalizedDisplayName(typeof(Resources.Messages), "OptionChangedBackColor")]
		[LocalizedCategory(typeof(Resources.Messages), "BackColor")]
		public Color ChangedBackColor
		{
			get { return m_ChangedBackColor; }
			set
			{
				m_ChangedBackColor = value;

				if(m_ChangedBackBrush != null)
				{
					((SolidBrush) m_ChangedBackBrush).Color = value;
				}

				SetColor(c_ChangedBackColor, value);
			}
		}

		/// <summary>
		/// Gets/sets the text color for changed highlights.
		/// </summary>
		/// <value>The color.</value>
		[LocalizedDescription(typeof(Resources.Messages), "OptionChangedForeColorDescription")]
		[LocalizedDisplayName(typeof(Resources.Messages), "OptionChangedForeColor")]
		[LocalizedCategory(typeof(Resources.Messages), "ForeColor")]
		public Color ChangedForeColor
		{
			get { return m_ChangedForeColor; }
			set
			{
				m_ChangedForeColor = value;

				if(m_ChangedForeBrush != null)
				{
					((SolidBrush) m_ChangedForeBrush).Color = value;
				}

				SetColor(c_ChangedForeColor, value);
			}
		}
		
		/// <summary>
		/// Empty and equal backgrounds follow the system window color and are not user settings;
		/// Browsable(false) hides them from property grids.
		/// </summary>
		[Browsable(false)]
		public Color EmptyBackColor
		{
			get { return SystemColors.Window; }
		}

		[Browsable(false)]
		public Color EqualBackColor
		{
			get { return SystemColors.Window; }
		}

		/// <summary>
		/// Returns the stored ARGB int, or defaultColor when the setting is absent, unpacked back
		/// into a Color.
		/// </summary>
		private static Color GetColor(string colorSetting, int defaultColor)
		{
			int color = global::Jalnora.Common.Helpers.ConfigurationHelper.GetUserSetting(colorSetting, defaultColor);
			return Color.FromArgb(color);
		}

		/// <summary>
		/// Any NodeType outside these four cases yields Transparent, whereas
		/// GetBackBrushForEditType yields the hatched orphan brush in the same situation.
		/// </summary>
		public Color GetBackColorForEditType(NodeType lineType)
		{
			switch(lineType)
			{
				case NodeType.None:		return EqualBackColor;
				case NodeType.Changed:	return ChangedBackColor;
				case NodeType.Added:		return InsertedBackColor;
				case NodeType.Removed:	return DeletedBackColor;
			}

			return Color.Transparent;
		}

		/// <summary>
		/// Persists the value and raises ColorChanged on every call, even when the color is
		/// unchanged.
		/// </summary>
		private void SetColor(string colorSetting, Color color)
		{
			int colorArgb = color.ToArgb();
			global::Jalnora.Common.Helpers.ConfigurationHelper.SetUserSetting(colorSetting, colorArgb);
			OnColorChanged();
		}

		/// <summary>
		/// Each Back and Fore brush field caches a SolidBrush, and each FocusedLine field caches a
		/// hatch brush. All are null until first use and again after Dispose.
		/// </summary>
		Brush m_InsertedBackBrush;
		Color m_InsertedBackColor;
		Brush m_InsertedForeBrush;
		Color m_InsertedForeColor;
		Brush m_InsertedFocusedLineBrush;

		Brush m_DeletedBackBrush;
		Color m_DeletedBackColor;
		Brush m_DeletedForeBrush;
		Color m_DeletedForeColor;
		Brush m_DeletedFocusedLineBrush;

		Brush m_ChangedBackBrush;
		Color m_ChangedBackColor;
		Brush m_ChangedForeBrush;
		Color m_ChangedForeColor;
		Brush m_ChangedFocusedLineBrush;

		Brush m_EqualFocusedLineBrush;
		Brush m_EmptyBackBrush;

		[Browsable(false)]
		public Brush InsertedBackBrush
		{
			get
			{
				// Built from the current color on first access; later color changes are then
				// applied to this same brush by the setter.
				if(m_InsertedBackBrush == null)
				{
					GetSolidBrush(InsertedBackColor, ref m_InsertedBackBrush);
				}

				return m_InsertedBackBrush;
			}
		}

		[Browsable(false)]
		public Brush InsertedForeBrush
		{
			get
			{
				if(m_InsertedForeBrush == null)
				{
					GetSolidBrush(InsertedForeColor, ref m_InsertedForeBrush);
				}

				return m_InsertedForeBrush;
			}
		}

		[Browsable(false)]
		public Brush DeletedBackBrush
		{
			get
			{
				if(m_DeletedBackBrush == null)
				{
					GetSolidBrush(DeletedBackColor, ref m_DeletedBackBrush);
				}
				return m_DeletedBackBrush;
			}
		}

		[Browsable(false)]
		public Brush DeletedForeBrush
		{
			get
			{
				if(m_DeletedForeBrush == null)
				{
					GetSolidBrush(DeletedForeColor, ref m_DeletedForeBrush);
				}

				return m_DeletedForeBrush;
			}
		}

		[Browsable(false)]
		public Brush ChangedBackBrush
		{
			get
			{
				if(m_ChangedBackBrush == null)
				{
					GetSolidBrush(ChangedBackColor, ref m_ChangedBackBrush);
				}
				return m_ChangedBackBrush;
			}
		}

		[Browsable(false)]
		public Brush ChangedForeBrush
		{
			get
			{
				if(m_ChangedForeBrush == null)
				{
					GetSolidBrush(ChangedForeColor, ref m_ChangedForeBrush);
				}

				return m_ChangedForeBrush;
			}
		}

		[Browsable(false)]
		public Brush OrphanEmptySideBackBrush
		{
			get
			{
				if(m_EmptyBackBrush == null)
				{
					// HatchBrush takes the fore color before the back color, so this draws gray
					// backward-diagonal lines over the window color.
					GetHatchBrush(EqualBackColor, Color.FromArgb(179, 179, 179), HatchStyle.BackwardDiagonal, ref m_EmptyBackBrush);
				}

				return m_EmptyBackBrush;
			}
		}

		[Browsable(false)]
		public Brush EqualBackBrush
		{
			get { return SystemBrushes.Window; }
		}
	   
		/// <summary>
		/// The null check is repeated inside the lock so that two threads passing the outer check
		/// together create only one brush. The ref parameter writes straight into the caller's
		/// cache field.
		/// </summary>
		private static void GetSolidBrush(Color color, ref Brush brush)
		{
			lock (typeof(ConfigurationOptions))
			{
				if (brush == null)
				{
					brush = new SolidBrush(color);
				}
			}
		}

		private static void GetHatchBrush(Color backColor, Color foreColor, HatchStyle hatchStyle, ref Brush brush)
		{
			lock (typeof(ConfigurationOptions))
			{
				if (brush == null)
				{
					brush = new HatchBrush(hatchStyle, foreColor, backColor);
				}
			}
		}

		/// <summary>
		/// Brushes are matched by reference against the cached back-brush fields, so only brushes
		/// obtained from InsertedBackBrush, DeletedBackBrush or ChangedBackBrush are recognized.
		/// Any other brush, such as EqualBackBrush or OrphanEmptySideBackBrush, falls through to
		/// the equal-line brush. Each result is a 50 percent hatch of window-text color over that
		/// line's back color.
		/// </summary>
		public Brush GetBrushForFocusedLine(Brush backBrush)
		{
			if(backBrush == m_InsertedBackBrush)
			{
				if(m_InsertedFocusedLineBrush == null)
				{
					GetHatchBrush(InsertedBackColor, SystemColors.WindowText, HatchStyle.Percent50, ref m_InsertedFocusedLineBrush);
				}

				return m_InsertedFocusedLineBrush;
			}
			else if(backBrush == m_DeletedBackBrush)
			{
				if(m_DeletedFocusedLineBrush == null)
				{
					GetHatchBrush(DeletedBackColor, SystemColors.WindowText, HatchStyle.Percent50, ref m_DeletedFocusedLineBrush);
				}

				return m_DeletedFocusedLineBrush;
			}
			else if(backBrush == m_ChangedBackBrush)
			{
				if(m_ChangedFocusedLineBrush == null)
				{
					GetHatchBrush(ChangedBackColor, SystemColors.WindowText, HatchStyle.Percent50, ref m_ChangedFocusedLineBrush);
				}

				return m_ChangedFocusedLineBrush;
			}
			else
			{
				if(m_EqualFocusedLineBrush == null)
				{
					GetHatchBrush(EqualBackColor, SystemColors.WindowText, HatchStyle.Percent50, ref m_EqualFocusedLineBrush);
				}

				return m_EqualFocusedLineBrush;

			}
		}

		/// <summary>
		/// The default branch catches every NodeType value not listed, giving the gray diagonal
		/// hatch.
		/// </summary>
		public Brush GetBackBrushForEditType(NodeType lineType)
		{
			switch(lineType)
			{
				case NodeType.None:		return EqualBackBrush;
				case NodeType.Added:	return InsertedBackBrush;
				case NodeType.Removed:	return DeletedBackBrush;
				case NodeType.Changed:	return ChangedBackBrush;
				default:
					return OrphanEmptySideBackBrush;
			}
		}

		/// <summary>
		/// Static, so it reads brushes through the singleton. Added and Removed use one configured
		/// brush for both outputs. NodeType.Changed, and any other value, throws; callers must send
		/// changed lines to GetForeBrushesForModifiedLines instead.
		/// </summary>
		public static void GetForeBrushesForNotModifiedLines(NodeType lineType, 
															 out Brush textBrush, 
															 out Brush spacesBrush)
		{
			switch(lineType)
			{
				case NodeType.None:
				{
					spacesBrush = SystemBrushes.GrayText;
					textBrush = SystemBrushes.WindowText;
				}
				break;

				case NodeType.Added:
				{
					spacesBrush = Options.InsertedForeBrush;
					textBrush = Options.InsertedForeBrush;
				}
				break;

				case NodeType.Removed:
				{
					spacesBrush = Options.DeletedForeBrush;
					textBrush = Options.DeletedForeBrush;
				}
				break;

				default:
					throw new InvalidOperationException();
			}
		}

		/// <summary>
		/// Only changesBrush comes from user settings; text and spaces use system brushes.
		/// </summary>
		public static void GetForeBrushesForModifiedLines(out Brush textBrush,
														  out Brush changesBrush,
														  out Brush spacesBrush)
		{
			textBrush = SystemBrushes.WindowText;
			changesBrush = ConfigurationOptions.Options.ChangedForeBrush;
			spacesBrush = SystemBrushes.GrayText;
		}

		Font m_ViewFont;

		[Browsable(false)]
		public Font ViewFont
		{
			get
			{
				// Created once and reused until Dispose nulls the field.
				if(m_ViewFont == null)
				{
					m_ViewFont = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
				}

				return m_ViewFont;
			}
		}

		/// <summary>
		/// Raised synchronously from SetColor on whichever thread set the color, after the setting
		/// has been written.
		/// </summary>
		public event EventHandler ColorChanged;

		private void OnColorChanged()
		{
			if(ColorChanged != null)
			{
				ColorChanged(this, EventArgs.Empty);
			}
		}
		#region IDisposable Members

		/// <summary>
		/// Only objects created by this class are freed. System brushes and Color values are left
		/// alone. Because the fields are nulled, the singleton stays usable, and its getters
		/// rebuild brushes and the font on next access.
		/// </summary>
		public void Dispose()
		{
			DisposeBrush(ref m_InsertedBackBrush);
			DisposeBrush(ref m_InsertedForeBrush);
			DisposeBrush(ref m_InsertedFocusedLineBrush);

			DisposeBrush(ref m_DeletedBackBrush);
			DisposeBrush(ref m_DeletedForeBrush);
			DisposeBrush(ref m_DeletedFocusedLineBrush);

			DisposeBrush(ref m_ChangedBackBrush);
			DisposeBrush(ref m_ChangedForeBrush);
			DisposeBrush(ref m_ChangedFocusedLineBrush);

			DisposeBrush(ref m_EqualFocusedLineBrush);
			DisposeBrush(ref m_EmptyBackBrush);

			if(m_ViewFont != null)
			{
				m_ViewFont.Dispose();
				m_ViewFont = null;
			}
		}

		/// <summary>
		/// Taking the field by ref lets the nulling clear the caller's cache, not a copy.
		/// </summary>
		private static void DisposeBrush(ref Brush brush)
		{
			if(brush != null)
			{
				brush.Dispose();
				brush = null;
			}
		}

		#endregion
	}
}
