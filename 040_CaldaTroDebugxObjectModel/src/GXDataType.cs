/*
 * Models the data type of a variable, attribute or structured type item and builds it from parsed
 * SPC facts. ParseVariableDataType unwraps wrapper facts to set the object and collection flags,
 * maps the inner name to a GXDataTypes value, then reads length and decimals.
 * ParseAttributeDataType hands straight to it, and GXAttribute.FromFact calls it directly.
 * ParseStructuredDataType instead reads a numeric code or a nested list from a FactListArgument.
 * Equality and hashing use Type, Length and Decimals, so an instance used as a dictionary key must
 * keep those three unchanged while stored.
 */
using System;
using System.Text;

using CaldaTro.Debugx.SpcParser;

namespace CaldaTro.Debugx.ObjectModel
{
	public class GXDataType
	{
		/// <summary>
		/// Kind of type; Unknown marks a parse that matched nothing, and both parse methods skip
		/// reading length and decimals for it.
		/// </summary>
		private GXDataTypes m_type;
		private int m_length;
		private int m_decimals;
		/// <summary>
		/// Name of the structured type, set by the string constructor; it plays no part in Equals
		/// or GetHashCode.
		/// </summary>
		private string m_sdtType;
		/// <summary>
		/// Set by ParseVariableDataType when an objectcollection wrapper fact was unwrapped; every
		/// constructor leaves it false.
		/// </summary>
		private bool m_isCollection;
		/// <summary>
		/// Set by ParseVariableDataType when an o wrapper fact was unwrapped; every constructor
		/// leaves it false.
		/// </summary>
		private bool m_isObject;

		/// <summary>
		/// Chains through the other constructors, so an Sdt type starts with length 0 and decimals
		/// 0 before the name is stored.
		/// </summary>
		public GXDataType(string stdType)
			: this(GXDataTypes.Sdt)
		{
			m_sdtType = stdType;
		}

		public GXDataType(GXDataTypes dataType)
			: this(dataType, 0)
		{
		}

		public GXDataType(GXDataTypes dataType, int length)
			: this(dataType, length, 0)
		{
		}

		/// <summary>
		/// All other constructors end here; the two flags and SdtType keep their defaults of false
		/// and null.
		/// </summary>
		public GXDataType(GXDataTypes dataType, int length, int decimals)
		{
			m_type = dataType;
			m_length = length;
			m_decimals = decimals;
		}

		public string SdtType
		{
			get { return m_sdtType; }
			set { m_sdtType = value; }
		}

		public GXDataTypes Type
		{
			get { return m_type; }
			set { m_type = value; }
		}
				
		public int Length
		{
			get { return m_length; }
			set { m_length = value; }
		}

		public int Decimals
		{
			get { return m_decimals; }
			set { m_decimals = value; }
		}

		public bool IsCollection
		{
			get { return m_isCollection; }
			set { m_isCollection = value; }
		}

		public bool IsObject
		{
			get { return m_isObject; }
			set { m_isObject = value; }
		}

		/// <summary>
		/// Returns a value indicating whether two references to GXDataType objects are equal.
		/// This compares only the Type, Length and Decimals values.
		/// </summary>
		/// <param name="obj">The GXDataType that is compared with the current GXDataType.</param>
		public override bool Equals(object obj)
		{
			// The exact GetType check means an instance of a derived class never equals a base
			// instance, even with equal fields, and it makes the casts that follow safe from
			// InvalidCastException.
			return obj != null &&
				obj.GetType() == this.GetType() && 
				((GXDataType)obj).m_type == m_type &&
				((GXDataType)obj).m_length == m_length &&
				((GXDataType)obj).m_decimals == m_decimals;
		}

		/// <summary>
		/// Returns the hash code for this GXDataType.
		/// </summary>
		public override int GetHashCode()
		{
			// Weights the three compared fields so equal objects hash alike. Example: an enum
			// value of 3, length 10 and decimals 2 gives 30000 + 10000 + 200 = 40200. Different
			// values can share a hash, such as length 10 with decimals 0 and length 9 with
			// decimals 10 (both add 10000), and Equals then tells them apart.
			return (int)m_type*10000 + m_length*1000 + m_decimals*100;
		}

