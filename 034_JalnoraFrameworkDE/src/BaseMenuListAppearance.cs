/*
 * Keeps the small appearance of a set of toolbar tools in step with one shared appearance object.
 * Each change event on the held appearance copies just that one property onto every tool that the
 * delegate returns. The delegate is called again on every change, so the tool set can differ from
 * one change to the next. Setting ItemsAppearance moves the event handlers from the old object to
 * a new Appearance built from the given one, then pushes its values to the tools straight away.
 * The caption is taken from the appearance's Tag.
 */
using System;
using Infragistics.Win.UltraWinToolbars;
using Jalnora.Architecture.UI.Framework.Controls;

namespace Jalnora.FrameworkDE
{
	public class BaseMenuListAppearance
	{
		/// <summary>
		/// Called once inside every change handler. Each call must return the tools that should be
		/// updated at that moment.
		/// </summary>
		public delegate ToolsCollection GetTools();

		/// <summary>
		/// The handlers are attached to this exact instance. Code that assigns it directly,
		/// including a subclass, bypasses the handler swap done by the ItemsAppearance setter, so
		/// the tools would keep following the old object.
		/// </summary>
		protected Appearance m_app;
		private readonly GetTools m_delegateTools;

		/// <summary>
		/// Passing null gives a fresh default Appearance.
		/// </summary>
		public BaseMenuListAppearance(GetTools tools) : this(tools, null)
		{

		}

		public BaseMenuListAppearance(GetTools tools, IAppearance appearance)
		{
			m_delegateTools = tools;
			// A null argument yields a default appearance, so m_app is never null once
			// construction ends. Unlike the setter, the constructor pushes no values to the tools.
			m_app = appearance == null ? new Appearance() : new Appearance(appearance);
			addHandlers();
		}

