/*
 * Turns an external object into Prolog facts asserted through Global.Prolog: class-level facts
 * first, then facts for its properties, its methods and events, and each method's parameters.
 * Before asserting, it builds lists of generator-specific name tags from Global.CurrentGenerator
 * and, for SD objects, from the model's SD generators. FilterOut uses these lists to drop
 * properties whose names start or end with a tag. AssertExternalObjectItem is shared by every
 * member kind: it writes the name, camel name, external type, internal type and collection facts,
 * then the remaining browsable properties.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Parts.ExternalObject;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Types;
using Jalnora.Common.Helpers;
using Jalnora.Udm.Framework;

#endregion

namespace Jalnora.Specifier.Helper.ToProlog
{
	public class ExternalObjectsSpec
	{
		/// <summary>
		/// A null externalObject asserts nothing. Otherwise it must be an ExternalObject, because
		/// its structure part is reached by a cast that throws for other types.
		/// </summary>
		internal static void AssertExternalObject(KBModel model, ICollection<EntityKey> defined, KBObject externalObject)
		{
			if (externalObject != null)
			{
				List<string> genProps = new List<string>(new[] { "Ruby", "JAVA", "CSHARP", "IOS", "ANDROID", "BLACKBERRY" });
				List<string> genPropsEx = new List<string>();

				// After the switch, genProps holds the tags of the other generators, whose
				// properties are dropped; the current generator's own tag is removed so its
				// properties stay. An unlisted generator clears the list, so no property is
				// dropped by tag.
				switch (Global.CurrentGenerator)
				{
					case 11:
					case 12:
						genProps.Remove("JAVA");
						break;
					case 15:
					case 18:
						genProps.Remove("CSHARP");
						break;
					case 22:
						genProps.Remove("Ruby");
						break;
					case 27:
						genProps.Remove("IOS");
						break;
					case 28:
						genProps.Remove("ANDROID");
						break;
					default:
						genProps.Clear();
						break;
				}
				//
				// If the Structure is for SD object
				//
				if (Global.CurrentObjectKey != null && Global.CurrentObjectKey.IsSDObject())
				{
					// Each listed SD generator's tag moves from genProps to genPropsEx, but only
					// if it is still present. Its properties are then kept, though at item level
					// they are dropped when empty.
					foreach (int SDGen in Jalnora.Specifier.Helper.Requests.ModelInfo.i_sdgens(model.Id))
					{
						switch (SDGen)
						{
							case 27:
								if (genProps.Remove("IOS"))
									genPropsEx.Add("IOS");
								break;
							case 28:
								if (genProps.Remove("ANDROID"))
									genPropsEx.Add("ANDROID");
								break;
						}
					}
				}

				// A Filter keeps a property when it returns true, so FilterOut is negated. The
				// class-level filter keeps SD-tagged properties even when empty, while the
				// item-level filter drops them if empty.
				PropertiesSpec.Filter filterOutExInGenerator = delegate(PropertyDescriptor property)
				{
					return !FilterOut(property, externalObject, genProps, genPropsEx, false);
				};
				PropertiesSpec.Filter filterOutInGenerator = delegate(PropertyDescriptor property)
				{
					return !FilterOut(property, externalObject, genProps, genPropsEx, true);
				};

				// ClassPredicate formatted with the key leaves a template with {0} for the
				// property name and {1} for the value; for example, key k gives struct_dt_i(k,
				// {0}, {1}).
				string classKey = StructureInfoProvider.GetKeyToProlog(externalObject.Key, null);
				string predicate = string.Format(SDTProlog.ClassPredicate, classKey);
				Global.Prolog.Assert(string.Format(predicate, SDTProlog.NameProperty, PrologFormat.ToProlog(externalObject.QualifiedNameForProlog())));
				PropertiesSpec.AssertProperties(externalObject, new[] { BrowsableAttribute.Yes }, filterOutExInGenerator, predicate, false, true);
				EXOStructurePart structure = ((ExternalObject)externalObject).EXOStructure;
				int ordinal;
				// Properties are numbered from 1 in collection order, and the ordinal becomes the
				// member index in its predicate.
				ordinal = 1;
				foreach (ExternalObjectProperty xobjectProperty in structure.ExternalProperties)
				{
					predicate = string.Format(SDTProlog.MemberPredicate, classKey, ordinal++);
					AssertExternalObjectItem(model, predicate, xobjectProperty, filterOutInGenerator, Normalize.PropertyName(xobjectProperty.Name), defined);
				}

				// Methods and events share one ordinal sequence starting at 1, with events after
				// methods, so two methods and one event number the event 3.
				ordinal = 1;
				List<ExternalObjectMethod> methods = new List<ExternalObjectMethod>();
				methods.AddRange(structure.ExternalMethods);
				foreach (ExternalObjectEvent xobjectEvent in structure.ExternalEvents)
				{
					methods.Add(xobjectEvent);
				}
				foreach (ExternalObjectMethod xobjectMethod in methods)
				{
					// The key is taken before the ordinal is incremented, so the parameters are
					// tied to this method's own ordinal.
					string methodKey = StructureInfoProvider.GetKeyToProlog(externalObject.Key, ordinal);
					predicate = string.Format(SDTProlog.MethodPredicate, classKey, ordinal++);
					AssertExternalObjectItem(model, predicate, xobjectMethod, filterOutInGenerator, Normalize.MethodName(xobjectMethod.Name), defined);

					int parameterOrdinal = 1;
					foreach (ExternalObjectParameter xobjectParameter in xobjectMethod.Parameters)
					{
						predicate = string.Format(SDTProlog.ParameterPredicate, methodKey, parameterOrdinal++);
						AssertExternalObjectItem(model, predicate, xobjectParameter, filterOutInGenerator, Normalize.ParameterName(xobjectParameter.Name), defined);
					}
				}
			}
		}

		/// <summary>
		/// Returns true (drop) when the name starts or ends with any tag in set, compared
		/// case-insensitively. With filterExIfEmpty, a name matching a setEx tag is also dropped
		/// unless its value is a non-empty string; a non-string value counts as empty through the
		/// as cast.
		/// </summary>
		static bool FilterOut(PropertyDescriptor property, object obj, List<string> set, List<string> setEx, bool filterExIfEmpty)
		{
			string name = property.Name;
			foreach (string genProp in set)
			{
				if (name.EndsWith(genProp, StringComparison.OrdinalIgnoreCase) ||
					name.StartsWith(genProp, StringComparison.OrdinalIgnoreCase))
					return true;
			}
			if (filterExIfEmpty)
			{
				foreach (string genProEx in setEx)
				{
					if (name.EndsWith(genProEx, StringComparison.OrdinalIgnoreCase) ||
						name.StartsWith(genProEx, StringComparison.OrdinalIgnoreCase))
					{
						if (string.IsNullOrEmpty(property.GetValue(obj) as string))
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// prologLine is a template with {0} for the property name and {1} for the value. Any extra
		/// arguments supplied by PropertiesSpec are ignored by string.Format.
		/// </summary>
		private static void AssertExternalObjectItem(KBModel model, string prologLine, IExternalObjectItem item, PropertiesSpec.Filter Filter, string name, ICollection<EntityKey> defined)
		{
			// The name fact gets the normalized form, while camelname keeps item.Name unchanged.
			Global.Prolog.Assert(string.Format(prologLine, SDTProlog.NameProperty, PrologFormat.ToProlog(name)));
			Global.Prolog.Assert(string.Format(prologLine, SDTProlog.CamelnameProperty, PrologFormat.ToProlog(item.Name)));
			Global.Prolog.Assert(string.Format(prologLine, SDTProlog.ExternalTypeProperty, PrologFormat.ToProlog(item.ExternalType)));
			StructureSpec.AssertTypeProperty(model, prologLine, defined, item, item.InternalType);

			// The collection fact is asserted only for collections, so its absence means the item
			// is not one.
			if (item.IsCollection)
				Global.Prolog.Assert(string.Format(prologLine, SDTProlog.CollectionProperty, PrologFormat.ToProlog(SDTProlog.TrueValue)));

			// Otras propiedades
			PropertiesSpec.AssertProperties(item, new[] { BrowsableAttribute.Yes }, Filter, prologLine, false, true);
		}
	}
}
