/*
 * Declares options with attributes and applies them by reflection. GetOptions turns each public
 * field or property carrying ValueUsage or FlagUsage into an Option. Parse matches each argument
 * to an Option and writes the converted value into this instance, and GetUsage lists the same
 * options. The help and version flags are inherited by every subclass, so they are always
 * recognised. A member keeps its initial value for any option the command line does not give.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Jalnora.Common.Helpers
{
	/// <summary>
	/// A command-line value: "-name value", "-name:value" or "-name=value" ('/' may stand for '-'), by the
	/// member's name or its alternate name.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class ValueUsageAttribute : Attribute
	{
		public ValueUsageAttribute(string description)
		{
			Description = description;
		}

		public string Description { get; private set; }
		public bool Optional { get; set; }
		public string AlternateName1 { get; set; }
		public bool IgnoreCase { get; set; }
		public string Category { get; set; }
	}

	/// <summary>
	/// A command-line switch: "-name" sets it; with AllowOnOff, "-name+" and "-name-" set it on and off.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class FlagUsageAttribute : Attribute
	{
		public FlagUsageAttribute(string description)
		{
			Description = description;
			// On/off suffixes are allowed unless the attribute turns them off, as help and version
			// do.
			AllowOnOff = true;
		}

		public string Description { get; private set; }
		public bool Optional { get; set; }
		public string AlternateName1 { get; set; }
		public bool IgnoreCase { get; set; }
		public bool AllowOnOff { get; set; }
		public string Category { get; set; }
	}

	/// <summary>
	/// Fills the public fields and properties of a subclass that carry ValueUsage or FlagUsage from the
	/// command line, and writes the program's logo and usage from them. "-help" ("-?") and "-version" are
	/// known to every program.
	/// </summary>
	public class CommandLineParser
	{
		[FlagUsage("Shows this help", Optional = true, AlternateName1 = "?", IgnoreCase = true, AllowOnOff = false)]
		public bool help;

		[FlagUsage("Shows the program's version", Optional = true, IgnoreCase = true, AllowOnOff = false)]
		public bool version;

		private class Option
		{
			public MemberInfo Member;
			public string Description;
			public bool Optional;
			public string AlternateName;
			public bool IgnoreCase;
			public bool IsFlag;
			public bool AllowOnOff;
			public string Category;

			public Type Type
			{
				// GetOptions admits only fields and properties, so a member that is not a field is
				// a property here.
				get { return Member is FieldInfo ? ((FieldInfo)Member).FieldType : ((PropertyInfo)Member).PropertyType; }
			}

			public bool Matches(string name)
			{
				StringComparison comparison = IgnoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
				// The member name and the alternate name use the same comparison. With IgnoreCase,
				// "-HELP" and "-?" both match help.
				return string.Equals(name, Member.Name, comparison) || (!string.IsNullOrEmpty(AlternateName) && string.Equals(name, AlternateName, comparison));
			}

			public void SetValue(object target, object value)
			{
				if (Member is FieldInfo)
					((FieldInfo)Member).SetValue(target, value);
				else
					((PropertyInfo)Member).SetValue(target, value, null);
			}
		}

		private IEnumerable<Option> GetOptions()
		{
			// Takes public instance members only, inherited ones included, so the base flags are
			// found alongside a subclass's options. They come in the order GetMembers returns
			// them.
			foreach (MemberInfo member in GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance))
			{
				if (!(member is FieldInfo) && !(member is PropertyInfo))
					continue;
				// ValueUsage is checked first, so a member carrying both attributes becomes a
				// value option.
				ValueUsageAttribute value = (ValueUsageAttribute)Attribute.GetCustomAttribute(member, typeof(ValueUsageAttribute));
				if (value != null)
				{
					yield return new Option() { Member = member, Description = value.Description, Optional = value.Optional, AlternateName = value.AlternateName1, IgnoreCase = value.IgnoreCase, Category = value.Category };
					continue;
				}
				FlagUsageAttribute flag = (FlagUsageAttribute)Attribute.GetCustomAttribute(member, typeof(FlagUsageAttribute));
				if (flag != null)
					yield return new Option() { Member = member, Description = flag.Description, Optional = flag.Optional, AlternateName = flag.AlternateName1, IgnoreCase = flag.IgnoreCase, IsFlag = true, AllowOnOff = flag.AllowOnOff, Category = flag.Category };
			}
		}

		/// <summary>
		/// Throws on an argument that names no option, a value option without its value, a value that does not
		/// convert, or a required option left out (unless help or version is asked).
		/// </summary>
		public void Parse(string[] args)
		{
			List<Option> options = GetOptions().ToList();
			HashSet<Option> given = new HashSet<Option>();
			for (int i = 0; i < args.Length; i++)
			{
				string arg = args[i];
				// An argument must be '-' or '/' followed by at least one character. Both "-" and
				// a bare word throw here.
				if (arg.Length < 2 || (arg[0] != '-' && arg[0] != '/'))
					throw new ArgumentException(string.Format("Unknown argument '{0}'", arg));

				string name = arg.Substring(1);
				string value = null;
				// The first ':' or '=' splits the name from the value: "-out:C:\x=1" gives the
				// name "out" and the value "C:\x=1". A separator at index 0, as in "-:x", is not a
				// split, so the whole text is looked up as a name.
				int separator = name.IndexOfAny(new char[] { ':', '=' });
				if (separator > 0)
				{
					value = name.Substring(separator + 1);
					name = name.Substring(0, separator);
				}

				bool? onOff = null;
				// An exact name is tried first. Only when none matches is a trailing '+' or '-'
				// read as an on/off suffix, so "-verbose-" sets verbose false and "-verbose+" sets
				// it true.
				Option option = options.FirstOrDefault(o => o.Matches(name));
				if (option == null && value == null && (name.EndsWith("+") || name.EndsWith("-")))
				{
					option = options.FirstOrDefault(o => o.IsFlag && o.AllowOnOff && o.Matches(name.Substring(0, name.Length - 1)));
					onOff = name.EndsWith("+");
				}
				if (option == null)
					throw new ArgumentException(string.Format("Unknown argument '{0}'", arg));

				if (option.IsFlag)
				{
					// A flag given without a value becomes true. An explicit value, as in
					// "-debug:false", goes through Convert.ToBoolean, which accepts "true" or
					// "false" in any case and throws FormatException for anything else.
					option.SetValue(this, onOff ?? (value == null || System.Convert.ToBoolean(value)));
				}
				else
				{
					if (value == null)
					{
						if (i + 1 >= args.Length)
							throw new ArgumentException(string.Format("Missing value for argument '{0}'", arg));
						// The next argument is taken as the value even if it starts with '-', so
						// "-n -5" gives n the value -5.
						value = args[++i];
					}
					// A conversion failure propagates as the exception that Enum.Parse or
					// Convert.ChangeType throws.
					option.SetValue(this, ConvertValue(value, option.Type, option.IgnoreCase));
				}
				// An option may be repeated; the last occurrence wins, because the set only
				// records that the option was given.
				given.Add(option);
			}

			// The required-option check is skipped when help or version was given, so "-?" on its
			// own succeeds and the caller can print the usage.
			if (help || version)
				return;
			foreach (Option option in options)
			{
				if (!option.Optional && !given.Contains(option))
					throw new ArgumentException(string.Format("Missing required argument '{0}'", option.Member.Name));
			}
		}

		private static object ConvertValue(string value, Type type, bool ignoreCase)
		{
			// A nullable target converts to its underlying type: for int?, "5" becomes the int 5,
			// which reflection then stores in the int? member. An empty value still fails rather
			// than giving null.
			Type target = Nullable.GetUnderlyingType(type) ?? type;
			if (target == typeof(string))
				return value;
			if (target.IsEnum)
				return Enum.Parse(target, value, ignoreCase);
			// Numbers and dates use the invariant culture, so "1.5" parses the same on every
			// machine.
			return System.Convert.ChangeType(value, target, System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The program's product, version and copyright as its assembly states them.
		/// </summary>
		public string GetLogo()
		{
			// GetEntryAssembly can be null, for example when called from unmanaged code. The
			// fallback is the assembly of this instance's runtime type, which is the subclass.
			Assembly assembly = Assembly.GetEntryAssembly() ?? GetType().Assembly;
			AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));
			AssemblyCopyrightAttribute copyright = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute));
			StringBuilder logo = new StringBuilder();
			logo.AppendFormat("{0} version {1}", product != null ? product.Product : assembly.GetName().Name, assembly.GetName().Version);
			if (copyright != null && !string.IsNullOrEmpty(copyright.Copyright))
				logo.AppendLine().Append(copyright.Copyright);
			return logo.ToString();
		}

		/// <summary>
		/// One line per option, grouped by category: "-name (-alternate) &lt;value&gt;  description".
		/// </summary>
		public string GetUsage()
		{
			Assembly assembly = Assembly.GetEntryAssembly() ?? GetType().Assembly;
			StringBuilder usage = new StringBuilder();
			usage.AppendFormat("Usage: {0} [options]", assembly.GetName().Name).AppendLine();
			// Categories appear in the order their first option is met. Options with no category
			// share the empty key and print without a heading.
			foreach (var category in GetOptions().GroupBy(o => o.Category ?? string.Empty))
			{
				if (category.Key.Length > 0)
					usage.AppendLine().AppendFormat("{0}:", category.Key).AppendLine();
				foreach (Option option in category)
				{
					string name = "-" + option.Member.Name;
					if (!string.IsNullOrEmpty(option.AlternateName))
						name += " (-" + option.AlternateName + ")";
					if (!option.IsFlag)
						name += " <value>";
					else if (option.AllowOnOff)
						name += " [+|-]";
					// Names are padded to 36 characters so the descriptions line up; a longer name
					// pushes its description to the right rather than being cut.
					usage.AppendFormat("  {0,-36} {1}{2}", name, option.Description, option.Optional ? string.Empty : " (required)").AppendLine();
				}
			}
			return usage.ToString();
		}
	}
}
