/*
 * Shows a blue 64×64 placeholder control with the given text, created on first request and reused;
 * property updates are ignored.
 */
using System.Windows.Forms;
using System.Drawing;

using Jalnora.Common.Properties;
using CaldaTro.Common.Services;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{	
	internal class GenericRender : IUserControlSDEditorRender
	{
		internal GenericRender(string text)
		{
			m_text = text;						
		}

		#region IUserControlSDEditorRender Members

		public Control Control
		{
			get 
			{	
				// The control is created only once, so every read returns the same instance.
				if (m_control == null)
				{
					m_control = new Control(m_text, 0, 0, 64, 64);
					m_control.BackColor = Color.Blue;										
				}
				return m_control;
			}
		}

		public void SetProperties(PropertiesObject properties)
		{
		}

		#endregion

		private string m_text;
		private Control m_control;
	}
}