		public IAppearance ItemsAppearance
		{
			// Returns the live object. Changes made through it raise its events and so reach the
			// tools.
			get { return m_app; }
			set
			{
				// This call must come before the reassignment, because it unsubscribes from the
				// current m_app. If the order were reversed, the old object's handlers would stay
				// attached and the new ones would be added on top.
				removeHandlers();
				m_app = value == null ? new Appearance() : new Appearance(value);
				addHandlers();
				// The new values are pushed at once, since replacing the appearance raises no change events.
				// Caption and image are pushed only when the new appearance sets them, so the items keep
				// their own text and image otherwise.
				Appearance_BackColor2Changed(this, EventArgs.Empty);
				Appearance_BackColorChanged(this, EventArgs.Empty);
				Appearance_BorderColor3DBaseChanged(this, EventArgs.Empty);
				Appearance_BorderColorChanged(this, EventArgs.Empty);
				Appearance_FontBoldChanged(this, EventArgs.Empty);
				Appearance_FontColorChanged(this, EventArgs.Empty);
				Appearance_FontItalicChanged(this, EventArgs.Empty);
				Appearance_FontSizeInPointsChanged(this, EventArgs.Empty);
				Appearance_FontStrikeoutChanged(this, EventArgs.Empty);
				Appearance_FontUnderlineChanged(this, EventArgs.Empty);
				if (m_app.InternalAppearance.Image != null)
					Appearance_ImageChanged(this, EventArgs.Empty);
				if (m_app.InternalAppearance.Tag is string)
					Appearance_TextChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Adds one subscription per property. Calling it twice without removeHandlers in between
		/// would make each handler run twice per change.
		/// </summary>
		private void addHandlers()
		{
			m_app.BackColor2Changed += new EventHandler(Appearance_BackColor2Changed);
			m_app.BackColorChanged += new EventHandler(Appearance_BackColorChanged);
			m_app.BorderColor3DBaseChanged += new EventHandler(Appearance_BorderColor3DBaseChanged);
			m_app.BorderColorChanged += new EventHandler(Appearance_BorderColorChanged);
			m_app.FontBoldChanged += new EventHandler(Appearance_FontBoldChanged);
			m_app.FontColorChanged += new EventHandler(Appearance_FontColorChanged);
			m_app.FontItalicChanged += new EventHandler(Appearance_FontItalicChanged);
			m_app.FontSizeInPointsChanged += new EventHandler(Appearance_FontSizeInPointsChanged);
			m_app.FontStrikeoutChanged += new EventHandler(Appearance_FontStrikeoutChanged);
			m_app.FontUnderlineChanged += new EventHandler(Appearance_FontUnderlineChanged);
			m_app.ImageChanged += new EventHandler(Appearance_ImageChanged);
			m_app.TextChanged += new EventHandler(Appearance_TextChanged);
		}

		/// <summary>
		/// Each newly created EventHandler equals the one added earlier, because delegate equality
		/// compares the target and the method. That is why these removals find the original
		/// subscriptions.
		/// </summary>
		private void removeHandlers()
		{
			m_app.BackColor2Changed -= new EventHandler(Appearance_BackColor2Changed);
			m_app.BackColorChanged -= new EventHandler(Appearance_BackColorChanged);
			m_app.BorderColor3DBaseChanged -= new EventHandler(Appearance_BorderColor3DBaseChanged);
			m_app.BorderColorChanged -= new EventHandler(Appearance_BorderColorChanged);
			m_app.FontBoldChanged -= new EventHandler(Appearance_FontBoldChanged);
			m_app.FontColorChanged -= new EventHandler(Appearance_FontColorChanged);
			m_app.FontItalicChanged -= new EventHandler(Appearance_FontItalicChanged);
			m_app.FontSizeInPointsChanged -= new EventHandler(Appearance_FontSizeInPointsChanged);
			m_app.FontStrikeoutChanged -= new EventHandler(Appearance_FontStrikeoutChanged);
			m_app.FontUnderlineChanged -= new EventHandler(Appearance_FontUnderlineChanged);
			m_app.ImageChanged -= new EventHandler(Appearance_ImageChanged);
			m_app.TextChanged -= new EventHandler(Appearance_TextChanged);
		}

		/// <summary>
		/// The caption comes from the appearance's Tag, not from a text property. The Tag itself is
		/// also copied onto each tool's appearance. A Tag that is not a string, for example the
		/// number 5, gives an empty caption.
		/// </summary>
		private void Appearance_TextChanged(object sender, EventArgs e)
		{
			foreach (ToolBase tool in m_delegateTools())
			{
				tool.SharedProps.AppearancesSmall.Appearance.Tag = m_app.InternalAppearance.Tag;
				tool.SharedProps.Caption = m_app.InternalAppearance.Tag as string ?? string.Empty;
			}
		}

		/// <summary>
		/// Copies the image reference as it stands, so a null image removes the image from every
		/// tool.
		/// </summary>
		private void Appearance_ImageChanged(object sender, EventArgs e)
		{
			foreach (ToolBase tool in m_delegateTools())
			{
				tool.SharedProps.AppearancesSmall.Appearance.Image = m_app.InternalAppearance.Image;
			}
		}

		private void Appearance_FontUnderlineChanged(object sender, EventArgs e)
		{
			foreach (ToolBase tool in m_delegateTools())
			{
				tool.SharedProps.AppearancesSmall.Appearance.FontData.Underline = m_app.InternalAppearance.FontData.Underline;
			}
		}

		private void Appearance_FontStrikeoutChanged(object sender, EventArgs e)
		{
			foreach (ToolBase tool in m_delegateTools())
			{
				tool.SharedProps.AppearancesSmall.Appearance.FontData.Strikeout = m_app.InternalAppearance.FontData.Strikeout;
			}
		}

		private void Appearance_FontSizeInPointsChanged(object sender, EventArgs e)
		{
			foreach (ToolBase tool in m_delegateTools())
			{
				tool.SharedProps.AppearancesSmall.Appearance.FontData.SizeInPoints = m_app.InternalAppearance.FontData.SizeInPoints;
			}
		}

		private void Appearance_FontItalicChanged(object sender, EventArgs e)
		{
			foreach (ToolBase tool in m_delegateTools())
			{
				tool.SharedProps.AppearancesSmall.Appearance.FontData.Italic = m_app.InternalAppearance.FontData.Italic;
			}
		}

		/// <summary>
		/// The font colour is carried by the ForeColor property on both sides.
		/// </summary>
		private void Appearance_FontColorChanged(object sender, EventArgs e)
		{
			foreach (ToolBase tool in m_delegateTools())
			{
				tool.SharedProps.AppearancesSmall.Appearance.ForeColor = m_app.InternalAppearance.ForeColor;
			}
		}

		private void Appearance_FontBoldChanged(object sender, EventArgs e)
		{
			foreach (ToolBase tool in m_delegateTools())
			{
				tool.SharedProps.AppearancesSmall.Appearance.FontData.Bold = m_app.InternalAppearance.FontData.Bold;
			}
		}

		private void Appearance_BorderColorChanged(object sender, EventArgs e)
		{
			foreach (ToolBase tool in m_delegateTools())
			{
				tool.SharedProps.AppearancesSmall.Appearance.BorderColor = m_app.InternalAppearance.BorderColor;
			}
		}

		private void Appearance_BorderColor3DBaseChanged(object sender, EventArgs e)
		{
			foreach (ToolBase tool in m_delegateTools())
			{
				tool.SharedProps.AppearancesSmall.Appearance.BorderColor3DBase = m_app.InternalAppearance.BorderColor3DBase;
			}
		}

		private void Appearance_BackColorChanged(object sender, EventArgs e)
		{
			foreach (ToolBase tool in m_delegateTools())
			{
				tool.SharedProps.AppearancesSmall.Appearance.BackColor = m_app.InternalAppearance.BackColor;
			}
		}

		private void Appearance_BackColor2Changed(object sender, EventArgs e)
		{
			foreach (ToolBase tool in m_delegateTools())
			{
				tool.SharedProps.AppearancesSmall.Appearance.BackColor2 = m_app.InternalAppearance.BackColor2;
			}
		}
	}
}
