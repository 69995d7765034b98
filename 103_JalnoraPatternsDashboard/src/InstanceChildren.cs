using System;

namespace Jalnora.Patterns.Dashboard
{
	/// <summary>
	/// Specifies the name of the child nodes that can exist in the dashboard instance.
	/// </summary>
	public static class InstanceChildren
	{
		/// <summary>
		/// Children names for the dashboard element.
		/// </summary>
		public static class Dashboard
		{
            /// <summary>
            /// Child names here are lower case, while InstanceElements holds "Notifications" and
            /// "Items" with capitals. The two sets differ only by case and cannot stand in for each
            /// other.
            /// </summary>
            public const string Notifications= "notifications";
			public const string Items = "items";
		}

		/// <summary>
		/// Children names for the Items
		/// </summary>
		public static class Items
		{
			/// <summary>
			/// The Action node in the instance file.
			/// </summary>
			public const string Action = "Action";

			/// <summary>
			/// The Link node in the instance file.
			/// </summary>
			public const string Link = "Link";
		}

		/// <summary>
		/// Children names for the Notifications
		/// </summary>
		public static class Notifications
		{
            /// <summary>
            /// The Action node in the instance file.
            /// </summary>
            public const string Action = "Action";
		}
	}
}