		/// <summary>
		/// == operator. Compares this type to the other.
		/// </summary>
		public static bool operator == (GXDataType obj1, GXDataType obj2)
		{
			// ReferenceEquals is used so this operator does not call itself; two nulls are equal,
			// a null and a non-null are not.
			if (ReferenceEquals(obj1, null))
			{
				return ReferenceEquals(obj2, null);
			}
			// obj1 is non-null here, and Equals returns false when obj2 is null.
			return obj1.Equals(obj2);
		}

		/// <summary>
		/// != operator. Compares this type to the other.
		/// </summary>
		public static bool operator != (GXDataType obj1, GXDataType obj2)
		{
			return !(obj1 == obj2);
		}

		/// <summary>
		/// Attribute parsing follows exactly the variable rules, so any change to
		/// ParseVariableDataType affects both.
		/// </summary>
		internal static GXDataType ParseAttributeDataType(FactArgument dataTypeInfo, FactSimpleArgument lengthInfo, FactSimpleArgument decimalsInfo)
		{
			return ParseVariableDataType(dataTypeInfo, lengthInfo, decimalsInfo);
		}

		/// <summary>
		/// When nothing matches, the result has Type Unknown with length 0 and decimals 0 rather
		/// than null or an exception, so callers must test Type.
		/// </summary>
		internal static GXDataType ParseVariableDataType(FactArgument dataTypeInfo, FactSimpleArgument lengthInfo, FactSimpleArgument decimalsInfo)
		{
			GXDataType dataType = new GXDataType(GXDataTypes.Unknown);
			bool isCollection = false; bool isObject = false;

			// Peels wrapper facts from the outside in. Each of o and objectcollection may appear
			// once, in either order; a second occurrence, a fact with another name, or an argument
			// that is neither a Fact nor simple stops the loop while dataTypeInfo is still
			// non-simple, so the result stays Unknown. Example: objectcollection(o(file)) sets
			// both flags and ends on the simple value file.
			while ( !(dataTypeInfo is FactSimpleArgument))
			{
				Fact fact = dataTypeInfo as Fact;
				if ( fact == null )
				{
					break;
				}

				if ( fact.Name == "o" )
				{
					if ( isObject )
					{
						break;
					}
					isObject = true;
				}
				else if ( fact.Name == "objectcollection" )
				{
					if ( isCollection )
					{
						break;
					}
					isCollection = true;
				}
				else
				{
					break;
				}
				// dig a level:
				dataTypeInfo = fact.Arguments[0];
			}

			FactSimpleArgument simpleDataTypeInfo = dataTypeInfo as FactSimpleArgument;
			if ( simpleDataTypeInfo != null  )
			{
				// Object names are accepted only after an o wrapper; this branch also takes the
				// basic names, so o(char) gives Character with IsObject true.
				if ( isObject )
				{
					// Matching is exact and case-sensitive, so GxSilentTrnSdt must keep its mixed
					// case; any unlisted name keeps the Unknown result.
					switch (simpleDataTypeInfo.Value)
					{
						case "contentinfo":
							dataType = new GXDataType(GXDataTypes.ContentInfo);
							break;
						case "conthold":
							dataType = new GXDataType(GXDataTypes.ContHold);
							break;
						case "dbconnection":
							dataType = new GXDataType(GXDataTypes.DBConnection);
							break;
						case "dictionary":
							dataType = new GXDataType(GXDataTypes.Dictionary);
							break;
						case "directory":
							dataType = new GXDataType(GXDataTypes.Directory);
							break;
						case "directorycollection":
							dataType = new GXDataType(GXDataTypes.DirectoryCollection);
							break;
						case "exceldoc":
							dataType = new GXDataType(GXDataTypes.ExcelDocument);
							break;
						case "excelcells":
							dataType = new GXDataType(GXDataTypes.ExcelCells);
							break;
						case "expressionevaluator":
							dataType = new GXDataType(GXDataTypes.Expression);
							break;
						case "file":
							dataType = new GXDataType(GXDataTypes.File);
							break;
						case "filecollection":
							dataType = new GXDataType(GXDataTypes.FileCollection);
							break;
						case "gxjsonable":
							dataType = new GXDataType(GXDataTypes.GxJasonable);
							break;
						case "GxSilentTrnSdt":
							dataType = new GXDataType(GXDataTypes.GxSilentTrnSdt);
							break;
						case "httpclient":
							dataType = new GXDataType(GXDataTypes.HttpClient);
							break;
						case "httprequest":
							dataType = new GXDataType(GXDataTypes.HttpRequest);
							break;
						case "httprqst":
							dataType = new GXDataType(GXDataTypes.HttpRqst);
							break;
						case "httpresponse":
							dataType = new GXDataType(GXDataTypes.HttpResponse);
							break;
						case "ldapclient":
							dataType = new GXDataType(GXDataTypes.LdapClient);
							break;
						case "location":
							dataType = new GXDataType(GXDataTypes.Location);
							break;
						case "locationcollection":
							dataType = new GXDataType(GXDataTypes.LocationCollection);
							break;
						case "mailmessage":
							dataType = new GXDataType(GXDataTypes.MailMessage);
							break;
						case "mailrecipient":
							dataType = new GXDataType(GXDataTypes.MailRecipient);
							break;
						case "mapisession":
							dataType = new GXDataType(GXDataTypes.MapiSession);
							break;
						case "msglist":
							dataType = new GXDataType(GXDataTypes.MsgList);
							break;
						case "outlooksession":
							dataType = new GXDataType(GXDataTypes.OutlookSession);
							break;
						case "pop3session":
							dataType = new GXDataType(GXDataTypes.Pop3Session);
							break;
						case "properties":
							dataType = new GXDataType(GXDataTypes.Properties);
							break;
						case "property":
							dataType = new GXDataType(GXDataTypes.Property);
							break;
						case "queue":
							dataType = new GXDataType(GXDataTypes.Queue);
							break;
						case "queuemessage":
							dataType = new GXDataType(GXDataTypes.QueueMessage);
							break;
						case "rcpcoll":
							dataType = new GXDataType(GXDataTypes.RcpColl);
							break;
						case "regexmatch":
							dataType = new GXDataType(GXDataTypes.RegExMatch);
							break;
						case "searchresult":
							dataType = new GXDataType(GXDataTypes.SearchResult);
							break;
						case "searchresultitem":
							dataType = new GXDataType(GXDataTypes.SearchResultItem);
							break;
						case "smtpsession":
							dataType = new GXDataType(GXDataTypes.SmtpSession);
							break;
						case "strcoll":
							dataType = new GXDataType(GXDataTypes.StrColl);
							break;
						case "stringbuilder":
							dataType = new GXDataType(GXDataTypes.StringBuilder);
							break;
						case "workflowactionperformedevent":
							dataType = new GXDataType(GXDataTypes.WApiActionPerformedEvent);
							break;
						case "workflowactivity":
							dataType = new GXDataType(GXDataTypes.WApiActivity);
							break;
						case "workflowapplicationdata":
							dataType = new GXDataType(GXDataTypes.WApiApplicationData);
							break;
						case "workflowassignmentchangeevent":
							dataType = new GXDataType(GXDataTypes.WApiAssignmentChangeEvent);
							break;
						case "workflowattribute":
							dataType = new GXDataType(GXDataTypes.WApiAttribute);
							break;
						case "workflowcalendar":
							dataType = new GXDataType(GXDataTypes.WApiCalendar);
							break;
						case "workflowcollection":
							dataType = new GXDataType(GXDataTypes.WApiCollection);
							break;
						case "workflowdatachangeevent":
							dataType = new GXDataType(GXDataTypes.WApiDataChangeEvent);
							break;
						case "workflowdocumentdefinition":
							dataType = new GXDataType(GXDataTypes.WApiDocumentDefinition);
							break;
						case "workflowdocumentinstance":
							dataType = new GXDataType(GXDataTypes.WApiDocumentInstance);
							break;
						case "workflowdocumentrepository":
							dataType = new GXDataType(GXDataTypes.WApiDocumentRepository);
							break;
						case "workflowerror":
							dataType = new GXDataType(GXDataTypes.WApiError);
							break;
						case "workflowevent":
							dataType = new GXDataType(GXDataTypes.WApiEvent);
							break;
						case "workfloweventrepository":
							dataType = new GXDataType(GXDataTypes.WApiEventRepository);
							break;
						case "workflowfilter":
							dataType = new GXDataType(GXDataTypes.WApiFilter);
							break;
						case "workflowobject":
							dataType = new GXDataType(GXDataTypes.WApiObject);
							break;
						case "workfloworganizationalmodel":
							dataType = new GXDataType(GXDataTypes.WApiOrganizationalModel);
							break;
						case "workflowprioritychangeevent":
							dataType = new GXDataType(GXDataTypes.WApiPriotityChangeEvent);
							break;
						case "workflowprocessdefinition":
							dataType = new GXDataType(GXDataTypes.WApiProcessDefinition);
							break;
						case "workflowprocessinstance":
							dataType = new GXDataType(GXDataTypes.WApiProcessInstance);
							break;
						case "workflowrestriction":
							dataType = new GXDataType(GXDataTypes.WApiRestriction);
							break;
						case "workflowrestrictiondefinition":
							dataType = new GXDataType(GXDataTypes.WApiRestrictionDefinition);
							break;
						case "workflowrole":
							dataType = new GXDataType(GXDataTypes.WApiRole);
							break;
						case "workflowserver":
							dataType = new GXDataType(GXDataTypes.WApiServer);
							break;
						case "workflowstatechangeevent":
							dataType = new GXDataType(GXDataTypes.WApiStateChangeEvent);
							break;
						case "workflowuser":
							dataType = new GXDataType(GXDataTypes.WApiUser);
							break;
						case "workflowwebapplication":
							dataType = new GXDataType(GXDataTypes.WApiWebApplication);
							break;
						case "workflowworkitem":
							dataType = new GXDataType(GXDataTypes.WApiWorkItem);
							break;
						case "webobj":
							dataType = new GXDataType(GXDataTypes.WebObj);
							break;
						case "websession":
							dataType = new GXDataType(GXDataTypes.WebSession);
							break;
						case "webwrapper":
							dataType = new GXDataType(GXDataTypes.WebWrapper);
							break;
						case "webgrid":
							dataType = new GXDataType(GXDataTypes.WebGrid);
							break;
						case "webrow":
							dataType = new GXDataType(GXDataTypes.WebRow);
							break;
						case "webcolumn":
							dataType = new GXDataType(GXDataTypes.WebColumn);
							break;
						case "windowdt":
							dataType = new GXDataType(GXDataTypes.Window);
							break;
						case "worddoc":
							dataType = new GXDataType(GXDataTypes.WordDocument);
							break;
						case "xmlrdr":
							dataType = new GXDataType(GXDataTypes.XmlReader);
							break;
						case "xmlwrt":
							dataType = new GXDataType(GXDataTypes.XmlWriter);
							break;
						case "bits":
							dataType = new GXDataType(GXDataTypes.Bitmap);
							break;
						case "bitstr":
							dataType = new GXDataType(GXDataTypes.Blob);
							break;
						case "char":
							dataType = new GXDataType(GXDataTypes.Character);
							break;
						case "date":
							dataType = new GXDataType(GXDataTypes.Date);
							break;
						case "dtime":
							dataType = new GXDataType(GXDataTypes.DateTime);
							break;
						case "vchar":
							dataType = new GXDataType(GXDataTypes.LongVarChar);
							break;
						case "int":
							dataType = new GXDataType(GXDataTypes.Numeric);
							break;
						case "svchar":
							dataType = new GXDataType(GXDataTypes.VarChar);
							break;
						case "boolean":
							dataType = new GXDataType(GXDataTypes.Boolean);
							break;
						case "guid":
							dataType = new GXDataType(GXDataTypes.Guid);
							break;
					}
				}
				// atributo o variable do tipo básico
				else
				{
					// Without an o wrapper only the basic names are recognised, so an object name
					// such as file yields Unknown here.
					switch (simpleDataTypeInfo.Value)
					{
						case "bits":
							dataType = new GXDataType(GXDataTypes.Bitmap);
							break;
						case "bitstr":
							dataType = new GXDataType(GXDataTypes.Blob);
							break;
						case "char":
							dataType = new GXDataType(GXDataTypes.Character);
							break;
						case "date":
							dataType = new GXDataType(GXDataTypes.Date);
							break;
						case "dtime":
							dataType = new GXDataType(GXDataTypes.DateTime);
							break;
						case "vchar":
							dataType = new GXDataType(GXDataTypes.LongVarChar);
							break;
						case "int":
							dataType = new GXDataType(GXDataTypes.Numeric);
							break;
						case "svchar":
							dataType = new GXDataType(GXDataTypes.VarChar);
							break;
						case "boolean":
							dataType = new GXDataType(GXDataTypes.Boolean);
							break;
						case "guid":
							dataType = new GXDataType(GXDataTypes.Guid);
							break;
					}
				}
			}

			// Flags, length and decimals are applied only to a recognised type; lengthInfo and
			// decimalsInfo must then be non-null and hold integer text, or the call throws.
			if ( dataType.Type != GXDataTypes.Unknown )
			{
				dataType.IsCollection = isCollection;
				dataType.IsObject = isObject;
				dataType.Length = Int32.Parse(lengthInfo.Value);
                dataType.Decimals = Int32.Parse(decimalsInfo.Value);
			}

			return dataType;
		}
		
