/*
 * A knowledge-base attribute that extends GXObject with data type, length, decimals, sign,
 * supertype, domain and class, each held as a plain settable field. Title, ColumnTitle and
 * ControlInfo are loaded on first read through KnowledgeBase.KB.AttributeLookup, guarded by a
 * flag, and single properties are fetched and cached by name. Supertype, subtype and table
 * questions are answered by lookups on the shared KnowledgeBase.KB, so they need it to be set up.
 */
using System;

namespace GXKnowledgeBase
{
	public sealed class GXAttribute: GXObject, IGXObjectTyped
	{
		/// <summary>
		/// Set once LoadProperties completes, so the lookup runs at most once per successful load.
		/// </summary>
		private bool m_LoadedProperties = false;
		private DataType m_Type;
		private int m_Length;
		private int m_Decimals;
		private int m_SupertypeId;
		private int m_DomainId;
		private AttributeClass m_AttClass;
		private string m_Title = "";
		private string m_ColumnTitle = "";
		private GXAttributeControlInfo m_ControlInfo;
		private bool m_Signed;

		internal GXAttribute(int model, int id, string name)
			: base(model, GXClass.Attribute, id, name)
		{
		}
		#region Properties

		public string Title
		{
			get
			{
				LoadProperties();
				// An empty title falls back to Description.
				return (m_Title != ""? m_Title : Description);
			}
			set { m_Title = value; }
		}
		public string ColumnTitle
		{
			get
			{
				LoadProperties();
				return (m_ColumnTitle != "" ? m_ColumnTitle : Description);
			}
			set { m_ColumnTitle = value; }
		}
		public DataType Type
		{
			get { return m_Type; }
			set { m_Type = value; }
		}
		public int Length
		{
			get { return m_Length; }
			set { m_Length = value; }
		}
		public int Decimals
		{
			get { return m_Decimals; }
			set { m_Decimals = value; }
		}
		public bool Signed
		{
			get { return m_Signed; }
			set { m_Signed = value; }
		}
		public int SupertypeId
		{
			get { return m_SupertypeId; }
			set { m_SupertypeId = value; }
		}
		public int DomainId
		{
			get { return m_DomainId; }
			set { m_DomainId = value; }
		}
		public AttributeClass AttClass
		{
			get { return m_AttClass; }
			set { m_AttClass = value; }
		}
		public GXAttributeControlInfo ControlInfo
		{
			get
			{
				LoadProperties();
				return m_ControlInfo;
			}
		}
		public string Condition
		{
			get
			{
				// Character types compare with "like", all others with ">=": a Character attribute
				// CustName gives "CustName like &CustName when not null(&CustName)", or with
				// "&CustName.IsEmpty()" as the last part when IsVersionYi is true.
				string cond_op = (Type == DataType.Character || Type == DataType.Varchar || Type == DataType.LongVarchar ? "like" : ">=");
				string isNull = KBUtils.IsVersionYi() ? string.Format(@"&{0}.IsEmpty()",Name) : string.Format(@"null(&{0})", Name);
				return string.Format("{0} {1} &{0} when not {2}", Name, cond_op, isNull);
			}
		}
		#endregion
		#region Methods
		public override string GetProperty(string propName)
		{
			// A null value is not remembered, so a property the lookup returns as null is fetched
			// again on each call; unlike the base method, this one does not check whether the
			// knowledge base is open.
			if (m_Properties[propName] == null)
			{
				this.m_Properties[propName] = KnowledgeBase.KB.AttributeLookup.GetProperty(this, propName);
			}
			return (string)this.m_Properties[propName];
		}
		private void LoadProperties()
		{
			if (!m_LoadedProperties)
			{
				// If the lookup throws, the flag stays false and the next read repeats the load
				// with a fresh control-info object.
				this.m_ControlInfo = new GXAttributeControlInfo(this);
				KnowledgeBase.KB.AttributeLookup.LoadAttributeProperties(this, m_ControlInfo);
				m_LoadedProperties = true;
			}
		}
		/// <summary>
		/// A Date attribute BirthDate gives "dtoc(BirthDate)" and a Numeric one "str(BirthDate)";
		/// Varchar and any type not listed return the bare name.
		/// </summary>
		public string ToCharExpression()
		{
			switch (m_Type)
			{
				case DataType.Character:
					return Name;
				case DataType.Date:
					return string.Format("dtoc({0})", Name);
				case DataType.DateTime:
					return string.Format("ttoc({0})", Name);
				case DataType.Numeric:
					return string.Format("str({0})", Name);
			}
			return Name;
		}
		#endregion
		#region Relationships
		internal bool HasSuperType()
		{
			// A SupertypeId of 0 means no supertype, and Supertype then returns null.
			return !(SupertypeId == 0);
		}
		public GXAttribute Supertype
		{
			get
			{
				if (HasSuperType())
				{
					return KnowledgeBase.KB.GetAttribute(Model, SupertypeId);
				}
				return null;
			}
		}
		public bool IsSubtypeOf(GXAttribute superAtt)
		{
			if (superAtt == null)
				throw new ArgumentNullException("superAtt");

			return KnowledgeBase.KB.SubtypeGroupLookup.IsAttributeSubtypeOf(this, superAtt);
		}
		public GXObjectList TablesOn()
		{
			return KnowledgeBase.KB.TableLookup.GetTablesWithAttribute(this);
		}
		#endregion
	}
}
