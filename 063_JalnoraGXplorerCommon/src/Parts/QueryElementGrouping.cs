/*
 * Presents the date-grouping options and the hide-value flag of a query element. Each value lives
 * in the parent's property store under a key with the "QueryElement" prefix, and this class only
 * stores the parent. Serialize writes the values as attributes of one Grouping element, and
 * Deserialize reads the same attribute names back. KmwImport runs Deserialize and, if any
 * exception occurs, clears the boolean options.
 */
using System;
using System.Xml;
using Jalnora.Common.Helpers.Kmw;

namespace Jalnora.GXplorer.Common.Parts
{
	/// <summary>
	/// Shares s_KMW_GROUPING with Serialize, so the KMW element name and the written XML element
	/// name stay the same.
	/// </summary>
	[KmwElement(Name = s_KMW_GROUPING)]
	public class QueryElementGrouping
	{
		public QueryElementGrouping(QueryElement parent)
		{
			m_parent = parent;
		}

		private const string s_KMW_GROUPING = "Grouping";

		/// <summary>
		/// Every property goes through this reference, so a null parent makes each getter and
		/// setter throw NullReferenceException.
		/// </summary>
		private QueryElement m_parent;

		#region -- Public interface

		public QueryElement Parent { get { return m_parent; } }

		[KmwElement(Type = KmwElementType.Simple)]
		public bool GroupByYear
		{
			// A getter and its setter must use the same key string, or a written value will never
			// be read back.
			get { return m_parent.GetPropertyValue<bool>("QueryElementGroupByYear"); }
			set { m_parent.SetPropertyValue("QueryElementGroupByYear", value); }
		}

		[KmwElement(Type = KmwElementType.Simple)]
		public string GroupByYearTitle
		{
			get { return m_parent.GetPropertyValueString("QueryElementGroupByYearTitle"); }
			set { m_parent.SetPropertyValue("QueryElementGroupByYearTitle", value); }
		}

		[KmwElement(Type = KmwElementType.Simple)]
		public bool GroupBySemester
		{
			get { return m_parent.GetPropertyValue<bool>("QueryElementGroupBySemester"); }
			set { m_parent.SetPropertyValue("QueryElementGroupBySemester", value); }
		}

		[KmwElement(Type = KmwElementType.Simple)]
		public string GroupBySemesterTitle
		{
			get { return m_parent.GetPropertyValueString("QueryElementGroupBySemesterTitle"); }
			set { m_parent.SetPropertyValue("QueryElementGroupBySemesterTitle", value); }
		}

		[KmwElement(Type = KmwElementType.Simple)]
		public bool GroupByQuarter
		{
			get { return m_parent.GetPropertyValue<bool>("QueryElementGroupByQuarter"); }
			set { m_parent.SetPropertyValue("QueryElementGroupByQuarter", value); }
		}

		[KmwElement(Type = KmwElementType.Simple)]
		public string GroupByQuarterTitle
		{
			get { return m_parent.GetPropertyValueString("QueryElementGroupByQuarterTitle"); }
			set { m_parent.SetPropertyValue("QueryElementGroupByQuarterTitle", value); }
		}

		[KmwElement(Type = KmwElementType.Simple)]
		public bool GroupByMonth
		{
			get { return m_parent.GetPropertyValue<bool>("QueryElementGroupByMonth"); }
			set { m_parent.SetPropertyValue("QueryElementGroupByMonth", value); }
		}

		[KmwElement(Type = KmwElementType.Simple)]
		public string GroupByMonthTitle
		{
			get { return m_parent.GetPropertyValueString("QueryElementGroupByMonthTitle"); }
			set { m_parent.SetPropertyValue("QueryElementGroupByMonthTitle", value); }
		}

		[KmwElement(Type = KmwElementType.Simple)]
		public bool GroupByDayOfWeek
		{
			get { return m_parent.GetPropertyValue<bool>("QueryElementGroupByDayOfWeek"); }
			set { m_parent.SetPropertyValue("QueryElementGroupByDayOfWeek", value); }
		}

		[KmwElement(Type = KmwElementType.Simple)]
		public string GroupByDayOfWeekTitle
		{
			get { return m_parent.GetPropertyValueString("QueryElementGroupByDayOfWeekTitle"); }
			set { m_parent.SetPropertyValue("QueryElementGroupByDayOfWeekTitle", value); }
		}

		[KmwElement(Type = KmwElementType.Simple)]
		public bool HideValue
		{
			// Uses the same parent store and XML handling as the grouping flags, although it does
			// not choose a grouping period.
			get { return m_parent.GetPropertyValue<bool>("QueryElementHideValue"); }
			set { m_parent.SetPropertyValue("QueryElementHideValue", value); }
		}
		#endregion

