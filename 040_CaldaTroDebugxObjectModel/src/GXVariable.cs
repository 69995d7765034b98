/*
 * Models one variable owned by a GXObject and converts it to and from an "attri_i" fact. The
 * fact's first argument is the name, and its second is a list whose positions hold the real name,
 * type, decimals, length, picture, system flag and description. FromFact reads that layout,
 * resolving structured types through GXStructuredDataType's registry. ToFact rebuilds the same
 * layout, nesting the type inside "objectcollection" and "o" facts. GXVariableDimensions stores
 * the row and column counts that isVector and isMatrix test.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using CaldaTro.Debugx.SpcParser;

namespace CaldaTro.Debugx.ObjectModel
{
	public sealed class GXVariable
	{
		#region Constructors

		/// <summary>
		/// Starts as a scalar. The data type stays null until it is assigned, which the
		/// StructuredDataType setter depends on.
		/// </summary>
		public GXVariable(GXObject owner)
		{
			m_owner = owner;
			m_dimensions = new GXVariableDimensions(GXVariableDimensions.VariableDimensions.Scalar);
		}

		#endregion // Constructors

		#region Private Members
		// Variables
		private GXObject m_owner;
		private string m_name;
		private string m_description;
		private GXDataType m_datatype;
		private string m_realName;
		private string m_picture;
		private GXVariableDimensions m_dimensions;
		private GXStructuredDataType m_structuredDataType;
		/// <summary>
		/// Counts the "objectcollection" wrappers beyond the one carried by DataType.IsCollection
		/// and the one implied by the structured type's own Collection flag.
		/// </summary>
		private int m_SDTExtraCollection;

		private bool m_systemVariable;
		private bool m_isOriginal = false;

        /// <summary>Fact type attri_i</summary>
        private Fact m_attri_i;

        /// <summary>
        /// True when the description in the source fact was a nested fact rather than a plain
        /// value. ToFact then wraps the description in an "l" fact again.
        /// </summary>
        private bool m_LanguageTransation;
		#endregion // Private Members

		#region Public Properties
		// Variables
		public GXObject Owner
		{
			get
			{
				return m_owner;
			}
		}

		public string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		public string Description
		{
			get { return m_description; }
			set { m_description = value; }
		}

		public GXDataType DataType
		{
			get { return m_datatype; }
			set { m_datatype = value; }
		}

		public string RealName
		{
			get { return m_realName; }
			set { m_realName = value; }
		}

		public string Picture
		{
			get { return m_picture; }
			set { m_picture = value; }
		}

		public GXVariableDimensions Dimensions
		{
			get { return m_dimensions; }
			set { m_dimensions = value; }
		}

		/// <summary>
		/// The setter also changes DataType to Sdt and marks it as an object, even when value is
		/// null. It throws NullReferenceException if DataType has not been assigned yet.
		/// </summary>
		public GXStructuredDataType StructuredDataType
		{
			get { return m_structuredDataType; }
			set 
			{
				m_structuredDataType = value;
				m_datatype.Type = GXDataTypes.Sdt;
				m_datatype.IsObject = true;
			}
		}

		public int SDTExtraCollection
		{
			get { return m_SDTExtraCollection; }
			set { m_SDTExtraCollection = value; }
		}

		public bool SystemVariable
		{
			get { return m_systemVariable; }
			set { m_systemVariable = value; }
		}

		public bool IsOriginal
		{
			get { return m_isOriginal; }
			set { m_isOriginal = value; }
		}


		/// <summary>
		/// Read-only, and set only while reading a fact.
		/// </summary>
		public bool LanguageTransation
		{
			get { return m_LanguageTransation; }
		}


		#endregion // Public Properties

		#region Public Methods

		/// <summary>
		/// Only Rows and Columns are checked, not the dimension kind. Rows 5 with Columns 0 is a
		/// vector, and Rows 5 with Columns 3 is a matrix. Both methods return false when Rows is 0.
		/// </summary>
		public bool isVector()
		{
			if ((m_dimensions.Rows>0)&&(m_dimensions.Columns==0))
				return true;
			return false;
		}

		public bool isMatrix()
		{
			if ((m_dimensions.Rows>0)&&(m_dimensions.Columns>0))
				return true;
			return false;
		}

        /// <summary>
        /// Overwrites this instance's fields in place and keeps its owner.
        /// </summary>
        public void FromFact(Fact attri_i)
        {
            FromFactInternal(this, attri_i);
        }

        /// <summary>
        /// Builds a new variable for the given owner and fills it from the fact.
        /// </summary>
        public static GXVariable FromFact(Fact attri_i, GXObject owner)
        {
            GXVariable gxvariable = new GXVariable(owner);
            FromFactInternal(gxvariable, attri_i);
            return gxvariable;
        }

        /// <summary>
        /// Expects Arguments[0] to be a simple name and Arguments[1] a list with at least seven
        /// entries. Any other shape throws a cast or index exception. DataType must be set before
        /// StructuredDataType, because that setter writes into DataType.
        /// </summary>
        private static void FromFactInternal(GXVariable variable, Fact attri_i)
        {
            variable.m_attri_i = attri_i;
            string name = ((FactSimpleArgument)attri_i.Arguments[0]).Value;

            // Position 1 of the list is the type argument, which may be a plain token or a nested
            // "o"/"objectcollection" fact.
            FactArgument factArg = ((FactListArgument)attri_i.Arguments[1]).Arguments[1];
            FactSimpleArgument facDecimalsArg = (FactSimpleArgument)((FactListArgument)attri_i.Arguments[1]).Arguments[2];
            FactSimpleArgument lenArg = (FactSimpleArgument)((FactListArgument)attri_i.Arguments[1]).Arguments[3];
            string description;
            // Position 6 is either the description itself or a fact whose first argument is the
            // description. The shape chosen here sets the LanguageTransation flag.
            if (((FactListArgument)attri_i.Arguments[1]).Arguments[6] is FactSimpleArgument)
            {
                description = ((FactSimpleArgument)((FactListArgument)attri_i.Arguments[1]).Arguments[6]).Value;
                variable.m_LanguageTransation = false;
            }
            else
            {
                description = ((FactSimpleArgument)((Fact)((FactListArgument)attri_i.Arguments[1]).Arguments[6]).Arguments[0]).Value;
                variable.m_LanguageTransation = true;
            }
            string picture = ((FactSimpleArgument)((FactListArgument)attri_i.Arguments[1]).Arguments[4]).Value;

            variable.Name = name;
            variable.RealName = ((FactSimpleArgument)((FactListArgument)attri_i.Arguments[1]).Arguments[0]).Value;
            variable.Description = description;
            // The length argument is passed before the decimals argument, the reverse of their
            // positions in the list.
            variable.DataType = GXDataType.ParseVariableDataType(factArg, lenArg, facDecimalsArg);
            if (variable.DataType.Type == GXDataTypes.Sdt)
            {
                int extraCollection;
                // If the type is not registered, the structured type becomes null while the data
                // type stays Sdt. ToFact then falls back to the stored fact.
                variable.StructuredDataType = GXStructuredDataType.ParseVariableStructuredDatatType(factArg, out extraCollection);
                // The first wrapper becomes the IsCollection flag and the rest go to
                // SDTExtraCollection. For o(objectcollection(objectcollection(T))) with T not a
                // collection, the count 2 gives IsCollection true and an extra count of 1. If T is
                // a collection, the count is 1, giving IsCollection true and 0.
                if (extraCollection > 0)
                {
                    variable.DataType.IsCollection = true;
                    extraCollection--;
                }
                variable.SDTExtraCollection = extraCollection;
            }
            variable.Picture = picture;
            // True when the stored real name, including its leading quote, starts with 'GX
            // (case-insensitive), or when position 5 is "1" and the type is not Numeric. A Numeric
            // variable flagged "1" whose name does not start with 'GX ends up false.
            variable.SystemVariable =
                (variable.RealName.StartsWith("'GX", StringComparison.InvariantCultureIgnoreCase))
                || ((((FactSimpleArgument)((FactListArgument)attri_i.Arguments[1]).Arguments[5]).Value == "1") && (variable.DataType.Type != GXDataTypes.Numeric));
        }

        /// <summary>
        /// Rebuilds positions 0 to 6 in the layout FromFact reads, then adds two more list entries
        /// at positions 7 and 8.
        /// </summary>
        public Fact ToFact()
		{
            // Returns the stored fact object itself, not a new one. If FromFact was never called,
            // this is null.
            if (DataType.Type == GXDataTypes.Sdt && StructuredDataType == null)
                return m_attri_i;

            // attri_i
            Fact attri_i = new Fact();
            attri_i.Name = "attri_i";

            string nameStr = m_name;
            // Adds a quote only at an end that lacks one, so abc becomes 'abc' and 'abc' stays as
            // it is. A null name throws here.
            if (!nameStr.StartsWith("'")) nameStr = "'" + nameStr;
            if (!nameStr.EndsWith("'")) nameStr += "'";

            // attri_i[0] -> name
            FactSimpleArgument nameArg = new FactSimpleArgument(nameStr);
            attri_i.Arguments.Add(nameArg);

            // attri_i[1] -> {...}
            FactListArgument argList = new FactListArgument();
            attri_i.Arguments.Add(argList);

            // attri_i[1][0] -> real name
            string realNameStr = m_realName;
            if (!realNameStr.StartsWith("'")) realNameStr = "'" + realNameStr;
            if (!realNameStr.EndsWith("'")) realNameStr += "'";

            FactSimpleArgument realNameArg = new FactSimpleArgument(realNameStr);
            argList.Arguments.Add(realNameArg);

            // attri_i[1][1] -> datatype
            FactArgument typeArg = null;
            // Maps each data type to its fact token. Types not listed fall to the default and
            // leave typeArg null, which is still added or wrapped below.
            switch (m_datatype.Type)
            {
                case GXDataTypes.Bitmap:
                    {
                        typeArg = new FactSimpleArgument("bits");
                        break;
                    }
                case GXDataTypes.Blob:
                    {
                        typeArg = new FactSimpleArgument("bitstr");
                        break;
                    }
                case GXDataTypes.Character:
                    {
                        typeArg = new FactSimpleArgument("char");
                        break;
                    }
                case GXDataTypes.Date:
                    {
                        typeArg = new FactSimpleArgument("date");
                        break;
                    }
                case GXDataTypes.DateTime:
                    {
                        typeArg = new FactSimpleArgument("dtime");
                        break;
                    }
                case GXDataTypes.LongVarChar:
                    {
                        typeArg = new FactSimpleArgument("vchar");
                        break;
                    }
                case GXDataTypes.Numeric:
                    {
                        typeArg = new FactSimpleArgument("int");
                        break;
                    }
                case GXDataTypes.VarChar:
                    {
                        typeArg = new FactSimpleArgument("svchar");
                        break;
                    }
                case GXDataTypes.Boolean:
                    {
                        typeArg = new FactSimpleArgument("boolean");
                        break;
                    }
                case GXDataTypes.Guid:
                    {
                        typeArg = new FactSimpleArgument("guid");
                        break;
                    }
                 case GXDataTypes.ContHold:
                    {
                        typeArg = new FactSimpleArgument("conthold");
                        break;
                    }
                case GXDataTypes.ContentInfo:
                   {
                       typeArg = new FactSimpleArgument("contentinfo");
                       break;
                   }
                case GXDataTypes.DBConnection:
                   {
                       typeArg = new FactSimpleArgument("dbconnection");
                       break;
                   }
               case GXDataTypes.Dictionary:
                   {
                       typeArg = new FactSimpleArgument("dictionary");
                       break;
                   }
               case GXDataTypes.Directory:
                   {
                       typeArg = new FactSimpleArgument("directory");
                       break;
                   }
               case GXDataTypes.DirectoryCollection:
                   {
                       typeArg = new FactSimpleArgument("directorycollection");
                       break;
                   }
                case GXDataTypes.ExcelDocument:
                   {
                       typeArg = new FactSimpleArgument("exceldoc");
                       break;
                   }
                 case GXDataTypes.ExcelCells:
                   {
                       typeArg = new FactSimpleArgument("excelcells");
                       break;
                   }
               case GXDataTypes.Expression:
                   {
                       typeArg = new FactSimpleArgument("expressionevaluator");
                       break;
                   }
               case GXDataTypes.File:
                   {
                       typeArg = new FactSimpleArgument("file");
                       break;
                   }
               case GXDataTypes.FileCollection:
                   {
                       typeArg = new FactSimpleArgument("filecollection");
                       break;
                   }
               case GXDataTypes.GxJasonable:
                   {
                       typeArg = new FactSimpleArgument("gxjasonable");
                       break;
                   }
               case GXDataTypes.GxSilentTrnSdt:
                   {
                       typeArg = new FactSimpleArgument("GxSilentTrnSdt");
                       break;
                   }
               case GXDataTypes.HttpClient:
                   {
                       typeArg = new FactSimpleArgument("httpclient");
                       break;
                   }
               case GXDataTypes.HttpRequest:
                   {
                       typeArg = new FactSimpleArgument("httprequest");
                       break;
                   }
               case GXDataTypes.HttpRqst:
                   {
                       typeArg = new FactSimpleArgument("httprqst");
                       break;
                   }
               case GXDataTypes.HttpResponse:
                   {
                       typeArg = new FactSimpleArgument("httpresponse");
                       break;
                   }
               case GXDataTypes.LdapClient:
                   {
                       typeArg = new FactSimpleArgument("ldapclient");
                       break;
                   }
               case GXDataTypes.Location:
                   {
                       typeArg = new FactSimpleArgument("location");
                       break;
                   }
               case GXDataTypes.LocationCollection:
                   {
                       typeArg = new FactSimpleArgument("locationcollection");
                       break;
                   }
               case GXDataTypes.MailMessage:
                   {
                       typeArg = new FactSimpleArgument("mailmessage");
                       break;
                   }
               case GXDataTypes.MailRecipient:
                   {
                       typeArg = new FactSimpleArgument("mailrecipient");
                       break;
                   }
               case GXDataTypes.MapiSession:
                   {
                       typeArg = new FactSimpleArgument("mapisession");
                       break;
                   }
               case GXDataTypes.MsgList:
                   {
                       typeArg = new FactSimpleArgument("msglist");
                       break;
                   }
               case GXDataTypes.OutlookSession:
                   {
                       typeArg = new FactSimpleArgument("outlooksession");
                       break;
                   }
               case GXDataTypes.Pop3Session:
                   {
                       typeArg = new FactSimpleArgument("pop3session");
                       break;
                   }
               case GXDataTypes.Properties:
                   {
                       typeArg = new FactSimpleArgument("properties");
                       break;
                   }
               case GXDataTypes.Property:
                   {
                       typeArg = new FactSimpleArgument("property");
                       break;
                   }
               case GXDataTypes.Queue:
                   {
                       typeArg = new FactSimpleArgument("queue");
                       break;
                   }
               case GXDataTypes.QueueMessage:
                   {
                       typeArg = new FactSimpleArgument("queuemessage");
                       break;
                   }
               case GXDataTypes.RcpColl:
                   {
                       typeArg = new FactSimpleArgument("rcpcoll");
                       break;
                   }
               case GXDataTypes.RegExMatch:
                   {
                       typeArg = new FactSimpleArgument("regexmatch");
                       break;
                   }
               case GXDataTypes.SearchResult:
                   {
                       typeArg = new FactSimpleArgument("searchresult");
                       break;
                   }
               case GXDataTypes.SearchResultItem:
                   {
                       typeArg = new FactSimpleArgument("searchresultitem");
                       break;
                   }
               case GXDataTypes.SmtpSession:
                   {
                       typeArg = new FactSimpleArgument("smtpsession");
                       break;
                   }
               case GXDataTypes.StrColl:
                   {
                       typeArg = new FactSimpleArgument("strcoll");
                       break;
                   }
               case GXDataTypes.StringBuilder:
                   {
                       typeArg = new FactSimpleArgument("stringbuilder");
                       break;
                   }
               case GXDataTypes.WApiActionPerformedEvent:
                   {
                       typeArg = new FactSimpleArgument("workflowactionperformedevent");
                       break;
                   }
               case GXDataTypes.WApiActivity:
                   {
                       typeArg = new FactSimpleArgument("workflowactivity");
                       break;
                   }
               case GXDataTypes.WApiApplicationData:
                   {
                       typeArg = new FactSimpleArgument("workflowapplicationdata");
                       break;
                   }
               case GXDataTypes.WApiAssignmentChangeEvent:
                   {
                       typeArg = new FactSimpleArgument("workflowassignmentchangeevent");
                       break;
                   }
               case GXDataTypes.WApiAttribute:
                   {
                       typeArg = new FactSimpleArgument("workflowattribute");
                       break;
                   }
               case GXDataTypes.WApiCalendar:
                   {
                       typeArg = new FactSimpleArgument("workflowcalendar");
                       break;
                   }
               case GXDataTypes.WApiCollection:
                   {
                       typeArg = new FactSimpleArgument("workflowcollection");
                       break;
                   }
               case GXDataTypes.WApiDataChangeEvent:
                   {
                       typeArg = new FactSimpleArgument("workflowdatachangeevent");
                       break;
                   }
               case GXDataTypes.WApiDocumentDefinition:
                   {
                       typeArg = new FactSimpleArgument("workflowdocumentdefinition");
                       break;
                   }
               case GXDataTypes.WApiDocumentInstance:
                   {
                       typeArg = new FactSimpleArgument("workflowdocumentinstance");
                       break;
                   }
               case GXDataTypes.WApiDocumentRepository:
                   {
                       typeArg = new FactSimpleArgument("workflowdocumentrepository");
                       break;
                   }
               case GXDataTypes.WApiError:
                   {
                       typeArg = new FactSimpleArgument("workflowerror");
                       break;
                   }
               case GXDataTypes.WApiEvent:
                   {
                       typeArg = new FactSimpleArgument("workflowevent");
                       break;
                   }
               case GXDataTypes.WApiEventRepository:
                   {
                       typeArg = new FactSimpleArgument("workfloweventrepository");
                       break;
                   }
               case GXDataTypes.WApiFilter:
                   {
                       typeArg = new FactSimpleArgument("workflowfilter");
                       break;
                   }
               case GXDataTypes.WApiObject:
                   {
                       typeArg = new FactSimpleArgument("workflowobject");
                       break;
                   }
               case GXDataTypes.WApiOrganizationalModel:
                   {
                       typeArg = new FactSimpleArgument("workfloworganizationalmodel");
                       break;
                   }
               case GXDataTypes.WApiPriotityChangeEvent:
                   {
                       typeArg = new FactSimpleArgument("workflowprioritychangeevent");
                       break;
                   }
               case GXDataTypes.WApiProcessDefinition:
                   {
                       typeArg = new FactSimpleArgument("workflowprocessdefinition");
                       break;
                   }
               case GXDataTypes.WApiProcessInstance:
                   {
                       typeArg = new FactSimpleArgument("workflowprocessinstance");
                       break;
                   }
               case GXDataTypes.WApiRestriction:
                   {
                       typeArg = new FactSimpleArgument("workflowrestriction");
                       break;
                   }
               case GXDataTypes.WApiRestrictionDefinition:
                   {
                       typeArg = new FactSimpleArgument("workflowrestrictiondefinition");
                       break;
                   }
               case GXDataTypes.WApiRole:
                   {
                       typeArg = new FactSimpleArgument("workflowrole");
                       break;
                   }
               case GXDataTypes.WApiServer:
                   {
                       typeArg = new FactSimpleArgument("workflowserver");
                       break;
                   }
               case GXDataTypes.WApiStateChangeEvent:
                   {
                       typeArg = new FactSimpleArgument("workflowstatechangeevent");
                       break;
                   }
               case GXDataTypes.WApiUser:
                   {
                       typeArg = new FactSimpleArgument("workflowuser");
                       break;
                   }
               case GXDataTypes.WApiWebApplication:
                   {
                       typeArg = new FactSimpleArgument("workflowwebapplication");
                       break;
                   }
               case GXDataTypes.WApiWorkItem:
                   {
                       typeArg = new FactSimpleArgument("workflowworkitem");
                       break;
                   }
               case GXDataTypes.WebObj:
                   {
                       typeArg = new FactSimpleArgument("webobj");
                       break;
                   }
               case GXDataTypes.WebSession:
                   {
                       typeArg = new FactSimpleArgument("websession");
                       break;
                   }
                 case GXDataTypes.WebWrapper:
                   {
                       typeArg = new FactSimpleArgument("webwrapper");
                       break;
                   }
                case GXDataTypes.WebGrid:
                   {
                       typeArg = new FactSimpleArgument("webgrid");
                       break;
                   }
                case GXDataTypes.WebRow:
                   {
                       typeArg = new FactSimpleArgument("webrow");
                       break;
                   }
                case GXDataTypes.WebColumn:
                   {
                       typeArg = new FactSimpleArgument("webcolumn");
                       break;
                   }
                 case GXDataTypes.Window:
                   {
                       typeArg = new FactSimpleArgument("windowdt");
                       break;
                   }
               case GXDataTypes.WordDocument:
                   {
                       typeArg = new FactSimpleArgument("worddoc");
                       break;
                   }
               case GXDataTypes.XmlReader:
                   {
                       typeArg = new FactSimpleArgument("xmlrdr");
                       break;
                   }
               case GXDataTypes.XmlWriter:
                   {
                       typeArg = new FactSimpleArgument("xmlwrt");
                       break;
                   }
                case GXDataTypes.ObjectReference:
                    {
                        typeArg = new FactSimpleArgument("objectreference");
                        break;
                    }
                case GXDataTypes.Collection:
                    {
                        typeArg = new FactSimpleArgument("collection");
                        break;
                    }
                // Round trip for o(objectcollection(objectcollection(T))) with T a collection:
                // reading gives IsCollection true and extra 0. Here the loop runs 0+1 = 1 time,
                // giving objectcollection(T). Then IsCollection adds a second wrapper and IsObject
                // adds "o", restoring the original nesting.
                case GXDataTypes.Sdt:
                    {
                        if (m_structuredDataType != null)
                        {
                            typeArg = new FactSimpleArgument(m_structuredDataType.FullName);
                            // Each pass wraps the current argument one level deeper, so the loop
                            // count equals the number of wrappers. A count of 0 or less adds none.
                            for (int i = (m_structuredDataType.Collection ? m_SDTExtraCollection + 1 : m_SDTExtraCollection); i > 0; i--)
                            {
                                Fact dataTypeExtraCollection = new Fact();
                                dataTypeExtraCollection.Name = "objectcollection";
                                dataTypeExtraCollection.Arguments.Add(typeArg);
                                typeArg = dataTypeExtraCollection;
                            }
                        }
                        break;
                    }
                default:
					{
						break;
					}
			}
			// Applied after the base type and before "o", so the nesting always comes out as
			// o(objectcollection(...)) and never the other way round.
			if (m_datatype.IsCollection)
			{
				Fact dataTypeCollection = new Fact();
				dataTypeCollection.Name = "objectcollection";
				dataTypeCollection.Arguments.Add(typeArg);
				typeArg = dataTypeCollection;
			}
			// "o" is always the outermost wrapper, which is the shape
			// ParseVariableStructuredDatatType checks first.
			if (m_datatype.IsObject)
			{
				Fact dataTypeIsObject = new Fact();
				dataTypeIsObject.Name = "o";
				dataTypeIsObject.Arguments.Add(typeArg);
				typeArg = dataTypeIsObject;
			}
			argList.Arguments.Add(typeArg);

			// attri_i[1][2] -> dec
			int intDec = m_datatype.Decimals;
			FactSimpleArgument decArg = new FactSimpleArgument(intDec.ToString());
			argList.Arguments.Add(decArg);
		
			// attri_i[1][3] -> len
			FactSimpleArgument lenArg = new FactSimpleArgument(m_datatype.Length.ToString());
			argList.Arguments.Add(lenArg);

			// attri_i[1][4] -> picture
			string pictureStr = m_picture;
			if (!pictureStr.StartsWith("'")) pictureStr = "'" + pictureStr;
			if (!pictureStr.EndsWith("'")) pictureStr += "'";
			FactSimpleArgument pictureArg = new FactSimpleArgument(pictureStr);
			argList.Arguments.Add(pictureArg);

			// attri_i[1][5] -> systemVariable
			FactSimpleArgument systemVariableArg = new FactSimpleArgument();
			// Writes the combined flag computed on read, not the original position-5 value. A
			// Numeric variable read with "1" and no 'GX name is written back as "0".
			if (m_systemVariable)
				systemVariableArg.Value = "1";
			else
				systemVariableArg.Value = "0";

			argList.Arguments.Add(systemVariableArg);
			
            // Quoted the same way as the name. A null description throws here.
            string descriptionStr = m_description;
            if (!descriptionStr.StartsWith("'")) descriptionStr = "'" + descriptionStr;
            if (!descriptionStr.EndsWith("'")) descriptionStr += "'";

            FactSimpleArgument descriptionArg = new FactSimpleArgument(descriptionStr);
            // Position 6 gets the same shape it was read from: plain, or wrapped in an "l" fact.
            if(m_LanguageTransation)
            argList.Arguments.Add(new Fact("l",new FactArgument[]{descriptionArg}));
            else
            argList.Arguments.Add(descriptionArg);

            // attri_i[1][7] 
            FactSimpleArgument strArg = new FactSimpleArgument("''");
            argList.Arguments.Add(strArg);

            // attri_i[1][8] 
            FactSimpleArgument gsdtArg = new FactSimpleArgument();
            argList.Arguments.Add(gsdtArg);

            return attri_i;
        }
		#endregion // Public Methods
	}

	/// <summary>
	/// Dimension kind plus row and column counts. The constructor is internal, so only this
	/// assembly creates instances, and the kind cannot change afterwards.
	/// </summary>
	public sealed class GXVariableDimensions
	{
		internal GXVariableDimensions(VariableDimensions variableDimensions)
		{
			m_variableDimensions = variableDimensions;
		}

		internal enum VariableDimensions : int
		{
			Scalar	= 0,
			Matrix	= 1,
			Vector	= 2,
		}

		private VariableDimensions m_variableDimensions;

		public string Name
		{
			get
            {
                // Returns the enum member's name, for example "Scalar".
                return m_variableDimensions.ToString();
            }
		}

		private int m_rows;

		public int Rows
		{
			get { return m_rows; }
			set { m_rows = value; }
		}

		private int m_columns;

		public int Columns
		{
			get { return m_columns; }
			set { m_columns = value; }
		}


		/// <summary>
		/// Equal only when the runtime types match exactly and the kind, rows and columns are all
		/// equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			return (obj != null) && (obj.GetType() == GetType()) && (((GXVariableDimensions)obj).m_variableDimensions == m_variableDimensions) && (((GXVariableDimensions)obj).Rows == Rows) && (((GXVariableDimensions)obj).Columns == Columns);
		}

		/// <summary>
		/// Kind*10000 + rows*1000 + columns*100. A vector with 3 rows and 0 columns gives 20000 +
		/// 3000 = 23000. Unequal values can share a hash, as a Scalar with 20 rows and a Vector
		/// with 0 rows both give 20000.
		/// </summary>
		public override int GetHashCode()
		{
			return (((int) m_variableDimensions) * 10000) + (m_rows * 1000) + (m_columns * 100);
		}

		/// <summary>
		/// Two nulls compare equal. A null on the right makes Equals return false, because of its
		/// null check.
		/// </summary>
		public static bool operator == (GXVariableDimensions obj1, GXVariableDimensions obj2)
		{
			if (ReferenceEquals(obj1, null))
				return ReferenceEquals(obj2, null);
			return obj1.Equals(obj2);
		}

		public static bool operator != (GXVariableDimensions obj1, GXVariableDimensions obj2)
		{
			return !(obj1 == obj2);
		}
	}
}
