/*
 * Holds a control's support-file lists and converts them between a comma-separated string, a
 * string list and a SpecString expression. SupportFiles and ReferencedFiles are XML-serialized
 * shapes whose lists map to repeated File, Directory, SharedFile and SharedDirectory elements.
 * SupportFilesType is a string list with a base path. When SupportFilesConverter renders it as a
 * SpecString, each entry gets the base path, is split by GetTokens into literal text and [!...!]
 * markers, and the tokens' TokenString values are joined into a nested bracketed list. That
 * rendering reads ControlName from the context, so it needs a context whose Instance is a
 * PropertiesObject.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Text.RegularExpressions;
using Jalnora.Common.Helpers;


namespace CaldaTro.Common.Services
{
		[Serializable]
		[XmlRoot(Namespace="", IsNullable=false)]
		[XmlType(AnonymousType = true)]
		public class SupportFiles
		{
		
		/// <summary>
		/// Lists start empty, not null; the setters replace a whole list.
		/// </summary>
		private List<string> m_directories = new List<string>();
		private List<string> m_files = new List<string>();
		private List<string> m_sharedFiles = new List<string>();
		private List<string> m_sharedDirectories = new List<string>();

		[XmlElement("File")]
		public List<string> Files
		{
		    get { return this.m_files; }
		    set { this.m_files = value;}
		}

		[XmlElement("Directory")]
		public List<string> Directories
		{
		    get { return this.m_directories; }
		    set { this.m_directories =value;}
		}
		
		[XmlElement("SharedDirectory")]
		public List<string> SharedDirectories
		{
			get { return this.m_sharedDirectories; }
			set { this.m_sharedDirectories = value; }
		}
		
		[XmlElement("SharedFile")]
		public List<string> SharedFiles
		{
			get { return this.m_sharedFiles; }
			set { this.m_sharedFiles = value; }
		}

	}

		[Serializable]
		[XmlType(AnonymousType = true)]
		[XmlRoot(Namespace="", IsNullable=false)]
		public class ReferencedFiles
		{		
		private List<string> m_files = new List<string>();
		private List<string> m_sharedFiles = new List<string>();

		[XmlElement("File")]
		public List<string> Files
		{
		    get { return this.m_files; }
		    set { this.m_files = value;}
		}

		
		[XmlElement("SharedFile")]
		public List<string> SharedFiles
		{
			get { return this.m_sharedFiles; }
			set { this.m_sharedFiles = value; }
		}

	}

	public class SupportFilesConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string) || destinationType == typeof(SpecString);
		}


		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			// Null or empty input gives an empty list. Otherwise the text is split on commas
			// without trimming, so "a.js, b.js" yields "a.js" and " b.js".
			if (value == null || string.IsNullOrEmpty(value.ToString()))
				return new List<string>();
			string[] files = value.ToString().Split(',');
			List<string> list = new List<string>();
			foreach (string file in files)
			{
				list.Add(file);
			}
			return list;
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if (value is SupportFilesType)
			{
				SupportFilesType valueAsSupportFile = value as SupportFilesType;

				if (destinationType == typeof(SpecString))
				{
					// An empty list renders as "[]" before ControlName is read, so it needs no
					// control name.
					if (valueAsSupportFile.Count == 0)
					{
						return new SpecString("[]", "params");
					}

					// A missing ControlName throws, and the cast requires the context instance to
					// be a PropertiesObject.
					object obj = ((Jalnora.Common.Properties.PropertiesObject)context.Instance)["ControlName"];
					if (obj == null)
					{
						throw new Exception("Empty control name property in user control");
					}
					string ctrlName = obj.ToString();
					List<string> result = new List<string>(); 

					foreach (string support in valueAsSupportFile)
					{
						List<string> resultEntry = new List<string>();
						// Entries containing "//" are used as given; all others get BasePath
						// prepended.
						string basePath = support.Contains("//") ? "" : valueAsSupportFile.BasePath;
						foreach (SupportFilesType.Token token in valueAsSupportFile.GetTokens(NormalizeName(ctrlName), basePath + support))
						{
							resultEntry.Add(token.TokenString);
						}
						// Each entry becomes one bracketed token list, and the entries are then
						// wrapped again, as in [[t1,t2],[t3]].
						result.Add(string.Format("[{0}]", string.Join(",", resultEntry.ToArray())));
					}

					return new SpecString(string.Format("[{0}]", string.Join(",", result.ToArray())), "params");
				}
				else
				{
					// String conversion joins the raw entries with commas, matching what
					// ConvertFrom splits; BasePath is not included.
					return string.Join(",", valueAsSupportFile.ToArray());
				}
			}
			return "";
		}

		private string NormalizeName (string ctrlName)
		{
			ctrlName = Normalize.CtrlProlog(ctrlName);
			// When the CtrlProlog result starts with a quote, its first and last characters are
			// removed.
			if (ctrlName.StartsWith("'"))
			{
				ctrlName = ctrlName.Substring(1, ctrlName.Length - 2);
			}
			return ctrlName;
		}

	}
	[TypeConverter(typeof(SupportFilesConverter))]
	public class SupportFilesType : List<string>
	{
		/// <summary>
		/// Non-greedy, so "[!A!]x[!B!]" gives two matches rather than one spanning both markers.
		/// </summary>
		private const string MATCH = @"(\[!).*?(!\])";  
		
		private string m_basePath;
		
		public string BasePath
		{
			get
			{
				return m_basePath;
			}
			set
			{
				m_basePath = value;
			}
		}

		public SupportFilesType(List<string> values, string basePath)
		{
			m_basePath = basePath; 
			foreach (string val in values)
			{
				this.Add(val);
			}
		}
		
		public class Token
		{

			private int m_type;
			private string m_data;
			private string m_ctrlName;
			public string CtrlName
			{
				get
				{
					return m_ctrlName;
				}
				set
				{
					m_ctrlName = value;
				}
			}
			
			public Token(int type, string ctrlName, string data)
			{
				m_type = type;
				m_data = data;
				m_ctrlName = ctrlName;
			}
			
			public string TokenString
			{
				
				get
				{
					if (m_type == 3) // chararcter token
					{
						return string.Format("t('''{0}''',{1})", m_data, m_type.ToString());
					}
                    else
                    {
                        // Every other type wraps the control name and the CtrlProlog form of the
                        // data in a t(...,29) expression.
                        return string.Format("t([ t('{0}',3) ,t({1},3)],29)", m_ctrlName, Normalize.CtrlProlog(m_data));
                    }
				}
			}
			
			public string TokenData
			{
				get
				{
					return m_data;
				}
				set
				{
					m_data = value;
				}
			}
			
			public int TokenType
			{
				get
				{
					return m_type;
				}
				set
				{
					m_type = value;
				}
			}
		}
		
		public List<Token> GetTokens(string ctrlName, string entry)
		{
			List<Token> result = new List<Token>();
			
			// Because the pattern captures "[!" and "!]" as groups, Regex.Split returns those
			// delimiters as elements but drops the text between them, so the marker text is read
			// from the matches. "a[!X!]b" splits into "a", "[!", "!]", "b" and yields a literal a,
			// a type-70 token X and a literal b.
			string[] tokens = Regex.Split(entry, MATCH);
			MatchCollection col = Regex.Matches(entry, MATCH); 
			
			int key =0;
			
			for (int i = 0; i <tokens.Length; i++)
			{
				// key advances once per marker, pairing the n-th "[!" element with the n-th match;
				// closing delimiters and empty pieces produce no token.
				if (tokens[i] == "[!" && col.Count > key)
				{
					result.Add(new Token(70, ctrlName, col[key].Value.Replace("[!", "").Replace("!]", "")));
					key++;
				}
				else if (tokens[i] != "!]" && tokens[i].Length > 0)
				{
					result.Add(new Token(3, ctrlName, tokens[i]));
				}
				
			}
			
			return result;
		}
	}
	
}
