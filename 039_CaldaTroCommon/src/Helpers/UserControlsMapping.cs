/*
 * Pairs a user control name with a platform so that mappings compare and hash by value.
 */
using System;

namespace CaldaTro.Common.Helpers
{
	public class UserControlsMapping
	{
		/// <summary>
		/// The platform of a mapping that holds for every platform.
		/// </summary>
		public const string AllPlatforms = "All";

		public string UserControlName { get; set; }
		public string Platform { get; set; }

		public override bool Equals(object obj)
		{
			if (obj is UserControlsMapping)
			{
				UserControlsMapping ucm = (UserControlsMapping)obj;
				return Platform.Equals(ucm.Platform) && UserControlName.Equals(ucm.UserControlName);
			}

			return false;
		}

		/// <summary>
		/// Hashes the "Platform:UserControlName" text, so mappings that are equal under Equals also
		/// share a hash.
		/// </summary>
		public override int GetHashCode()
		{
			return ToString().GetHashCode();
		}

		public override string ToString()
		{
			return string.Format("{0}:{1}", Platform, UserControlName);
		}
	}
}
