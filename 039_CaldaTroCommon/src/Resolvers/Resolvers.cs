/*
 * Resolvers that compute default values and applicability for control and attribute properties
 * from a property bag, mostly by reading the same property from a parent object found through
 * AttParentResolver or ControlParentResolver. The COL_COUNT family works out a column count in
 * characters. GetDescriptionAttribute picks the typed object that describes the control, and
 * GetFieldIfNeeded narrows a structured type to one field. GetDefaultValue then turns that
 * object's length and picture into a count, capped by knowledge-base limits whose property names
 * each subclass supplies. AttWidthDefaultResolver turns the resulting ColCount into a width
 * string, and SuggestApplyResolver reuses GetDescriptionAttribute in its own applicability check.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Parts.Variables;
using Property = Jalnora.Common.Properties.Property;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Helpers;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Entities;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Framework.Properties;
using CaldaTro.Common.Services;
using CaldaTro.Common.Types;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// Applies only when ControlType is 2 and the typed object found by GetDescriptionAttribute has
	/// a string database type; any other control type returns false before that lookup runs.
	/// </summary>
	public class SuggestApplyResolver : IApplyResolver
	{
		static IParentResolver m_parent	= new ControlParentResolver();
		string[] m_dependencies	= { "AttID" };

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			int controlType	= propertyBag.GetPropertyValue<int>("ControlType");

			if (controlType != 2)
				return false;

			ITypedObject typedObj = COL_COUNTDefaultResolver.GetDescriptionAttribute(propertyBag);
			return (typedObj != null && eDBTypeConstants.IsString(typedObj.Type));
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Unlike the other resolvers it takes the property name as a parameter and implements no
	/// resolver interface. It succeeds only when that property holds a TextExpressionType, whose
	/// text is evaluated against the KB object obtained from the bag.
	/// </summary>
	public class BindingDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value, string propName)
		{
			value = null;
			TextExpressionType stringValue = properties.GetPropertyValue(propName) as TextExpressionType;
			if (stringValue != null)
			{
				value = TextExpressionParser.Instance.Eval(stringValue.Data, KBObjectHelper.GetFromObject(properties));
				return true;
			}
			return false;
		}
	}
	public class AttAUTONUMBERDefaultResolver : IDefaultResolver
	{
		private string[] m_dependencies = new string[0];
		/// <summary>
		/// A found parent supplies AUTONUMBER, which counts as resolved only when its string form
		/// is non-empty. With no parent, the default is false and is still reported as resolved.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			AttParentResolver aux = AttParentResolver.Instance;
			object parent = aux.GetParent(properties, "AUTONUMBER");
			if (parent != null)
			{
				value = PropertyAccessor.GetValue(parent, "AUTONUMBER");
				return (value != null && value.ToString().Length > 0);
			}
			value = false;
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	public class AttAutoResizeDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		private string[] m_dependencies = new string[0];

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			AttParentResolver aux = AttParentResolver.Instance;
			// The attribute parent is tried first, and the control parent is asked only when it
			// yields nothing, so an attribute-level value wins over a control-level one.
			object parent = aux.GetParent(properties, "AutoResize");
			if (parent == null)
			{
				ControlParentResolver aux2 = new ControlParentResolver();
				parent = aux2.GetParent(properties, "AutoResize");
			}
			if (parent != null)
			{
				value = PropertyAccessor.GetValue(parent, "AutoResize");
				// A parent that exists but holds null still reports unresolved, with value reset
				// to null.
				if(value != null)
					return true;
			}
			value = null;
			return false;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}

	public class AttAvgDefaultResolver : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			// Mirrors the bag's own Decimals value and reports success even when that value is
			// null.
			value = properties.GetPropertyValue("Decimals");
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
	public class AttCollectionDefaultResolver : IDefaultResolver
	{
		private string[] m_dependencies = new string[0];

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			AttParentResolver aux = AttParentResolver.Instance;
			// Unlike AutoResize there is no control-parent fallback, and a found parent counts as
			// resolved even when its value is null.
			object parent = aux.GetParent(properties, "AttCollection");
			if (parent != null)
			{
				value = PropertyAccessor.GetValue(parent, "AttCollection");
				return true;
			}
			value = null;
			return false;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// Base for the column-count defaults; subclasses only name the two knowledge-base properties
	/// that hold the edit-length caps.
	/// </summary>
	public abstract class COL_COUNTDefaultResolver : IDefaultResolver
	{
		private readonly string[] m_dependencies = new string[] { "ATT_PICTURE" };

		internal static ITypedObject GetDescriptionAttribute(IPropertyBag properties)
		{
			bool suggestNameMemberValidation;
			int controlType = ControlTypeValidResolver.GetValidatingControlType(properties);
			// For control type 2 the ControlItemDescription reference is preferred only when
			// InputType is 1; for types 4 and 7 it is preferred unconditionally. A null reference
			// falls through to the parent lookup.
			if (controlType == 2)
			{
				int inputType = properties.GetPropertyValue<int>("InputType");
				suggestNameMemberValidation = (inputType == 1);
			}
			else
			{
				suggestNameMemberValidation = (controlType == 4 || controlType == 7);
			}
			if (suggestNameMemberValidation)
			{
				AttributeVariableReference det = properties.GetPropertyValue<AttributeVariableReference>("ControlItemDescription");
				if (det != null)
					return det.TypedObject;
			}
			// Tries the bag itself, then the attribute parent, then a control parent, taking the
			// first one that is an ITypedObject.
			ITypedObject parentTypedObj = properties as ITypedObject ?? AttParentResolver.Instance.GetParent(properties, "ColCount") as ITypedObject ??
				new ControlParentResolver().GetParent(properties, "ColCount") as ITypedObject;
			if (parentTypedObj != null)
			{
				return GetFieldIfNeeded(properties, parentTypedObj);
			}
			else
			{
				// With no typed parent, a PropertyManager bag falls back to its owner; any other
				// bag gives null.
				PropertyManager manager = properties as PropertyManager;
				if (manager != null)
					return manager.Owner as ITypedObject;
			}
			return null;
		}
		/// <summary>
		/// Only structured types are narrowed, and only when both a FieldSpecifier and an
		/// associated level exist. Any failed lookup returns the object that was passed in.
		/// </summary>
		public static ITypedObject GetFieldIfNeeded(IPropertyBag properties, ITypedObject typedObj)
		{
			if (StructureHelper.IsStructuredType(typedObj.Type))
			{
				string fieldName = PropertyAccessor.GetValueString(properties, "FieldSpecifier");
				IStructureItem level = StructureHelper.GetAssociatedLevel(typedObj);
				if (fieldName != null && level != null)
				{
					ITypedObject type = GetField(level, fieldName);
					if (type != null)
						return type;
				}
			}
			return typedObj;
		}

		private static ITypedObject GetField(IStructureItem level, string member)
		{
			// The specifier is a dotted path walked one level per segment. With "Line.Price", the
			// item named Line is found among the level's items, then Price among Line's items, and
			// Price's content is returned.
			foreach (string currentLevel in member.Split('.'))
			{
				if (level == null)
					return null;
				foreach (IStructureItem item in level.GetAllItems<IStructureItem>())
				{
					if (currentLevel.Equals(item.Name))
					{
						level = item;
						break;
					}
				}

			}
			return level.Content as ITypedObject;
		}

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			ITypedObject typedObj = GetDescriptionAttribute(properties);
			// When there is no describing object, the column count resolves to 0.
			if (typedObj == null)
			{
				value = 0;
				return true;
			}
			// Program descriptions use a fixed screen length and program names are capped. A
			// non-negative length then grows to the picture's length unless the picture is "@!".
			int l = typedObj.Length;
			if (VariableDefinition.IsPgmDesc(typedObj))
				l = VariableDefinition.PGMDESC_SCREEN_LENGTH;
			else if (VariableDefinition.IsPgmName(typedObj))
				l = Math.Min(l, VariableDefinition.PGMNAME_MAX_SCREEN_LENGTH);
			string picture = PropertyAccessor.GetValueString(typedObj, "ATT_PICTURE");
			if (l >= 0 && !picture.Equals("@!"))
			{
				l = Math.Max(l, picture.Length);
			}
			switch (typedObj.Type)
			{
				// Date-times ignore the length and use the picture length alone, plus 3 when the
				// time format is 12-hour, so an 8-character picture gives 11.
				case eDBType.DATETIME:
					l = picture.Length;
					if (TimeFormat12Hours(properties))
						l += 3;
					break;
				case eDBType.CHARACTER:
				case eDBType.LONGVARCHAR:
				case eDBType.VARCHAR:
					KBProperties kbProps = typedObj.Model.KB.Properties;
					int maxShrinkEditField = kbProps.GetPropertyValue<int>(MaximumEditLength_PropertyName);
					int maxShrinkSingleLineEditField = kbProps.GetPropertyValue<int>(MaximumSingleLineEditLength_PropertyName);
					// A width scale of "2" halves both caps with integer division, so caps of 80
					// and 40 become 40 and 20.
					if (PropertyAccessor.GetValueString(typedObj, "AttWidthScale") == "2")
					{
						maxShrinkEditField /= 2;
						maxShrinkSingleLineEditField /= 2;
					}
					// With a single-line cap of 80 and an edit cap of 40, a length of 100 exceeds
					// the first cap and becomes 40, while 30 stays 30 through Math.Min. A cap of 0
					// or less skips its own test.
					if (maxShrinkSingleLineEditField > 0 && l > maxShrinkSingleLineEditField)
					{
						l = maxShrinkEditField;
					}
					else if (maxShrinkEditField > 0)
					{
						l = Math.Min(l, maxShrinkEditField);
					}
					break;
				// Bitmaps and binaries get fixed counts regardless of length or picture.
				case eDBType.BITMAP:
					l = 5;
					break;
				case eDBType.BINARY:
					l = 20;
					break;
			}
			value = l;

			return true;
		}

		internal static bool TimeFormat12Hours(IPropertyBag properties)
		{
			KBModel designModel, targetModel;
			KBModel currentModel = ResolverHelper.GetModel(properties);
			if(currentModel == null)
				return false;
			// The design model and target model are paired whichever one the bag belongs to.
			if (currentModel.Type == ModelType.Design)
			{
				designModel = currentModel;
				targetModel = currentModel.Environment.TargetModel;
			}
			else
			{
				designModel = currentModel.GetDesignModel();
				targetModel = currentModel;
			}
			
			LanguageReference translateToLng = null;
			// A target model with static translation supplies the language first; when it gives
			// none, the knowledge base's TranslateToLanguageId is used.
			if (targetModel != null && targetModel.Properties.GetPropertyValue<string>("TranslationType") == "Static")
			{
				translateToLng = (targetModel.Properties.GetPropertyValue("idTRANSLATE_TO_LANGUAGE") as LanguageReference);
			}
			if (translateToLng == null)
				translateToLng = designModel.KB.Properties.GetPropertyValue<LanguageReference>("TranslateToLanguageId");
			if (translateToLng != null)
			{
				KBObject lang = KBObject.Get(designModel, translateToLng.ObjKey);
				if (lang != null)
				{
					// The language's LangTimeFormat must be exactly "12" for a 12-hour result.
					string langTimeFormat = lang.Properties.GetPropertyValue<string>("LangTimeFormat");
					return langTimeFormat == "12";
				}
			}
			return true;//to conserve backward compatibility
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		protected abstract string MaximumEditLength_PropertyName { get;}
		protected abstract string MaximumSingleLineEditLength_PropertyName { get; }
	}

	public class WebCOL_COUNTDefaultResolver : COL_COUNTDefaultResolver
	{
		protected override string MaximumEditLength_PropertyName { get { return "WebMaximunEditLength"; } }
		protected override string MaximumSingleLineEditLength_PropertyName { get { return "WebMaximumSingleLineEditLength"; } }
	}

	/// <summary>
	/// Uses the Web caps unchanged.
	/// </summary>
	public class AttCOL_COUNTDefaultResolver : WebCOL_COUNTDefaultResolver
	{ }

	public class WinCOL_COUNTDefaultResolver : COL_COUNTDefaultResolver
	{
		protected override string MaximumEditLength_PropertyName { get { return "WinMaximunEditLength"; } }
		protected override string MaximumSingleLineEditLength_PropertyName { get { return "WinMaximumSingleLineEditLength"; } }
	}

	public class RptCOL_COUNTDefaultResolver : COL_COUNTDefaultResolver
	{
		protected override string MaximumEditLength_PropertyName { get { return "ReportMaximunEditLength"; } }
		/// <summary>
		/// Both caps read the same knowledge-base property.
		/// </summary>
		protected override string MaximumSingleLineEditLength_PropertyName { get { return "ReportMaximunEditLength"; } }
	}

	public class AttMaxLengthDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = properties.GetPropertyValue("Length");
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	public class HtmlUnit
	{
		public const string COL		= "chr";
		public const string ROW		= "row";
		public const string PIXEL   = "px";
	}

	public class AttWidthDefaultResolver : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			bool autoResize = properties.GetPropertyValue<bool>("AutoResize");
			if (!autoResize)
			{
				// With AutoResize off, a width that ResolverHelper.GetAttControlParentValue finds
				// is returned as is.
				if (ResolverHelper.GetAttControlParentValue(properties, "GxWidth", out value))
					return true;
			}

			ITypedObject typedObj = ResolverHelper.GetAttControlTypedObject(properties, "GxWidth");
			// Otherwise binary types get a fixed "250px", and every other type becomes ColCount in
			// character units, so a ColCount of 20 gives "20chr".
			if (typedObj != null && typedObj.Type == eDBType.BINARY)
			{
				value = 250 + HtmlUnit.PIXEL; 
			}
			else
			{

			int chars = properties.GetPropertyValue<int>("ColCount");
			value = chars + HtmlUnit.COL;
			}
			return true;
		}
		public string[] GetDependencies()
		{
			return ResolverHelper.NoDependencies;
		}
	}
}