		/// <summary>
		/// Reads the first argument of the list: a simple code picks a basic type through the
		/// switch, a nested list makes an Sdt named by its ToString text, and anything else stays
		/// Unknown.
		/// </summary>
		internal static GXDataType ParseStructuredDataType(FactListArgument dataTypeInfo)
		{
			GXDataType dataType = new GXDataType(GXDataTypes.Unknown);
			if ( dataTypeInfo.Arguments[0] is FactSimpleArgument )
			{
				switch (((FactSimpleArgument)dataTypeInfo.Arguments[0]).Value)
				{
					// Codes are compared as strings, so text such as 04 would not match 4 and
					// would leave the type Unknown.
					case "14":
						dataType = new GXDataType(GXDataTypes.Blob);
						break;
					case "15":
						dataType = new GXDataType(GXDataTypes.Boolean);
						break;
					case "5":
						dataType = new GXDataType(GXDataTypes.Character);
						break;
					case "6":
						dataType = new GXDataType(GXDataTypes.Date);
						break;
					case "12":
						dataType = new GXDataType(GXDataTypes.DateTime);
						break;
					case "8":
						dataType = new GXDataType(GXDataTypes.LongVarChar);
						break;
					case "4":
						dataType = new GXDataType(GXDataTypes.Numeric);
						break;
					case "13":
						dataType = new GXDataType(GXDataTypes.VarChar);
						break;
				}
			}
			
			// Tested separately from the branch above; an argument cannot be both simple and a
			// list, so at most one assignment happens.
			if ( dataTypeInfo.Arguments[0] is FactListArgument )
			{
				dataType = new GXDataType(dataTypeInfo.Arguments[0].ToString());
			}
			
			// Sdt and Unknown results skip this, so only basic types need the second and third
			// arguments to be simple integer values.
			if ( dataType.Type != GXDataTypes.Unknown && dataType.Type != GXDataTypes.Sdt)
			{
				dataType.Length = Int32.Parse(((FactSimpleArgument)dataTypeInfo.Arguments[1]).Value);
				dataType.Decimals = Int32.Parse(((FactSimpleArgument)dataTypeInfo.Arguments[2]).Value);
			}
			return dataType;
		}
	}
}
