/*
 * Carries the expand button's new on/off state to ToggledState handlers; HeaderShape re-raises it
 * as ExpandedChanged.
 */
using System;

using Nevron.Dom;
using Nevron.Diagram;
using Nevron.Diagram.Shapes;
using Nevron.GraphicsCore;

namespace Jalnora.Packages.Diagram.Shapes
{
	public class ToggledStateEventArgs : EventArgs
	{
		private bool state;

		public bool State
		{
			get { return state; }
			set { state = value; }
		}

        public ToggledStateEventArgs(bool state)
		{
            this.state = state;
		}
	}
}
