namespace Vallevan.Data
{
	using System;

	/// <summary>
	/// Value checks shared by the commands.
	/// </summary>
	public static class Helpers
	{
		public static bool IsNullOrDBNull(object value)
		{
			return value == null || value == DBNull.Value;
		}
	}
}
