/*
 * Binds a designer XRControl to a ReportComponent and mirrors edits in both directions. Component
 * changes arrive by property name in OnComponentPropertyChanged and are copied onto the control,
 * with geometry converted through ReportControlHelper using the component's IsTextMode. Control
 * location, size, text and parent events flow back to the component. Each write in one direction
 * runs under a marker of the other side (ControlEvents values for control handlers, property names
 * for component handlers), and a handler returns early when its marker reports paused, so a change
 * is not bounced back. After updating the control, FireControlChanged reports it to the site's
 * IComponentChangeService when one exists.
 */
using System;
using DevExpress.XtraReports.UI;
using CaldaTro.Common.Parts.Layout;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.Events;
using System.ComponentModel.Design;
using DevExpress.XtraPrinting;
using System.Drawing;

namespace Jalnora.Packages.ReportEditor.Controls
{
	internal class PropertySynchronizer
	{
		/// <summary>
		/// Size and Location each cover two properties, so pausing Size blocks both width and
		/// height handling in OnControlSizeChanged.
		/// </summary>
		protected enum ControlEvents
		{
			Parent,
			Location,
			Size,
			Name,
			Text
		}

		/// <summary>
		/// Serves both as the component-side marker held while the parent-change handler writes and
		/// as the property name set through SetPropertyValue.
		/// </summary>
		const string propKBObjectName = "KBObject";

		protected readonly XRControl m_Control;
		protected readonly ReportComponent m_Component;
		/// <summary>
		/// When true, the text shown on the control comes from TranslatedText instead of Text.
		/// </summary>
		protected readonly bool m_UsesTranslation;

		/// <summary>
		/// Control markers are checked by the control event handlers, and component markers are
		/// checked by OnComponentPropertyChanged.
		/// </summary>
		readonly PauseResumeMarkers<ControlEvents> m_ControlEventMarkers;
		readonly PauseResumeMarkers<string> m_ComponentEventMarkers;

		public PropertySynchronizer(XRControl control, ReportComponent component)
			: this(control, component, false)
		{ }

		public PropertySynchronizer(XRControl control, ReportComponent component, bool usesTranslation)
		{
			m_ControlEventMarkers = new PauseResumeMarkers<ControlEvents>();
			m_ComponentEventMarkers = new PauseResumeMarkers<string>();

			m_Control = control;
			m_Component = component;
			m_UsesTranslation = usesTranslation;

			// The initial text copy runs before any handler is attached, so it is not pushed back
			// to the component through OnControlTextChanged.
			InitialSyncrhronize();
			AttachToComponentEvents();
			AttachToControlEvents();
		}

		/// <summary>
		/// Skipped while a component-driven rename holds the Name marker. Otherwise the name is
		/// written under the RPT_INTERNAL_NAME marker, so the component handler does not rename the
		/// control again.
		/// </summary>
		public void OnControlRenamed()
		{
			if (IsControlEventPaused(ControlEvents.Name))
				return;

			RunWithPausedComponentEvent("RPT_INTERNAL_NAME", delegate()
			{
				m_Component.InternalName = m_Control.Name;
			});
		}

		protected void RunWithPausedControlEvent(ControlEvents name, Action action)
		{
			m_ControlEventMarkers.RunPaused(name, action);
		}

		protected void ResetControlEvent(ControlEvents name)
		{
			m_ControlEventMarkers.Reset(name);
		}

		protected bool IsControlEventPaused(ControlEvents name)
		{
			return m_ControlEventMarkers.IsPaused(name);
		}

		protected void RunWithPausedComponentEvent(string name, Action action)
		{
			m_ComponentEventMarkers.RunPaused(name, action);
		}

		protected void ResetComponentEvent(string name)
		{
			m_ComponentEventMarkers.Reset(name);
		}

		protected bool IsComponentEventPaused(string name)
		{
			return m_ComponentEventMarkers.IsPaused(name);
		}

		void AttachToComponentEvents()
		{
			m_Component.PropertyValueChanged += OnComponentPropertyChanged;
			m_Component.OnHasDependant += OnComponentHasDependant;
		}

		/// <summary>
		/// Each dependent property is replayed as its own change with null old and new values, so
		/// it goes through the same switch as a direct edit.
		/// </summary>
		private void OnComponentHasDependant(object sender, PropertyValueChangedArgs e)
		{
			foreach (string propertyAffected in e.PropertiesAffected)
			{
				OnComponentPropertyChanged(sender, new PropertyValueChangedArgs(sender, propertyAffected, null, null));
			}
		}

