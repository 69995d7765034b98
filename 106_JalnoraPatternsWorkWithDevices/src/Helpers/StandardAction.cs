using System;

namespace Jalnora.Patterns.WorkWithDevices.Helpers
{
	public static class StandardAction
    {
		public const string Insert = "Insert";
        public const string Update = "Update";
        public const string Delete = "Delete";

        /// <summary>
        /// An array with all standard actions that this class knows.
        /// </summary>
        public static readonly string[] All = new string[] { Insert, Update, Delete };

        /// <summary>
        /// Tells you if the provided name is one of the known standard names.
        /// </summary>
        public static bool IsStandard(string name)
        {
            // The comparison is ordinal and case-sensitive. It returns false for null and for
            // "Search", which RestoreStandardActions handles by name.
            return (Array.IndexOf(All, name) != -1);
        }
    }
}
