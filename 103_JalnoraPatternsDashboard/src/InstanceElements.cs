using System;

namespace Jalnora.Patterns.Dashboard
{
	/// <summary>
	/// Specifies the name of the element nodes that can exist in the dashboard instance.
	/// </summary>
	public static class InstanceElements
	{
		/// <summary>
		/// The Dashboard node in the instance file.
		/// </summary>
		public const string Dashboard = "Dashboard";
        /// <summary>
        /// This is the same word as InstanceChildren.Dashboard.Notifications but capitalised. The
        /// two constants differ, so do not swap them; the same holds for Items.
        /// </summary>
        public const string Notifications = "Notifications";
		public const string Items = "Items";

		/// <summary>
		/// Node names for a BaseItem instance element.
		/// </summary>
		public const string BaseItem = "BaseItem";

		/// <summary>
		/// The Action node in the instance file.
		/// </summary>
		public const string Action = "Action";

		/// <summary>
		/// The Link node in the instance file.
		/// </summary>
		public const string Link = "Link";
	}
}