		virtual protected void OnComponentPropertyChanged(object sender, PropertyValueChangedArgs e)
		{

			if (IsComponentEventPaused(e.Name))
				return;

			switch (e.Name)
			{
				case "RPT_HEIGHT":
					RunWithPausedControlEvent(ControlEvents.Size, delegate()
					{
						m_Control.Height = ComponentToControlHeight(m_Component.Height);
						FireControlChanged();
					});
					break;
				case "RPT_INTERNAL_NAME":
					RunWithPausedControlEvent(ControlEvents.Name, delegate()
					{
						// If applying the name throws, the component gets back the old value
						// carried by the event.
						try
						{
							SetNameToControl(m_Component.InternalName);
							FireControlChanged();
						}
						catch
						{
							m_Component.InternalName = e.OldValue.ToString();
						}
					});

					break;
				case "RPT_TEXT":
					RunWithPausedControlEvent(ControlEvents.Text, delegate()
					{
						string text = m_UsesTranslation ? m_Component.TranslatedText : m_Component.Text;
						// Returning when the text already matches avoids a needless change
						// notification.
						if (text == m_Control.Text)
							return;

						m_Control.Text = text;
						FireControlChanged();
					});
					break;
				case "RPT_WORDWRAP":
					m_Control.WordWrap = m_Component.WordWrap;
					FireControlChanged();
					break;
				case "RPT_WIDTH":
					RunWithPausedControlEvent(ControlEvents.Size, delegate()
					{
						m_Control.Width = ComponentToControlWidth(m_Component.Width);
						FireControlChanged();
					});
					break;
				case "RPT_X":
					RunWithPausedControlEvent(ControlEvents.Location, delegate()
					{
						m_Control.Left = ComponentToControlX(m_Component.X);
						FireControlChanged();
					});
					break;
				case "RPT_Y":
					RunWithPausedControlEvent(ControlEvents.Location, delegate()
					{
						m_Control.Top = ComponentToControlY(m_Component.Y);
						FireControlChanged();
					});
					break;
				case "RPT_FORECOLOR":
					m_Control.ForeColor = m_Component.ForeColor;
					FireControlChanged();
					break;
				case "RPT_BACKCOLOR":
					m_Control.BackColor = m_Component.BackColor;
					FireControlChanged();
					break;
				case "RPT_BORDERCOLOR":
					m_Control.BorderColor = m_Component.BorderColor;
					FireControlChanged();
					break;
				case "RPT_BORDERWIDTH":
					m_Control.BorderWidth = m_Component.BorderWidth;
					FireControlChanged();
					break;
				case "RPT_BORDERS":
					// Borders and Alignment are mapped by numeric value, not by name, through
					// Enum.Parse of the integer string. A number with no named member still parses
					// to that value.
					m_Control.Borders = (BorderSide)Enum.Parse(typeof(BorderSide), Convert.ToInt32(m_Component.Borders).ToString());
					FireControlChanged();
					break;
				case "RPT_FONT":
					m_Control.Font = m_Component.Font;
					// After the font is set, width and height are copied from the component under
					// the Size marker. The control's size then follows the component, and the
					// resulting size events are not written back.
					RunWithPausedControlEvent(ControlEvents.Size, delegate()
					{
						m_Control.Width = ComponentToControlWidth(m_Component.Width);
						m_Control.Height = ComponentToControlHeight(m_Component.Height);
					});

					FireControlChanged();
					break;
				case "RPT_ALIGNMENT":
					m_Control.TextAlignment = (TextAlignment)Enum.Parse(typeof(TextAlignment), Convert.ToInt32(m_Component.Alignment).ToString());
					FireControlChanged();
					break;
			}
		}

		/// <summary>
		/// The service is looked up from the control's site and cached. It stays null until the
		/// control has a site, and once found it is not looked up again.
		/// </summary>
		protected IComponentChangeService ChangeService
		{
			get
			{
				if (m_ChangeService == null && m_Control.Site != null)
					m_ChangeService = m_Control.Site.GetService(typeof(IComponentChangeService)) as IComponentChangeService;

				return m_ChangeService;
			}
		}

		IComponentChangeService m_ChangeService = null;

		/// <summary>
		/// Passing null for member and values reports that the control changed without naming a
		/// property.
		/// </summary>
		protected void FireControlChanged()
		{
			if (ChangeService != null)
				ChangeService.OnComponentChanged(m_Control, null, null, null);
		}

		protected void AttachToControlEvents()
		{
			m_Control.ParentChanged += OnControlParentChanged;
			m_Control.LocationChanged += OnControlLocationChanged;
			m_Control.SizeChanged += OnControlSizeChanged;
			m_Control.TextChanged += OnControlTextChanged;
		}

		void OnControlParentChanged(object sender, ChangeEventArgs e)
		{
			if (IsControlEventPaused(ControlEvents.Parent))
				return;

			// Before the move is handled, any difference between the control name and InternalName
			// is pushed to the component.
			if (m_Control.Name != m_Component.InternalName)
				OnControlRenamed();

			RunWithPausedComponentEvent(propKBObjectName, delegate()
			{
				if (e.OldValue != null)
				{
					// The old parent, if it is a band control, is told the control left it. The
					// cast expects this synchronizer's control to implement IReportControl.
					IReportBandControl rbc = e.OldValue as IReportBandControl;
					if (rbc != null)
						rbc.OnControlRemoved((IReportControl)this.m_Control);
				}

				if (m_Control.Parent != null)
				{
					SetKBObjectToComponent(m_Control.Parent);
				}
			});
		}

