/*
 * Identifies a command by a package Guid and a name, as a value type. Equals, the hash and both
 * operators compare both parts, with the name compared ordinally. Empty has an empty Name, so
 * default(CommandKey), whose Name is null, is not equal to it.
 */
using System;

namespace Jalnora.Common.Framework.Commands
{
	public struct CommandKey
	{
		static readonly CommandKey empty = new CommandKey(Guid.Empty, string.Empty);

		public Guid Package;
		public string Name;

		public CommandKey(Guid packageId, string cmdName)
		{
			Package = packageId;
			Name = cmdName;
		}

		public static CommandKey Empty
		{
			get { return empty; }
		}

		/// <summary>
		/// Returns only Name, so keys from different packages print alike.
		/// </summary>
		public override string ToString()
		{
			return Name;
		}

		public override int GetHashCode()
		{
			return Package.GetHashCode() ^ ((Name != null) ? Name.GetHashCode() : 0);
		}

		public override bool Equals(object o)
		{
			if (o == null)
				return false;

			CommandKey key = (CommandKey)o;

			return (string.Equals(Name, key.Name) && Package.Equals(key.Package));
		}

		public static bool operator ==(CommandKey ck1, CommandKey ck2)
		{
			return ck1.Equals(ck2);
		}

		public static bool operator !=(CommandKey ck1, CommandKey ck2)
		{
			return !ck1.Equals(ck2);
		}
	}
}
