/*
 * Holds a list of per-domain connection exception settings: TLS minimum version, forward secrecy,
 * insecure HTTP loads and certificate transparency. ExceptionDomainsConverter encodes the list as
 * comma-separated entries. Each entry is a domain name followed by space-separated flag tokens
 * that appear only when a setting differs from its default. Domain cleans its name whenever it is
 * set, and Clone copies every domain.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;

namespace CaldaTro.Common.CustomTypes
{
	[TypeConverter(typeof(ExceptionDomainsConverter))]
	public class ExceptionDomains
	{
		[TypeConverter(typeof(Jalnora.Common.Properties.EnumDescConverter))]
		public enum TLSver
		{
			/// <summary>
			/// The DefaultValue text "1.2" on MinimumTLSversion matches this Description rather
			/// than the member name v1_2.
			/// </summary>
			[Description("1.0")]
			v1_0,
			[Description("1.1")]
			v1_1,
			[Description("1.2")]
			v1_2
		}


		/// <summary>
		/// Values outside the three members give an empty string.
		/// </summary>
		public static string GetTLSforPLIST(TLSver ver)
		{
			switch (ver)
			{
				case TLSver.v1_0: return "TLSv1.0";
				case TLSver.v1_1: return "TLSv1.1";
				case TLSver.v1_2: return "TLSv1.2";
				default: return "";
			}
		}

		public class Domain : Jalnora.Common.Properties.IDescriptive
		{
			/// <summary>
			/// These constants repeat the field initializers and DefaultValue attributes by hand.
			/// The converter also hard-codes which values count as defaults, so changing one of
			/// them does not change the others or the string encoding.
			/// </summary>
			public const bool IncludeSubdomains_DEFAULT = false;

			public const bool ThirdParty_DEFAULT = false;

			public const TLSver MinimumTLSversion_DEFAULT = TLSver.v1_2;

			public const string MinimumTLSversion_DEFAULT_DESCRIPTION = "1.2";

			public const bool RequiresForwardSecrecy_DEFAULT = true;

			public const bool AllowInsecureHTTPloads_DEFAULT = false;

			public const bool RequiresCertificateTransparency_DEFAULT = false;

			private string m_DomainName;

			private bool m_IncludeSubdomains;

			private bool m_ThirdParty;

			/// <summary>
			/// Set explicitly so that a new Domain matches the encoding defaults, where no tls
			/// token means 1.2 and no fs token means forward secrecy is required.
			/// </summary>
			private TLSver m_MinimumTLSversion = TLSver.v1_2;

			private bool m_RequiresForwardSecrecy = true;

			private bool m_AllowInsecureHTTPloads;

			private bool m_RequiresCertificateTransparency;

			public event EventHandler DomainNameChanged;

			[Description("Name of the domain, for example, www.mydomain.example")]
			public string DomainName
			{
				get { return m_DomainName; }
				// Cleans the value before storing it and raises DomainNameChanged on every set,
				// even when the name is unchanged. A null name is stored as null.
				set
				{
					m_DomainName = value;
					CleanDomainName();

					if (DomainNameChanged != null)
						DomainNameChanged(this, EventArgs.Empty);
				}
			}

			[Description("Applying to all subdomains of the top-level domain")]
			[DefaultValue(false)]
			public bool IncludeSubdomains
			{
				get { return m_IncludeSubdomains; }
				set { m_IncludeSubdomains = value; }
			}

			[DefaultValue(false)]
			[Description("The domain is an app service that is not controlled by the developer")]
			public bool ThirdParty
			{
				get { return m_ThirdParty; }
				set { m_ThirdParty = value; }
			}

			[Description("Specifies the minimum TLS version for connections")]
			[DisplayName("Minimum TLS Version")]
			[DefaultValue(typeof(TLSver), "1.2")]
			public TLSver MinimumTLSversion
			{
				get { return m_MinimumTLSversion; }
				set { m_MinimumTLSversion = value; }
			}


			[DefaultValue(true)]
			[Description("Requires forward secrecy using ciphers.\n\nSetting the value to False adds the following the list of accepted ciphers:\n\n  TLS_RSA_WITH_AES_256_GCM_SHA384\n  TLS_RSA_WITH_AES_128_GCM_SHA256\n  TLS_RSA_WITH_AES_256_CBC_SHA256\n  TLS_RSA_WITH_AES_256_CBC_SHA\n  TLS_RSA_WITH_AES_128_CBC_SHA256\n  TLS_RSA_WITH_AES_128_CBC_SHA")]
			public bool RequiresForwardSecrecy
			{
				get { return m_RequiresForwardSecrecy; }
				set { m_RequiresForwardSecrecy = value; }
			}

			[Description("Use this property to access domains with no certificate, or with an error for a self-signed, expired, or hostname-mismatch certificate")]
			[DisplayName("Allow Insecure HTTP Loads")]
			[DefaultValue(false)]
			public bool AllowInsecureHTTPloads
			{
				get { return m_AllowInsecureHTTPloads; }
				set { m_AllowInsecureHTTPloads = value; }
			}

			[Description("If true, requires that valid, signed Certificate Transparency timestamps, from known CT logs, be presented for server certificates on this domain")]
			[DefaultValue(false)]
			public bool RequiresCertificateTransparency
			{
				get { return m_RequiresCertificateTransparency; }
				set { m_RequiresCertificateTransparency = value; }
			}

			/// <summary>
			/// Copies through the setters, so the name is cleaned again, which changes nothing, and
			/// DomainNameChanged subscribers are not copied to the clone.
			/// </summary>
			public Domain Clone()
			{
				return new Domain()
				{
					DomainName = this.DomainName,
					IncludeSubdomains = this.IncludeSubdomains,
					ThirdParty = this.ThirdParty,
					MinimumTLSversion = this.MinimumTLSversion,
					RequiresForwardSecrecy = this.RequiresForwardSecrecy,
					AllowInsecureHTTPloads = this.AllowInsecureHTTPloads,
					RequiresCertificateTransparency = this.RequiresCertificateTransparency
				};
			}

			/// <summary>
			/// Only ASCII letters and digits, '-' and '.' are kept; accented or other non-ASCII
			/// letters are removed.
			/// </summary>
			private bool IsValidChar(char c)
			{
				return (c >= '0' && c <= '9') ||
					   (c >= 'a' && c <= 'z') ||
					   (c >= 'A' && c <= 'Z') ||
					   (c == '-') || (c == '.');
			}

			/// <summary>
			/// For example, " .Foo_Bar.com. " loses the spaces and '_' to give ".FooBar.com.", and
			/// trimming the outer dots gives "FooBar.com".
			/// </summary>
			private void CleanDomainName()
			{
				if (m_DomainName == null)
					return;

				StringBuilder sb = new StringBuilder();

				char c;
				foreach (var item in m_DomainName)
				{
					c = item;
					if (IsValidChar(c)) sb.Append(c);
				}

				m_DomainName = sb.ToString().Trim(new char[] { '.' });

			}

			/// <summary>
			/// Hidden from property grids; these return fixed values for IDescriptive.
			/// </summary>
			[Browsable(false)]
			public string Type
			{
				get { return "Properties"; }
			}

			[Browsable(false)]
			public string Description
			{
				get { return ""; }
			}

			[Browsable(false)]
			public bool IsReadOnly
			{
				get { return false; }
			}
		}

		private List<Domain> m_Domains = new List<Domain>();
		/// <summary>
		/// Returns the internal list itself, so callers add and remove domains on it directly.
		/// </summary>
		public List<Domain> Domains { get { return m_Domains; } }

		/// <summary>
		/// Compares names case-insensitively in the invariant culture and returns the first match,
		/// or null when none matches.
		/// </summary>
		public Domain Find(string domainName)
		{
			return Domains.Find(m => StringComparer.InvariantCultureIgnoreCase.Compare(m.DomainName, domainName) == 0);
		}

		public ExceptionDomains Clone()
		{
			ExceptionDomains clone = new ExceptionDomains();
			foreach (var domain in this.Domains)
			{
				clone.Domains.Add(domain.Clone());
			}
			return clone;
		}

		public override string ToString()
		{
			// Uses the same encoding as the converter, so the result can be parsed back by
			// ConvertFrom.
			return ExceptionDomainsConverter.ConvertTo(this);
		}
	}

	public class ExceptionDomainsConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string);
		}

		private const string DOMAIN_NAME = "d";
		private const string OPTIONS = "o";
		private const string INCLUDE_SUBDOMAINS = "sub";
		private const string THIRD_PARTY = "3p";
		private const string MIN_TLS_VER_1_0 = "tls0";
		private const string MIN_TLS_VER_1_1 = "tls1";
		private const string FORWARD_SECRECY = "fs";
		private const string HTTP_LOADS = "http";
		private const string CERTIFICATE_TRANSPARANCY = "ct";

		/// <summary>
		/// For example, one domain with subdomains and TLS 1.1 and another without forward secrecy
		/// encode as "a.example sub tls1,b.example fs". An empty list gives "".
		/// </summary>
		public static string ConvertTo(ExceptionDomains domains)
		{
			StringBuilder sb = new StringBuilder();

			for (int i = 0; i < domains.Domains.Count; i++)
			{
				if (i > 0) sb.Append(",");

				ExceptionDomains.Domain domain = domains.Domains[i];

				sb.Append(domain.DomainName);

				if (domain.IncludeSubdomains)
				{
					sb.Append(" ");
					sb.Append(INCLUDE_SUBDOMAINS);
				}

				if (domain.ThirdParty)
				{
					sb.Append(" ");
					sb.Append(THIRD_PARTY);
				}

				// TLS 1.2 emits no token, and at most one of tls0 or tls1 is written.
				if (domain.MinimumTLSversion == ExceptionDomains.TLSver.v1_0)
				{
					sb.Append(" ");
					sb.Append(MIN_TLS_VER_1_0);
				}

				if (domain.MinimumTLSversion == ExceptionDomains.TLSver.v1_1)
				{
					sb.Append(" ");
					sb.Append(MIN_TLS_VER_1_1);
				}

				if (!domain.RequiresForwardSecrecy)
				{
					sb.Append(" ");
					sb.Append(FORWARD_SECRECY);
				}

				if (domain.AllowInsecureHTTPloads)
				{
					sb.Append(" ");
					sb.Append(HTTP_LOADS);
				}

				if (domain.RequiresCertificateTransparency)
				{
					sb.Append(" ");
					sb.Append(CERTIFICATE_TRANSPARANCY);
				}
			}

			return sb.ToString();
		}

		public override object ConvertFrom(ITypeDescriptorContext context, 
			System.Globalization.CultureInfo culture, 
			object value)
		{
			// A non-string or empty string gives an ExceptionDomains with no domains.
			ExceptionDomains domains = new ExceptionDomains();

			if (value.GetType() == typeof(string) && !string.IsNullOrEmpty((string)value))
			{
				string strDomainsConfig = (string)value;

				foreach (string strDomain in strDomainsConfig.Split(','))
				{
					string[] opt = strDomain.Split(' ');

					var domain = new ExceptionDomains.Domain();
					// The first token of each entry is the name and passes through the cleaning
					// setter; the remaining tokens are flags.
					domain.DomainName = opt[0];
					domains.Domains.Add(domain);

					// Each flag only moves a setting away from its default, so token order does
					// not matter except for tls0 and tls1, where the later one wins. Unknown or
					// empty tokens are ignored.
					for (int i = 1; i < opt.Length; i++)
					{
						switch (opt[i])
						{
							case INCLUDE_SUBDOMAINS: domain.IncludeSubdomains = true; continue;
							case THIRD_PARTY: domain.ThirdParty = true; continue;
							case MIN_TLS_VER_1_0: domain.MinimumTLSversion = ExceptionDomains.TLSver.v1_0; continue;
							case MIN_TLS_VER_1_1: domain.MinimumTLSversion = ExceptionDomains.TLSver.v1_1; continue;
							case FORWARD_SECRECY: domain.RequiresForwardSecrecy = false; continue;
							case HTTP_LOADS: domain.AllowInsecureHTTPloads = true; continue;
							case CERTIFICATE_TRANSPARANCY: domain.RequiresCertificateTransparency = true; continue;
							default: continue;
						}
					}
				}
			}

			return domains;
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			ExceptionDomains domains = value as ExceptionDomains;
			if (destinationType == typeof(string) && domains != null)
			{
				return ConvertTo(domains);
			}
			// Targets other than string, and values that are not ExceptionDomains, go to the base
			// TypeConverter.
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
