/*
 * Stores one revision of a knowledge base version as an entity: the operation, client, user,
 * commit date and the object history entries it touched, saved as a small XML document whose
 * entries are joined by pipes. Most property getters call EnsureDeserialization, so stored data is
 * loaded on first read; FromXml can also backfill a missing commit date and save the entity again.
 * Static finders load revisions from a KBModel, including a keyword search that turns a query
 * string into filters and several alternative queries. During a save, the knowledge base's
 * timestamp provider is swapped for one that returns the commit date, and it is put back
 * afterwards. Commit-like saves then add each touched entity version to the composition.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Common;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Common.Tracing;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.Helpers;
using Convert = Jalnora.Common.Helpers.Convert;

namespace Jalnora.Architecture.Common.Objects
{
	[Guid("00000000-0000-0000-0000-000000000011")]
	[KBEntityDescriptor("KBVersion")]
	public class KBVersionRevision : Entity, IKBVersionRevision
	{
		/// <summary>
		/// Name of a bool property read in OnAfterSaveEntity; when true, the touched entity
		/// versions are saved into the composition even without a commit or a new version.
		/// </summary>
		public const string FORCE_SAVE_COMPOSITION_PROPERTY = "ForceSaveComposition";

		/// <summary>
		/// Names of the named groups in SearchPatternRegEx, read by GetBySearchPattern and
		/// ApproximateDate.
		/// </summary>
		private const string USER_GROUP = "user";
		private const string COMMENT_GROUP = "comment";
		private const string OBJECT_NAME_GROUP = "object";
		private const string OBJECT_TYPE_GROUP = "type";
		private const string DATE_GROUP = "date";
		private const string YEAR_GROUP = "year";
		private const string MONTH_GROUP = "month";
		private const string DAY_GROUP = "day";
		private const string HOUR_GROUP = "hour";
		private const string MINUTE_GROUP = "minute";
		private const string SECOND_GROUP = "second";
		private const string OPERATION_GROUP = "operation";
		private const string GARBAGE_GROUP = "other";
		private const string REVISION_ID_GROUP = "id";

		/// <summary>
		/// Each match is one token followed by whitespace or the end: after:/before: with a year
		/// and an optional month, day and time, user:, object:, comment: (a quoted text or one
		/// word), type:, #digits, operation:, or else a run of plain words and spaces. Because of
		/// \G, matching stops at the first position that fits no alternative, so the rest of the
		/// text is ignored. For example, in "fix-bug user:ann" nothing matches at all.
		/// </summary>
		private static readonly Regex SearchPatternRegEx = new Regex(@"\G((?<date>after|before)\:(?<year>(\d{2}){1,2})((?<sep>[-/])(?<month>(0?[1-9])|(1[0-2]))(\k<sep>(?<day>(0?[1-9])|([12][0-9])|(3[01])))(T(?<hour>(0?[0-9])|(1[0-9])|(2[0-3]))((?<sep2>[:])(?<minute>(0?[0-9])|([1-5][0-9])))(\k<sep2>(?<second>(0?[0-9])|([1-5][0-9])))?)?)?|user\:(?<user>\w+)|object\:(?<object>\w+)|comment\:(?(\""|\')(?<quote>\""|\')(?<comment>.+?)\k<quote>|(?<comment>\w+))|type\:(?<type>\w+)|#(?<id>[0-9]+)|operation\:(?<operation>\w+)|(?<other>(\w+|(\s+))+))(\s+|$)", RegexOptions.Compiled | RegexOptions.CultureInvariant | RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture);

		/// <summary>
		/// Backing fields for properties that are filled by FromXml on first access; m_Actions
		/// starts empty in the constructor and is rebuilt on every deserialization.
		/// </summary>
		private List<KBObjectHistory> m_Actions;
		private string m_Comment;
		private DateTime m_CommitDate;
		private Guid m_Operation;
		private Guid m_ClientId;
		private KBUser m_RevisionUser;

		public Guid Operation
		{
			get
			{
				EnsureDeserialization();
				return this.m_Operation;
			}
			// Also writes the Guid text into Description, so the operation is stored on the entity
			// itself as well as in the XML.
			set
			{
				this.m_Operation = value;
				this.Description = value.ToString();
			}
		}

		/// <summary>
		/// Looks up the descriptor for Operation again on every read; nothing is cached.
		/// </summary>
		public string OperationName
		{
			get
			{
				return PackageManager.Manager.GetOperationDescriptor(this.Operation).Name;
			}
		}

		public string OperationDescription
		{
			get
			{
				return PackageManager.Manager.GetOperationDescriptor(this.Operation).Description;
			}
		}

		public List<KBObjectHistory> Actions
		{
			get
			{
				EnsureDeserialization();
				return this.m_Actions;
			}
			set
			{
				this.m_Actions = value;
			}
		}

		/// <summary>
		/// Returns an empty string when the model has no object for that key and version.
		/// </summary>
		public string GetObjectName(EntityHistory h)
		{
			KBObject o = Model.Objects.GetVersion(h.Key, h.Version);
			if (o != null)
				return o.Name;
			return string.Empty;
		}

		public int RevisionId
		{
			get { return base.Id; }
		}

		public IDictionary<string, string> ContextualInfo { get; set; }

		/// <summary>
		/// Lazily turns each stored history entry into an ActionHelper. Knowledge base, version and
		/// model entries get fixed descriptions, and other entries get their data from the object
		/// version. A lookup that throws is logged, and the action is still yielded with only Key,
		/// Operation and UserName set.
		/// </summary>
		IEnumerable<IRevisionAction> IKBVersionRevision.Actions
		{
			get
			{
				foreach (KBObjectHistory entry in this.Actions)
				{
					ActionHelper action = new ActionHelper() { Key = entry.Key, Operation = entry.Operation, UserName = entry.Username };
					try
					{
						if (EntityType.BuiltInType.KnowledgeBase == entry.Key.Type)
						{
							action.Description = "Knowledge Base";
							action.Name = "Properties";
							action.Guid = this.KB.Guid;
						}
						else if (EntityType.BuiltInType.KnowledgeBaseVersion == entry.Key.Type)
						{
							KBVersion kbVersion = KBVersion.Get(this.KB, entry.Key.Id);
							action.Description = "Version Properties";
							action.Name = kbVersion.Name;
							action.Guid = kbVersion.Guid;
						}
						else if (EntityType.BuiltInType.Model == entry.Key.Type)
						{
							// When the model version can't be loaded, the action falls back to the
							// entry's stored object name, so it is still reported.
							KBModel model = this.Model.KB.GetModel(this.Model, entry.Key, entry.Version);
							if (model == null)
							{
								action.Description = string.Format("Environment:'{0}'", entry.ObjectName);
								action.Name = "MODEL";
							}
							else
							{
								action.Name = model.Name;
								action.Description = "Environment Properties";
								action.Guid = model.Guid;
							}
						}
						else
						{
							KBObject kbObject = this.Model.Objects.GetVersion(entry.Key, entry.Version);
							// Object entries whose version no longer loads are left out of the
							// results entirely, unlike missing models.
							if (kbObject == null)
								continue;

							action.Name = kbObject.Name;
							action.Description = kbObject.Description;
							action.Guid = kbObject.Guid;
							action.Timestamp = kbObject.LastUpdate;
						}
					}
					catch (Exception e)
					{
						TraceManager.Error(string.Format("Could not get action from KBObjectHistory '{0}'", entry), e);
					}

					yield return action;
				}
			}
		}

		public KBModel Model
		{
			get
			{
				return base.Model as KBModel;
			}
		}

		public KnowledgeBase KB { get { return Model.KB; } }

		public Guid ClientId
		{
			get
			{
				EnsureDeserialization();
				return m_ClientId;
			}
			set
			{
				m_ClientId = value;
			}
		}

		public KBUser RevisionUser
		{
			get
			{
				EnsureDeserialization();
				return m_RevisionUser;
			}
			// Keeps UserId in step with the user; assigning null clears the assigned user instead
			// of leaving the old id.
			set
			{
				m_RevisionUser = value;
				if (value != null)
				{
					if (value.Id != UserId)
					{
						UserId = value.Id;
					}
				}
				else
				{
					ResetAssignedUser();
				}
			}
		}

		public DateTime CommitDate
		{
			get
			{
				EnsureDeserialization();
				return m_CommitDate;
			}
			set
			{
				m_CommitDate = value;
			}
		}

		/// <summary>
		/// Starts with an empty action list, so ToXml can run on a revision that has never been
		/// deserialized.
		/// </summary>
		public KBVersionRevision(KBModel model)
			: base(model, typeof(KBVersionRevision).GUID)
		{
			m_Actions = new List<KBObjectHistory>();
		}

		/// <summary>
		/// The query is deferred; each stored entity is loaded into a new KBVersionRevision only
		/// when enumerated.
		/// </summary>
		public static IEnumerable<KBVersionRevision> GetAllRevisions(KBModel model)
		{
			return from entity in model.GetEntitiesByType(typeof(KBVersionRevision).GUID)
				   let revision = new { entity = entity, rev = new KBVersionRevision(model) }
				   select Entity.LoadFrom<KBVersionRevision>(revision.rev, revision.entity);
		}

		public static IEnumerable<KBVersionRevision> GetAll(KBModel model)
		{
			return from entity in model.GetEntitiesByType(typeof(KBVersionRevision).GUID)
				   select Entity.LoadFrom<KBVersionRevision>(new KBVersionRevision(model), entity);
		}

		/// <summary>
		/// Walks keys newest first from the current UTC time, keeps only revision keys, and stops
		/// after count loaded revisions.
		/// </summary>
		public static IEnumerable<KBVersionRevision> GetLatestRevisions(KBModel model, int count)
		{
			return (from key in model.GetKeysDescendingStartingAt(DateTime.UtcNow)
					where key.Type == typeof(KBVersionRevision).GUID
					let dataTuple = new { key = key, entity = model.Objects.GetEntity(key.Type, key.Id) }
					select Entity.LoadFrom<KBVersionRevision>(new KBVersionRevision(model), dataTuple.entity)).Take<KBVersionRevision>(count);
		}

		/// <summary>
		/// A revision matches when its operation equals the requested one. If the requested
		/// operation's descriptor is named "Commit", revisions with an empty operation Guid also
		/// match. The filter runs before Take, so up to count matching revisions are returned.
		/// </summary>
		public static IEnumerable<KBVersionRevision> GetLatestRevisionsByType(KBModel model, int count, Guid operation)
		{
			IEnumerable<KBVersionRevision> revisions =
				(from key in model.GetKeysDescendingStartingAt(DateTime.UtcNow)
				 where key.Type == typeof(KBVersionRevision).GUID
				 let dataTuple = new { key = key, entity = model.Objects.GetEntity(key.Type, key.Id) }
				 select Entity.LoadFrom<KBVersionRevision>(new KBVersionRevision(model), dataTuple.entity))
				 .Where(revision => ((revision.Operation.Equals(operation)) || ((PackageManager.Manager.GetOperationDescriptor(operation).Name.Equals("Commit")) && (revision.Operation.Equals(Guid.Empty)))))
				 .Take<KBVersionRevision>(count);
			return revisions;
		}

		/// <summary>
		/// Parses searchPattern into filters and builds one or more RevisionsQuery objects, which
		/// are passed to the model together with the date bounds. Example: "#12 42" gives revision
		/// id 12 and the free word "42". That produces four queries: comment "42", user "42",
		/// object "42" and revision id 42, each of which also keeps id 12.
		/// </summary>
		public static IEnumerable<KBVersionRevision> GetBySearchPattern(KBModel model, string searchPattern, int pageSize, int pageNumber)
		{
			// A null pattern becomes empty, and trimming stops trailing spaces from being read as
			// a separate free-text token.
			searchPattern = (searchPattern ?? "").Trim();
			MatchCollection matchCollection = SearchPatternRegEx.Matches(searchPattern);
			List<string> users = new List<string>();
			List<string> comments = new List<string>();
			List<string> objects = new List<string>();
			List<string> objectTypes = new List<string>();
			List<Guid> operations = new List<Guid>();
			List<int> revisionsIds = new List<int>();
			DateTime? after = null;
			DateTime? before = null;
			List<string> otherQueryParameters = new List<string>();
			// Each match is classified by the first group that succeeded, in the order of this
			// chain.
			foreach (Match m in matchCollection)
			{
				if (m.Groups[USER_GROUP].Success)
				{
					users.Add(m.Groups[USER_GROUP].Value);
				}
				else if (m.Groups[OBJECT_NAME_GROUP].Success)
				{
					objects.Add(m.Groups[OBJECT_NAME_GROUP].Value);
				}
				else if (m.Groups[OBJECT_TYPE_GROUP].Success)
				{
					objectTypes.Add(m.Groups[OBJECT_TYPE_GROUP].Value);
				}
				else if (m.Groups[COMMENT_GROUP].Success)
				{
					comments.Add(m.Groups[COMMENT_GROUP].Value);
				}
				else if (m.Groups[OPERATION_GROUP].Success && (PackageManager.Manager.GetOperationDescriptor(m.Groups[OPERATION_GROUP].Value) != null))
				{
					operations.Add(PackageManager.Manager.GetOperationDescriptor(m.Groups[OPERATION_GROUP].Value).Id);
				}
				else if (m.Groups[DATE_GROUP].Success)
				{
					DateTime date = ApproximateDate(m);
					if (m.Groups[DATE_GROUP].Value == "before")
					{
						// Of several before: tokens, the latest bound is kept; of several after:
						// tokens, the earliest is kept. The resulting range is therefore the
						// widest one given.
						if (before.HasValue && date <= before.Value)
							continue;
						before = date;
					}
					else
					{
						if (after.HasValue && date >= after.Value)
							continue;
						after = date;
					}
				}
				else if (m.Groups[REVISION_ID_GROUP].Success)
				{
					// The group holds only digits, but a number beyond the int range makes
					// int.Parse throw an OverflowException.
					revisionsIds.Add(int.Parse(m.Groups[REVISION_ID_GROUP].Value));
				}
				else if (m.Groups[GARBAGE_GROUP].Success)
				{
					otherQueryParameters.Add(m.Groups[GARBAGE_GROUP].Value);
				}
			}

			// Type names are compared to descriptor names with List.Contains, which is
			// case-sensitive even though the pattern ignores case.
			List<Guid> objectTypesGuids =
				PackageManager.Manager.GetKBObjectDescriptors()
				.Where(descriptor => { return objectTypes.Contains(descriptor.Name); })
				.Select(descriptor => { return descriptor.Id; })
				.ToList();

			List<RevisionsQuery> queries = new List<RevisionsQuery>();
			// Free words are tried in several ways. In one query, all of them, joined with spaces,
			// are added as an extra comment. For each word there is a query that treats it as a
			// user and another that treats it as an object. A word that parses as an int gets a
			// further query that treats it as a revision id. Copies are made so each query differs
			// from the shared filters in only one list.
			if (otherQueryParameters.Count > 0)
			{
				string text = string.Empty;
				otherQueryParameters.ForEach(garbage => text += garbage + ' ');
				List<string> commentsWithText = comments.ToList();
				commentsWithText.Add(text.TrimEnd());
				RevisionsQuery query = new RevisionsQuery()
				{
					objectTypesGuids = objectTypesGuids,
					comments = commentsWithText,
					objects = objects,
					revisionsIds = revisionsIds,
					users = users,
					operations = operations
				};
				queries.Add(query);
				foreach (string parameter in otherQueryParameters)
				{
					List<string> usersWithName = users.ToList();
					usersWithName.Add(parameter);
					query = new RevisionsQuery()
					{
						objectTypesGuids = objectTypesGuids,
						comments = comments,
						objects = objects,
						users = usersWithName,
						operations = operations,
						revisionsIds = revisionsIds
					};
					queries.Add(query);

					List<string> objectsWithName = objects.ToList();
					objectsWithName.Add(parameter);
					query = new RevisionsQuery()
					{
						objectTypesGuids = objectTypesGuids,
						comments = comments,
						objects = objectsWithName,
						users = users,
						operations = operations,
						revisionsIds = revisionsIds
					};
					queries.Add(query);

					int id;
					if (int.TryParse(parameter, out id))
					{
						List<int> revIdsWithId = revisionsIds.ToList();
						revIdsWithId.Add(id);
						query = new RevisionsQuery()
						{
							objectTypesGuids = objectTypesGuids,
							comments = comments,
							objects = objects,
							users = users,
							operations = operations,
							revisionsIds = revIdsWithId
						};
						queries.Add(query);
					}
				}
			}
			else
			{
				RevisionsQuery query = new RevisionsQuery()
				{
					objectTypesGuids = objectTypesGuids,
					comments = comments,
					objects = objects,
					users = users,
					operations = operations,
					revisionsIds = revisionsIds
				};
				queries.Add(query);
			}			
			// pageNumber is passed on reduced by one, so page 1 becomes 0.
			return model.GetRevisionsBy(after, before, pageSize, pageNumber - 1, queries);
		}

		/// <summary>
		/// Returns a list of revisions including the provided key, according to the provided
		/// parameters.
		/// </summary>
		/// <param name="model">The model.</param>
		/// <param name="key">The key.</param>
		/// <param name="pageSize">The number of results by page to retrieve.</param>
		/// <param name="pageNumber">The page number.</param>
		/// <param name="operations">A filter for the operations of the revisions.</param>
		public static IEnumerable<KBVersionRevision> GetObjectRevisions(KBModel model, EntityKey key, int pageSize, int pageNumber, IEnumerable<Guid> operations)
		{
			return model.GetRevisionsBy(key, pageSize, pageNumber - 1, operations);
		}

		/// <summary>
		/// Returns a list of revisions thats been commits between the specified dates, according to the provided
		/// parameters.
		/// </summary>
		/// <param name="model">The model.</param>
		/// <param name="after">The lowest bound from the date </param>
		/// <param name="before">The upper bound from the date </param>
		/// <param name="pageSize">The number of results by page to retrieve.</param>
		/// <param name="pageNumber">The page number.</param>
		/// <param name="operations">A filter for the operations of the revisions.</param>
		public static IEnumerable<KBVersionRevision> GetRevisionsByDate(KBModel model, DateTime? after, DateTime? before, int pageSize, int pageNumber, IEnumerable<Guid> operations)
		{
			// A single query with empty lists, so only the date bounds and operations restrict the
			// result.
			List<RevisionsQuery> queries = new List<RevisionsQuery>();
			RevisionsQuery query = new RevisionsQuery()
			{
				objectTypesGuids = new List<Guid>(),
				comments = new List<string>(),
				objects = new List<string>(),
				users = new List<string>(),
				revisionsIds = new List<int>(),
				operations = operations
			};
			queries.Add(query);
			return model.GetRevisionsBy(after, before, pageSize, pageNumber - 1, queries);
		}

		private enum DateTimeRoundingMode
		{
			TowardsMaxValue,
			TowardsMinValue
		}

		/// <summary>
		/// Builds a bound from a date token. before: rounds every missing part up, and after:
		/// rounds it down. Example: "before:2021" gives 2021-12-31 23:59:59, and "after:2021-3"
		/// gives 2021-03-01 00:00:00. A day past the end of the month is clamped to the last day
		/// for after:, and moved to the first day of the next month for before:. For example,
		/// "before:2021-02-30" gives 2021-03-01 23:59:59.
		/// </summary>
		private static DateTime ApproximateDate(Match dateMatch)
		{
			int year = int.Parse(dateMatch.Groups[YEAR_GROUP].Value);
			// Two-digit years are expanded by the current UI culture's calendar.
			if (year < 100)
				year = CultureInfo.CurrentUICulture.Calendar.ToFourDigitYear(year);
			int day, month;

			DateTimeRoundingMode roundingMode = 0 == string.Compare(dateMatch.Groups[DATE_GROUP].Value, "before", StringComparison.Ordinal) ? 
				DateTimeRoundingMode.TowardsMaxValue : DateTimeRoundingMode.TowardsMinValue;
			if (dateMatch.Groups[MONTH_GROUP].Success)
			{
				month = int.Parse(dateMatch.Groups[MONTH_GROUP].Value);
				if (dateMatch.Groups[DAY_GROUP].Success)
					day = int.Parse(dateMatch.Groups[DAY_GROUP].Value);
				else
					day = 0;
			}
			else
			{
				month = roundingMode == DateTimeRoundingMode.TowardsMinValue ? 1 : 12;
				day = 0;
			}

			// A day of 0 marks a missing day here, because the regex never captures 0 as a day.
			if (day == 0)
			{
				day = roundingMode == DateTimeRoundingMode.TowardsMinValue ? 1 : DateTime.DaysInMonth(year, month);
			}
			else if (day > DateTime.DaysInMonth(year, month))
			{
				if (roundingMode == DateTimeRoundingMode.TowardsMinValue)
				{
					day = DateTime.DaysInMonth(year, month);
				}
				else
				{
					day = 1;
					if (month == 12)
					{
						month = 1;
						++year;
					}
					else
					{
						++month;
					}
				}			
			}

			// Missing time parts default to the start or end of the day, matching the rounding
			// direction; parts that were given always override them.
			int hour, minute, second;
			if (roundingMode == DateTimeRoundingMode.TowardsMinValue)
			{
				hour = 0;
				minute = 0;
				second = 0;
			}
			else
			{
				hour = 23;
				minute = 59;
				second = 59;
			}

			if (dateMatch.Groups[HOUR_GROUP].Success)
			{
				hour = int.Parse(dateMatch.Groups[HOUR_GROUP].Value);
				if (dateMatch.Groups[MINUTE_GROUP].Success)
				{
					minute = int.Parse(dateMatch.Groups[MINUTE_GROUP].Value);
					if (dateMatch.Groups[SECOND_GROUP].Success)
						second = int.Parse(dateMatch.Groups[SECOND_GROUP].Value);
				}
			}

			return new DateTime(year, month, day, hour, minute, second);
		}

		/// <summary>
		/// Writes the XML into a string first and then encodes it as UTF-8 bytes; the XmlTextWriter
		/// is disposed before the string is read, so all output has been written by then.
		/// </summary>
		protected override byte[] SerializeData()
		{
			using (StringWriter sw = new StringWriter())
			{
				using (XmlTextWriter textWriter = new XmlTextWriter(sw))
				{
					XmlWriterHelper writer = new XmlWriterHelper(textWriter);
					ToXml(writer);
				}
				return Encoding.UTF8.GetBytes(sw.ToString());
			}
		}

		private void ToXml(XmlWriterHelper writer)
		{
			writer.BeginNode("Revision");

			writer.WriteAttribute("ClientId", m_ClientId.ToString());
			writer.WriteAttribute("UserId", m_RevisionUser != null ? m_RevisionUser.Id.ToString() : string.Empty);
			// A commit date left at MinValue is not written, which lets FromXml detect it as
			// missing and backfill it.
			if (m_CommitDate != DateTime.MinValue)
				writer.WriteAttribute("CommitDate", m_CommitDate.ToBinary().ToString());
			writer.WriteAttribute("Operation", Operation.ToString());

			StringBuilder sb = new StringBuilder();
			string separator = "";
			// Entries are joined with "|", and FromXml splits on the same character, so an entry's
			// string form must not contain one.
			foreach (KBObjectHistory entry in m_Actions)
			{
				sb.Append(separator).Append(entry.SerializeToString());
				separator = "|";
			}
			writer.WriteElement("Objects", sb.ToString());

			writer.EndNode();
		}

		protected override void DeserializeData(byte[] data)
		{
			// When no document is produced, all fields keep their current values.
			XmlDocument xmlDoc = Convert.ToXmlDocument(data, this);
			if (xmlDoc != null)
			{
				XmlNode infoNode = xmlDoc.SelectSingleNode("/Revision");
				FromXml(infoNode);
			}
		}

		private void FromXml(XmlNode infoNode)
		{
			XmlDocumentHelper helper = new XmlDocumentHelper(infoNode);
			string s;
			helper.ReadAttribute("ClientId", out s);
			ClientId = new Guid(s);
			int user;
			helper.ReadAttribute("UserId", out user);
			// Goes through the RevisionUser setter, so UserId is updated together with the loaded
			// user.
			RevisionUser = Model.KB.LoadKBUser(user);
			helper.ReadAttribute("CommitDate", out s);
			if (!string.IsNullOrEmpty(s))
				m_CommitDate = DateTime.FromBinary(Int64.Parse(s));
			helper.ReadAttribute("Operation", out s);
			if (!string.IsNullOrEmpty(s))
				m_Operation = new Guid(s);
			string sLines = "";
			helper.ReadElementString("Objects", ref sLines);
			m_Actions.Clear();
			if (!string.IsNullOrEmpty(sLines))
			{
				string[] entries = sLines.Split('|');
				foreach (string entry in entries)
				{
					EntityHistory h = new EntityHistory();
					h.DeserializeFromString(entry);
					h.KB = base.KB;
					// Object entries with an Id or Version of 0 are left out of the action list.
					if (PackageManager.Manager.IsKBObject(h.Type) && (h.Id == 0 || h.Version == 0))
						continue;
					KBObjectHistory notification = new KBObjectHistory(h.Key, h.LastChange, h.Version, h.Operation, h.GetName(), h.Username);
					m_Actions.Add(notification);
				}
			}

			// A missing commit date is rebuilt as the latest of the revision's own Timestamp and
			// the timestamps of the object versions it touched. The entity is then saved again
			// without a new version, so the date is stored from then on.
			if (m_CommitDate == DateTime.MinValue)
			{
				var objectActionsWithRevision = from action in m_Actions
																			where PackageManager.Manager.IsKBObject(action.Type)
																			select new { action = action, revision = Model.Objects.GetVersion(action.Key, action.Version) };
				// Adding the revision's own Timestamp keeps Max from running on an empty sequence
				// when no object version could be loaded.
				DateTime highestDate = (from a in objectActionsWithRevision
																where (a.revision != null)
																select a.revision.Timestamp)
															.Concat(Enumerable.Repeat<DateTime>(Timestamp, 1))
															.Max();
				if (highestDate != DateTime.MinValue)
				{
					TraceManager.Debug(string.Format("Changing KBVersionRevision.CommitDate to: {0}", highestDate.ToString(DateTimeFormatInfo.InvariantInfo)));
					m_CommitDate = highestDate;
					EntityManager.Save(this, new SavePreferences() { CreateNewVersion = false, ForceSave = true });
				}
			}
		}

		/// <summary>
		/// Plain data holder that implements IKBVersionRevision with settable properties and no
		/// link to stored entities.
		/// </summary>
		public class Helper : IKBVersionRevision
		{
			#region IKBVersionRevision Members
			public Guid Guid { get; set; }
			public Guid Operation { get; set; }
			public string Comment { get; set; }
			public string UserName { get; set; }
			public int RevisionId { get; set; }
			public DateTime CommitDate { get; set; }
			public List<IRevisionAction> Actions { get; set; }

			IEnumerable<IRevisionAction> IKBVersionRevision.Actions
			{
				get { return this.Actions; }
			}

			public IDictionary<string, string> ContextualInfo { get; set; }
			#endregion IKBVersionRevision Members
		}

		/// <summary>
		/// Falls back to the entity's base comment, or an empty string, the first time it is read
		/// and caches that value; an explicit set replaces it.
		/// </summary>
		public string Comment
		{
			get
			{
				return m_Comment ?? (m_Comment = (base.Comment ?? ""));
			}
			set
			{
				m_Comment = value;
			}
		}

		/// <summary>
		/// Plain data holder for one revision action, as built by the IKBVersionRevision.Actions
		/// iterator.
		/// </summary>
		public class ActionHelper : IRevisionAction
		{
			#region IRevisionAction Members

			public Guid Guid { get; set; }
			public EntityKey Key { get; set; }
			public string Name { get; set; }
			public string Type { get; set; }
			public string Description { get; set; }
			public Mode Operation { get; set; }
			public string UserName { get; set; }
			public DateTime Timestamp { get; set; }

			#endregion IRevisionAction Members
		}
		
		/// <summary>
		/// Holds the provider that was replaced during a save, so it can be put back afterwards;
		/// because the reference is weak, it may be gone by then.
		/// </summary>
		private Jalnora.Common.WeakReference<IUdmTimestampProvider> CurrentProvider { get; set; }

		/// <summary>
		/// Before saving, fills in the save comment from Comment when none was given and installs a
		/// provider that stamps the save with this revision's commit date.
		/// </summary>
		protected override void OnBeforeSaveEntity(EntityEventArgs args)
		{
			base.OnBeforeSaveEntity(args);

			if (string.IsNullOrEmpty(args.Flags.SaveComments))
				args.Flags.SaveComments = Comment;

			// The self-assignments run the getters, which deserialize, and then the setters, which
			// sync UserId and write the operation Guid into Description before the entity is
			// stored.
			RevisionUser = RevisionUser;
			Operation = Operation;

			CurrentProvider = new Jalnora.Common.WeakReference<IUdmTimestampProvider>(base.KB.TimestampProvider);
			base.KB.TimestampProvider = new CommitDateProvider(this);
		}
		
		/// <summary>
		/// Restores the timestamp provider first. Then, for a commit, for a save that creates a new
		/// version, or when the force property is set, it adds every touched entity version to the
		/// composition.
		/// </summary>
		protected override void OnAfterSaveEntity(EntityEventArgs args)
		{
			RestoreTimestampProvider();
			base.OnAfterSaveEntity(args);

			if ((Mode == Mode.Commit) ||
				(Model.ShouldCreateNewVersion(args.Entity) && args.Flags.CreateNewVersion) || 
					base.GetPropertyValue<bool>(FORCE_SAVE_COMPOSITION_PROPERTY))
			{
				foreach (KBObjectHistory action in this.Actions)
				{
					try
					{
						Entity comp = Model.Objects.GetVersion(action.Key, action.Version);
						// When the model has no such version, the entity's history is scanned
						// newest first for the matching VersionId.
						if (comp == null)
						{
							foreach (Entity historyEntity in Model.KB.GetEntitiesByTypeIdOrderByVersionDesc(action.Key.Type, action.Key.Id))
							{
								if (historyEntity.VersionId == action.Version)
								{
									comp = historyEntity;
									break;
								}
							}
						}
						if (comp != null)
							SaveInComposition(comp);
					}
					catch (Exception e)
					{
				   	   // An exception whose runtime type has exactly this full name is skipped,
				   	   // and the loop goes on with the next action; any other exception is
				   	   // rethrown and ends the loop.
				   	   if (e.GetType().FullName == "gxioSQL.EntityVersionCompositionDataAdapter+EntityVersionCompositionDuplicateKeyException")
						   continue;
					   throw;
					}
				}
			}
		}
		
		/// <summary>
		/// Also restores the provider when the save fails, so the knowledge base does not keep
		/// stamping later saves with this commit date.
		/// </summary>
		protected override void OnAfterSaveEntityFailed(EntityEventArgs args)
		{
			RestoreTimestampProvider();
		}
		
		/// <summary>
		/// If the weakly held provider has already been collected, the knowledge base's provider
		/// becomes null.
		/// </summary>
		private void RestoreTimestampProvider()
		{
			IUdmTimestampProvider currentProvider = CurrentProvider.Target;
			CurrentProvider = null;
			base.KB.TimestampProvider = currentProvider;
		}

		string IKBVersionRevision.UserName
		{
			get { return this.UserName; }
		}

		/// <summary>
		/// Returns the commit date captured when it was constructed, so a later change to the
		/// revision does not affect the save in progress.
		/// </summary>
		class CommitDateProvider : IUdmTimestampProvider
		{
			private DateTime Timestamp { get; set; }

			public CommitDateProvider(IKBVersionRevision revision)
			{
				Timestamp = revision.CommitDate;
			}

			#region IUdmTimestampProvider Members

			public DateTime? CurrentTimestamp
			{
				get { return Timestamp; }
			}

			#endregion
		}
	}
}
