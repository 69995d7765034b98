/*
 * Turns the structured types used by KB objects and variables into Prolog facts. A structure's
 * facts are replayed only when its key is not yet in the caller's defined list. The entry points
 * walk variables, output SDTs, and external-object, data-selector and data-provider references,
 * and all of them lead into AssertType. AssertType records the facts for a type into a TypeMemory
 * by making it Global.Prolog for a while, caches that recording in two static caches, and then
 * replays it into the current sink. Nested types met during recording become children that replay
 * with their parent. A static events handler empties both caches around database creation, impact
 * analysis and specification runs.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Helpers;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;
using CaldaTro.Common.Types;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Descriptors;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Events;
using CaldaTro.Common.Helpers;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using Jalnora.Udm.Framework.References;
using Jalnora.Architecture.BL.Framework;

namespace Jalnora.Specifier.Helper.ToProlog
{
	public class StructureSpec
	{
		#region Cache & functions

		/// <summary>
		/// Recordings keyed by the string from GetTypeMemoryKey, so one lookup covers each
		/// combination of data type and content, plus generator for external objects.
		/// </summary>
		private static readonly IDictionary<string, TypeMemory> s_TypeCache1 = new Dictionary<string, TypeMemory>();
		/// <summary>
		/// Recordings keyed by the structure's KB object key, so two different type keys that
		/// resolve to the same structure can share one recording through UseThis.
		/// </summary>
		private static readonly IDictionary<EntityKey, TypeMemory> s_TypeCache2 = new Dictionary<EntityKey, TypeMemory>();
		/// <summary>
		/// Created when the class is initialized so that the handler's constructor subscribes it to
		/// the KB events that clear both caches.
		/// </summary>
		private static KBEventsHandler m_EventsHandler = new KBEventsHandler();

		public static void AssertReferencedStructures(KBObject obj, List<EntityKey> defined)
		{
			// Starts a fresh visited set, so each object is walked once per top-level call.
			AssertReferencedStructures(obj, defined, new HashSet<KBObject>());
		}

		public static void AssertReferencedStructures(KBObject obj, List<EntityKey> defined, HashSet<KBObject> visited)
		{
			// The visited set stops endless recursion when data selectors reference one another in
			// a cycle.
			if (obj == null || visited.Contains(obj))
				return;

			visited.Add(obj);

			foreach (EntityReference reference in obj.GetReferences())
			{
				if (reference.To.Type == ObjClass.ExternalObject)
				{
					AssertStructure(obj.Model, reference.To, defined);
				}
				else if(reference.To.Type == ObjClass.DataSelector && reference.To != reference.From)
				{
					//Recurse with the data selector
					AssertReferencedStructures(KBObject.Get(obj.Model, reference.To), defined, visited);
				}
				else if (reference.To.Type == ObjClass.DataProvider)
				{
					// For a data provider only its OutputSDT property matters; a provider without
					// one adds nothing.
					DataProvider dataProvider = DataProvider.Get(obj.Model, reference.To.Id);
					DataProviderOutputReference outputReference = dataProvider.GetPropertyValue<DataProviderOutputReference>("OutputSDT");
					if (outputReference != null)
						AssertStructure(obj.Model, outputReference.EntityKey, defined);
				}
			}
		}

		/// <summary>
		/// Asserts the types reachable from a variables part: each variable's type, the owning
		/// object's OutputSDT, and the OutputSDT of each referenced data provider. Unlike
		/// AssertReferencedStructures, it does not follow data selectors or external-object
		/// references.
		/// </summary>
		public static void AssertStructures(VariablesPart part, List<EntityKey> defined)
		{
			if (part.Variables != null)
			{
				foreach (Variable variable in part.Variables)
				{
					AttCustomType attCustomType = variable.GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE");
					// Goes through AssertType so a structured type is recorded, cached and
					// replayed; a primitive type returns at once with nothing asserted.
					AssertType(variable.Model, defined, ElderenType.Create(variable, attCustomType));
				}
			}

			KBObjectReference outputSdt = part.KBObject.GetPropertyValue<KBObjectReference>("OutputSDT");

			if (outputSdt != null && outputSdt.EntityKey != null)
			{
				// The output SDT goes straight to SDTsSpec and bypasses the type caches.
				SDTsSpec.AssertStructure(null, defined, KBObject.Get(part.Model, outputSdt.EntityKey));
			}

			foreach (EntityReference reference in part.KBObject.GetReferences())
			{
				if (reference.To.Type == ObjClass.DataProvider)
				{
					DataProvider dataProvider = DataProvider.Get(part.Model, reference.To.Id);
					DataProviderOutputReference outputReference = dataProvider.GetPropertyValue<DataProviderOutputReference>("OutputSDT");
					if (outputReference != null)
					{
						AssertStructure(part.Model, outputReference.EntityKey, defined);
					}
				}
			}
		}

		/// <summary>
		/// Null keys are ignored. External objects go through AssertType as a UDT so they use the
		/// generator-specific key; any other key is loaded and passed to SDTsSpec.
		/// </summary>
		public static void AssertStructure(KBModel model, EntityKey structureKey, List<EntityKey> defined)
		{
			if (structureKey != null)
			{
				if (structureKey.Type == ObjClass.ExternalObject)
				{
					AssertType(model, defined, ElderenType.CreateFromObject(null, structureKey, eDBType.UDT));
				}
				else
				{
					KBObject obj = KBObject.Get(model, structureKey);
					SDTsSpec.AssertStructure(null, defined, obj);
				}
			}
		}

		/// <summary>
		/// Builds the key from the data type name plus the content's string form. A UDT also gets
		/// "gen_" and the current generator appended, and is flagged so AssertType does not reuse a
		/// recording from s_TypeCache2 for it.
		/// </summary>
		private static string GetTypeMemoryKey(ElderenType type, out bool useTypeCache2)
		{
			useTypeCache2 = true;

			string typeKey = type.DataType.ToString();
			if (type.Content != null)
				typeKey += type.Content.ToString();

			if (type.DataType == eDBType.UDT)
			{
				//External object type depends on the generator; it is not registered in Cache2
				typeKey += "gen_" + Global.CurrentGenerator;
				useTypeCache2 = false;
			}

			return typeKey;
		}

		/// <returns>Will return either an int that represents a primitive type
		///	or an object that represents the structured type key</returns>
		public static object AssertType(KBModel model, ICollection<EntityKey> defined, ElderenType type)
		{
			// Primitive types bypass the caches and return their enum value as an int.
			if (StructureHelper.IsStructuredType(type.DataType, type.Content))
			{
				TypeMemory memory;
				bool useTypeCache2;
				string memkey = GetTypeMemoryKey(type, out useTypeCache2);

				// On a miss the recording is created and cached before anything is asserted. A
				// recursive reference to the same type during recording therefore hits this entry
				// and attaches as a child of the recording in progress, possibly itself, and the
				// defined check later stops the replay from looping.
				if (!s_TypeCache1.TryGetValue(memkey, out memory))
				{
					KBObject structure;
					string key = StructureInfoProvider.GetKeyToProlog(model, type, out structure);
					s_TypeCache1[memkey] = memory = new TypeMemory(key, structure);

					if (structure != null)
					{
						TypeMemory memory2;
						// Another type key already recorded this structure, so replay is linked to
						// that recording instead of running the spec code again.
						if (useTypeCache2 && s_TypeCache2.TryGetValue(structure.Key, out memory2))
						{
							memory.UseThis(memory2);
						}
						else
						{
							IPrologFunctions oldMemory = Global.Prolog;
							// Redirects all Prolog output into the new recording, also registered
							// by structure key, while the type-specific spec runs; everything
							// asserted through Global.Prolog in that call is captured rather than
							// emitted.
							Global.Prolog = s_TypeCache2[structure.Key] = memory;
							try
							{
								if (type.DataType == eDBType.STRUCTURE ||
									type.DataType == eDBType.STRUCTURE_COLLECTION ||
									type.DataType == eDBType.COLLECTION)
								{
									SDTsSpec.AssertSDT(model, defined, type);
								}
								else if (type.DataType == eDBType.UDT)
								{
									ExternalObjectsSpec.AssertExternalObject(model, defined, structure);
								}
								else if (type.DataType == eDBType.LOCATION)
								{
									SDTsSpec.AssertWebService(model, defined, type);
								}
							}
							finally
							{
								// Restored even when the spec code throws, so later output does
								// not keep going into the recording.
								Global.Prolog = oldMemory;
							}
						}
					}
				}

				// Replays into whatever Global.Prolog is now; when that is another recording, this
				// only attaches as its child. It also runs on cache hits, so a hit still emits the
				// definition for a defined list that lacks it.
				memory.Play(defined);
				return memory.TypeKey;
			}
			else
			{
				return (int)type.DataType;
			}
		}

		/// <summary>
		/// Asserts the property in the prolog process.
		/// If 'typedObj' is null or not a typed object, the type will be assigned as [].
		/// </summary>
		public static void AssertTypeProperty(KBModel model, string prologLine, ICollection<EntityKey> defined, ITypedObject typedObj, ElderenType type)
		{
			// Without type information only a "type" fact with [] is asserted. Length, decimals
			// and sign are skipped, and no structure definitions are asserted.
			if (typedObj == null || type == null)
			{
				Global.Prolog.Assert(string.Format(prologLine, "type", "[]"));
				return;
			}

			// AssertType runs first, so any structure definition is asserted before the property
			// facts that refer to its key.
			AssertTypeProperty(prologLine,
				StructureSpec.AssertType(model, defined, type),
				type.DataType,
				typedObj.Length,
				typedObj.Decimals,
				typedObj.Signed);
		}

		/// <summary>
		/// prologLine is a format string whose {0} takes the property name and {1} its value. For
		/// example, typeKey 5, length 10 and decimals 2 give the type value [5,10,2].
		/// </summary>
		public static void AssertTypeProperty(string prologLine, object typeKey, eDBType type, int length, int decimals, bool signed)
		{
			string typeString = string.Format("[{0},{1},{2}]", typeKey, length, decimals);

			Global.Prolog.Assert(string.Format(prologLine, "length", length));
			Global.Prolog.Assert(string.Format(prologLine, "decimals", decimals));

			// The sign fact is asserted only for LONGINTEGER, as 1 or 0.
			if (type == eDBType.LONGINTEGER)
			{
				Global.Prolog.Assert(string.Format(prologLine, "sign", (signed) ? 1 : 0));
			}

			Global.Prolog.Assert(string.Format(prologLine, "type", typeString));
		}

		public static void ClearTypeCache()
		{
			s_TypeCache1.Clear();
			s_TypeCache2.Clear();
		}

		/// <summary>
		/// Prolog sink that records Assert, SetError and SetWarning calls in order instead of
		/// running them, so a type's facts can be produced once and replayed. Query calls throw, so
		/// code run while a recording is the active sink must not query Prolog.
		/// </summary>
		private class TypeMemory : IPrologFunctions
		{
			private enum EntryType
			{
				Assert,
				Error,
				Warning
			}

			private readonly string m_TypeKey;
			private readonly EntityKey m_KBObjectKey;
			/// <summary>
			/// Recorded calls in arrival order; they are replayed in the same order.
			/// </summary>
			private readonly ICollection<KeyValuePair<EntryType, string>> m_Memory;
			/// <summary>
			/// Recordings of types met while this one was the active sink; they are replayed after
			/// this one's own entries.
			/// </summary>
			private readonly ICollection<TypeMemory> m_Children;
			/// <summary>
			/// Set by UseThis when another recording already covers the same structure; replay is
			/// then delegated to it.
			/// </summary>
			private TypeMemory m_Parent;

			public TypeMemory(string typeKey, KBObject kbObj)
			{
				m_TypeKey = typeKey;

				// Without a KB object the key stays null, and Play then never emits this
				// recording.
				if (kbObj != null)
					m_KBObjectKey = kbObj.Key;

				m_Memory = new List<KeyValuePair<EntryType, string>>();
				m_Children = new List<TypeMemory>();
			}

			public string TypeKey { get { return m_TypeKey; } }

			public void Assert(string s) { m_Memory.Add(new KeyValuePair<EntryType, string>(EntryType.Assert, s)); }
			public void SetError(string s) { m_Memory.Add(new KeyValuePair<EntryType, string>(EntryType.Error, s)); }
			public void SetWarning(string s) { m_Memory.Add(new KeyValuePair<EntryType, string>(EntryType.Warning, s)); }
			public string Call(string fact)
			{
				throw new Exception("Cannot handle Call function");
			}
			public string CallBacktrack()
			{
				throw new Exception("Cannot handle Call function");
			}
			public void CallCut()
			{
				throw new Exception("Cannot handle Cut function");
			}
			/// <summary>
			/// Sends the entries to the current Global.Prolog; Play(defined) calls this only when
			/// that sink is not a recording.
			/// </summary>
			private void Play()
			{
				foreach (KeyValuePair<EntryType, string> entry in m_Memory)
				{
					switch (entry.Key)
					{
						case EntryType.Assert: Global.Prolog.Assert(entry.Value); break;
						case EntryType.Error: Global.Prolog.SetError(entry.Value); break;
						case EntryType.Warning: Global.Prolog.SetWarning(entry.Value); break;
					}
				}
			}
			/// <summary>
			/// The structure key is added to defined before replay, so children that lead back to
			/// the same structure stop at the defined check. For example, A holds child B, whose
			/// child is A again: A is added and replayed, B is added and replayed, and then A is
			/// found in defined and skipped.
			/// </summary>
			public void Play(ICollection<EntityKey> defined)
			{
				//Check if we're playing inside another type
				if (Global.Prolog is TypeMemory)
				{
					((TypeMemory)Global.Prolog).m_Children.Add(this);
				}
				else if (m_KBObjectKey != null && !defined.Contains(m_KBObjectKey))
				{
					if (m_Parent != null)
					{
						//Repeated types have been asserted by previous type (parent when it is asserted)
						m_Parent.Play(defined);
					}
					else
					{
						defined.Add(m_KBObjectKey);
						Play();

						foreach (TypeMemory child in m_Children)
						{
							child.Play(defined);
						}
					}
				}
			}
			public void UseThis(TypeMemory memory)
			{
				m_Parent = memory;
			}
		}

		/// <summary>
		/// Registers with the event service and clears both type caches before and after database
		/// creation, impact analysis, specification and daemon specification, so recordings from
		/// one run are not reused by the next.
		/// </summary>
		private class KBEventsHandler
		{
			public KBEventsHandler()
			{
				EventsService.Events.Participate(this);
			}

			[Microsoft.Practices.CompositeUI.EventBroker.EventSubscription("event://Genexus/BeforeCreateDatabase")]
			public void GXEvents_BeforeCreateDatabase(object sender, KBModelCancelEventArgs e)
			{
				StructureSpec.ClearTypeCache();
			}

			[Microsoft.Practices.CompositeUI.EventBroker.EventSubscription("event://Genexus/AfterCreateDatabase")]
			public void GXEvents_AfterCreateDatabase(object sender, ImpactAnalysisEventArgs e)
			{
				StructureSpec.ClearTypeCache();
			}

			[Microsoft.Practices.CompositeUI.EventBroker.EventSubscription("event://Genexus/BeforeImpactAnalysis")]
			public void GXEvents_BeforeImpactAnalysis(object sender, KBModelCancelEventArgs e)
			{
				StructureSpec.ClearTypeCache();
			}

			[Microsoft.Practices.CompositeUI.EventBroker.EventSubscription("event://Genexus/AfterImpactAnalysis")]
			public void GXEvents_AfterImpactAnalysis(object sender, ImpactAnalysisEventArgs e)
			{
				StructureSpec.ClearTypeCache();
			}

			[Microsoft.Practices.CompositeUI.EventBroker.EventSubscription("event://Genexus/BeforeSpecify")]
			public void GXEvents_BeforeSpecify(object sender, KBModelCancelEventArgs e)
			{
				StructureSpec.ClearTypeCache();
			}

			[Microsoft.Practices.CompositeUI.EventBroker.EventSubscription("event://Genexus/AfterSpecify")]
			public void GXEvents_AfterSpecify(object sender, SpecificationEventArgs e)
			{
				StructureSpec.ClearTypeCache();
			}

			[Microsoft.Practices.CompositeUI.EventBroker.EventSubscription("event://Genexus/BeforeSpecifyDaemon")]
			public void GXEvents_BeforeSpecifyDaemon(object sender, KBModelCancelEventArgs e)
			{
				StructureSpec.ClearTypeCache();
			}

			[Microsoft.Practices.CompositeUI.EventBroker.EventSubscription("event://Genexus/AfterSpecifyDaemon")]
			public void GXEvents_AfterSpecifyDaemon(object sender, SpecificationEventArgs e)
			{
				StructureSpec.ClearTypeCache();
			}
		}

		#endregion
	}
}