		void OnControlLocationChanged(object sender, ChangeEventArgs e)
		{
			if (IsControlEventPaused(ControlEvents.Location))
				return;

			// Locations arrive as PointF and are rounded before comparing, so a move from 10.3 to
			// 10.4 rounds to 10 both times and writes nothing. Each axis is written under its own
			// property marker.
			Point oldLocation = Point.Round((PointF)e.OldValue);
			Point newLocation = Point.Round((PointF)e.NewValue);

			if (newLocation.Y != oldLocation.Y)
			{
				RunWithPausedComponentEvent("RPT_Y", delegate()
				{
					m_Component.Y = ControlToComponentY(m_Control.Top);
				});
			}

			if (newLocation.X != oldLocation.X)
			{
				RunWithPausedComponentEvent("RPT_X", delegate()
				{
					m_Component.X = ControlToComponentX(m_Control.Left);
				});
			}
		}

		void OnControlSizeChanged(object sender, ChangeEventArgs e)
		{
			if (IsControlEventPaused(ControlEvents.Size))
				return;

			// Sizes are rounded the same way: a width going from 99.6 to 100.4 rounds to 100 both
			// times and is not written.
			Size oldSize = Size.Round((SizeF)e.OldValue);
			Size newSize = Size.Round((SizeF)e.NewValue);
			if (newSize.Width != oldSize.Width)
			{
				RunWithPausedComponentEvent("RPT_WIDTH", delegate()
				{
					m_Component.Width = ControlToComponentWidth(m_Control.Width);
				});
			}

			if (newSize.Height != oldSize.Height)
			{
				RunWithPausedComponentEvent("RPT_HEIGHT", delegate()
				{
					m_Component.Height = ControlToComponentHeight(m_Control.Height);
				});
			}
		}

		void OnControlTextChanged(object sender, EventArgs e)
		{
			if (IsControlEventPaused(ControlEvents.Text))
				return;

			m_Component.Text = m_Control.Text;
		}

		void InitialSyncrhronize()
		{
			if (m_UsesTranslation)
				m_Control.Text = m_Component.TranslatedText;
		}

		void SetNameToControl(string name)
		{
			if (m_Control.Site != null)
				m_Control.Site.Name = name;
			else
				m_Control.Name = name;

		}

		/// <summary>
		/// Only parents that are IReportControl with a ReportComponent are handled. The component
		/// takes the parent's KBObject and is added to the parent's children when the parent is a
		/// ReportBand and the component is a ReportElement. Its font and size are then pushed onto
		/// the control.
		/// </summary>
		void SetKBObjectToComponent(XRControl parent)
		{
			IReportControl controlParent = parent as IReportControl;

			if (controlParent == null)
				return;

			CaldaTro.Common.Parts.Layout.ReportComponent parentReportComponent = controlParent.ReportComponent as CaldaTro.Common.Parts.Layout.ReportComponent;

			if (parentReportComponent == null)
				return;

			m_Component.SetPropertyValue(propKBObjectName, parentReportComponent.KBObject);

			if (controlParent.ReportComponent is ReportBand && m_Component is ReportElement)
			{
				((ReportBand)controlParent.ReportComponent).AddChild((ReportElement)m_Component);
			}

			if (m_Component.Font != null)
			{
				m_Control.Font = m_Component.Font;
				RunWithPausedControlEvent(ControlEvents.Size, delegate()
				{
					m_Control.Width = ComponentToControlWidth(m_Component.Width);
					m_Control.Height = ComponentToControlHeight(m_Component.Height);
				});
			}

			FireControlChanged();
		}

		/// <summary>
		/// Each conversion passes the component's IsTextMode to ReportControlHelper, so the same
		/// number can convert differently in text mode. The ComponentTo methods feed the control,
		/// and the ControlTo methods feed the component.
		/// </summary>
		protected int ComponentToControlX(int componentX)
		{
			return ReportControlHelper.ComponentToControlX(componentX, m_Component.IsTextMode);
		}

		protected int ComponentToControlWidth(int componentWidth)
		{
			return ReportControlHelper.ComponentToControlWidth(componentWidth, m_Component.IsTextMode);
		}

		protected int ComponentToControlY(int componentY)
		{
			return ReportControlHelper.ComponentToControlY(componentY, m_Component.IsTextMode);
		}

		protected int ComponentToControlHeight(int componentHeight)
		{
			return ReportControlHelper.ComponentToControlHeight(componentHeight, m_Component.IsTextMode);
		}

		protected int ControlToComponentX(int controlX)
		{
			return ReportControlHelper.ControlToComponentX(controlX, m_Component.IsTextMode);
		}

		protected int ControlToComponentWidth(int controlWidth)
		{
			return ReportControlHelper.ControlToComponentWidth(controlWidth, m_Component.IsTextMode);
		}

		protected int ControlToComponentY(int controlY)
		{
			return ReportControlHelper.ControlToComponentY(controlY, m_Component.IsTextMode);
		}

		protected int ControlToComponentHeight(int controlHeight)
		{
			return ReportControlHelper.ControlToComponentHeight(controlHeight, m_Component.IsTextMode);
		}
	}
}
