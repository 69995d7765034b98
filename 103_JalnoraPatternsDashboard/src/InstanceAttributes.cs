using System;

namespace Jalnora.Patterns.Dashboard
{
	/// <summary>
	/// Selected constants of properties in the dashboard instance file.
	/// </summary>
	public static class InstanceAttributes
	{
        /// <summary>
        /// Constants for the action attributes in the dashboard instance.
        /// </summary>
        public static class Action
        {
            /// <summary>
            /// Action, BaseItem and the first six constants of Link use the same names and values.
            /// Editing only one class makes the sets differ.
            /// </summary>
            public const string Name = "Name";
            public const string Description = "Description";
            public const string Image = "Image";
            public const string ImageReference = "ImageReference";
            public const string Class = "Class";
            public const string ClassReference = "ClassReference";
        }

		/// <summary>
		/// Constants for the base item in the dashboard instance.
		/// </summary>
		public static class BaseItem
		{
			public const string Name = "Name";
            public const string Description = "Description";
			public const string Image = "Image";
			public const string ImageReference = "ImageReference";
			public const string Class = "Class";
			public const string ClassReference = "ClassReference";
		}

		/// <summary>
		/// Constants for the dashboard attributes in the dashboard instance.
		/// </summary>
		public static class Dashboard
		{
			public const string Title = "Title";
			public const string Background = "Background";
            public const string BackgroundReference = "BackgroundReference";
            public const string Header = "Header";
            public const string HeaderReference = "HeaderReference";
			public const string Class = "Class";
            public const string ClassReference = "ClassReference";
            public const string Control = "Control";

            /// <summary>
            /// These five values start in lower case, unlike the names above, so keep their
            /// spelling exact. Changing a value changes the attribute name the constant stands for.
            /// </summary>
            public const string ShowApplicationBars = "showApplicationBars";
            public const string ApplicationBarsClass = "applicationBarsClass";
            public const string ApplicationBarsClassReference = "applicationBarsClassReference"; 
            public const string ShowAds = "showAds";
            public const string AdsPosition = "adsPosition";

		}

		/// <summary>
		/// Constants for the link attributes in the dashboard instance.
		/// </summary>
		public static class Link
		{
			public const string Name = "Name";
            public const string Description = "Description";
			public const string Image = "Image";
			public const string ImageReference = "ImageReference";
			public const string Class = "Class";
			public const string ClassReference = "ClassReference";
			/// <summary>
			/// The leading underscore is needed because C# does not allow a member to share the
			/// name of its enclosing class. The value is still "Link".
			/// </summary>
			public const string _Link = "Link";
			public const string LinkType = "LinkType";
		}
	}
	
}