		#region -- Xml serialization/deserialization

		internal void Serialize(XmlWriter xtw)
		{
			xtw.WriteStartElement(s_KMW_GROUPING);
			// bool.ToString gives "True" or "False", and ToLower turns that into "true" or
			// "false", the form Deserialize compares against.
			xtw.WriteAttributeString("GroupByYear", GroupByYear.ToString().ToLower());
			// Titles are written without changes, while Deserialize trims them, so surrounding
			// spaces do not survive a round trip.
			xtw.WriteAttributeString("GroupByYearTitle", GroupByYearTitle);
			xtw.WriteAttributeString("GroupBySemester", GroupBySemester.ToString().ToLower());
			xtw.WriteAttributeString("GroupBySemesterTitle", GroupBySemesterTitle);
			xtw.WriteAttributeString("GroupByQuarter", GroupByQuarter.ToString().ToLower());
			xtw.WriteAttributeString("GroupByQuarterTitle", GroupByQuarterTitle);
			xtw.WriteAttributeString("GroupByMonth", GroupByMonth.ToString().ToLower());
			xtw.WriteAttributeString("GroupByMonthTitle", GroupByMonthTitle);
			xtw.WriteAttributeString("GroupByDayOfWeek", GroupByDayOfWeek.ToString().ToLower());
			xtw.WriteAttributeString("GroupByDayOfWeekTitle", GroupByDayOfWeekTitle);
			xtw.WriteAttributeString("HideValue", HideValue.ToString().ToLower());
			xtw.WriteEndElement();
		}

		/// <summary>
		/// Reads attributes in the same order that Serialize writes them, and each line assigns its
		/// property directly. An exception partway through leaves the earlier properties already
		/// changed.
		/// </summary>
		internal void Deserialize(XmlNode node)
		{
			// A missing attribute gives false. The value is trimmed and lowercased before the
			// compare, so " TRUE " gives true, while "1" or "yes" gives false.
			this.GroupByYear = node.Attributes["GroupByYear"] != null ? node.Attributes["GroupByYear"].Value.Trim().ToLower() == "true" : false;
			// A missing title attribute gives an empty string, and a present one is stored
			// trimmed.
			this.GroupByYearTitle = node.Attributes["GroupByYearTitle"] != null ? node.Attributes["GroupByYearTitle"].Value.Trim() : "";
			this.GroupBySemester = node.Attributes["GroupBySemester"] != null ? node.Attributes["GroupBySemester"].Value.Trim().ToLower() == "true" : false;
			this.GroupBySemesterTitle = node.Attributes["GroupBySemesterTitle"] != null ? node.Attributes["GroupBySemesterTitle"].Value.Trim() : "";
			this.GroupByQuarter = node.Attributes["GroupByQuarter"] != null ? node.Attributes["GroupByQuarter"].Value.Trim().ToLower() == "true" : false;
			this.GroupByQuarterTitle = node.Attributes["GroupByQuarterTitle"] != null ? node.Attributes["GroupByQuarterTitle"].Value.Trim() : "";
			this.GroupByMonth = node.Attributes["GroupByMonth"] != null ? node.Attributes["GroupByMonth"].Value.Trim().ToLower() == "true" : false;
			this.GroupByMonthTitle = node.Attributes["GroupByMonthTitle"] != null ? node.Attributes["GroupByMonthTitle"].Value.Trim() : "";
			this.GroupByDayOfWeek = node.Attributes["GroupByDayOfWeek"] != null ? node.Attributes["GroupByDayOfWeek"].Value.Trim().ToLower() == "true" : false;
			this.GroupByDayOfWeekTitle = node.Attributes["GroupByDayOfWeekTitle"] != null ? node.Attributes["GroupByDayOfWeekTitle"].Value.Trim() : "";
			this.HideValue = node.Attributes["HideValue"] != null ? node.Attributes["HideValue"].Value.Trim().ToLower() == "true" : false;
		}

		/// <summary>
		/// On success the result is the same as calling Deserialize. The resolver argument plays no
		/// part in the import.
		/// </summary>
		public void KmwImport(System.Xml.XmlNode element, Jalnora.Architecture.Common.Services.IReferenceResolver resolver)
		{
			try
			{
				this.Deserialize(element);
			}
			catch (Exception)
			{
				// Only the six boolean options are reset. Titles keep whatever value they had
				// before or were given before the failure, so the flags and titles can disagree
				// after a failed import.
				this.GroupByYear = false;
				this.GroupBySemester = false;
				this.GroupByQuarter = false;
				this.GroupByMonth = false;
				this.GroupByDayOfWeek = false;
				this.HideValue = false;
			}
		}
		#endregion
	}
}
