/*
 * Holds shared resolver code for attribute and control properties. ResolverHelper finds the model
 * and KB object behind a property bag. It also reads a property's value from the parent
 * AttParentResolver finds, falling back to ControlParentResolver. The validators check decimals
 * against date and hour formats. The ROW_COUNT resolvers derive a default row count from the
 * control type, the control values or the description attribute's length. Each subclass chooses
 * whether the limits come from the web, Win or report KB properties.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Udm.Framework;
using Jalnora.Common.Properties;
using Jalnora.Common.Resolvers;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.BL.Framework.Services;

namespace CaldaTro.Common.Resolvers
{
	public static class ResolverHelper
	{
		/// <summary>
		/// GetAttControlParentValue tries the attribute parent first and the control parent second.
		/// </summary>
		private static readonly IParentResolver m_parentResolver = AttParentResolver.Instance;
		private static readonly IParentResolver m_parentResolverCtrl = ControlParentResolver.Instance;

		public static readonly string[] NoDependencies = new string[] { };
		internal static readonly string CONTEXTUAL_THEME = "ContextualTheme";

		/// <summary>
		/// Sets a property silently for the span of a using block and resets it silently on
		/// Dispose. With a null object or a null value nothing is set, and Dispose does nothing.
		/// </summary>
		internal sealed class ContextualPropertyDefinition : IDisposable
		{
			public ContextualPropertyDefinition(PropertiesObject obj, string propertyName, object propertyValue)
			{
				if (obj != null && propertyValue != null)
				{
					Object = obj;
					ContextualPropertyName = propertyName;
					Object.SilentSetPropertyValue(propertyName, propertyValue);
				}
			}

			private PropertiesObject Object { get; set; }
			private string ContextualPropertyName { get; set; }

			public void Dispose()
			{
				if (Object != null)
				{
					Object.SilentResetProperty(ContextualPropertyName);
					// Clearing Object makes a second Dispose do nothing.
					Object = null;
				}
			}
		}

		/// <summary>
		/// Sources are tried in order: the bag itself, Model, EldeRenObject, KBObject, the
		/// manager's owner as model, Entity or IModelable, then ITypedObject. Returns null when
		/// none match.
		/// </summary>
		public static KBModel GetModel(IPropertyBag obj)
		{
			if (obj != null)
			{
				if (obj is KBModel)
					return obj as KBModel;

				KBModel model = obj.GetPropertyValue<KBModel>("Model");

				if (model != null)
					return model;

				KBObject kbObject = obj.GetPropertyValue<KBObject>("EldeRenObject");
				if (kbObject != null)
					return kbObject.Model;

				kbObject = obj.GetPropertyValue<KBObject>("KBObject");
				if (kbObject != null)
					return kbObject.Model;

				if (obj is PropertyManager)
				{
					PropertyManager manager = obj as PropertyManager;
					if (manager.Owner is KBModel)
						return manager.Owner as KBModel;

					// An Entity owner whose model is not a KBModel falls through to the
					// ITypedObject check. IModelable is tried only for owners that are not an
					// Entity.
					Entity entity = manager.Owner as Entity;

					if (entity != null)
					{
						model = entity.Model as KBModel;
						if (model != null)
							return model;
					}
					else
					{
						IModelable modelable = manager.Owner as IModelable;
						if (modelable != null)
							return modelable.Model;
					}
				}

				ITypedObject to = obj as ITypedObject;
				if (to != null)
					return to.Model;
			}

			return null;
		}

		/// <summary>
		/// Uses the same search order as GetModel but returns the KBObject itself: the bag,
		/// EldeRenObject, KBObject, then a PropertyManager's owner. Returns null when none match.
		/// </summary>
		public static KBObject GetObject(IPropertyBag obj)
		{
			if (obj != null)
			{
				if (obj is KBObject)
					return obj as KBObject;

				KBObject kbObject = obj.GetPropertyValue<KBObject>("EldeRenObject");

				if (kbObject != null)
					return kbObject;

				object koBase = obj.GetPropertyValue("KBObject");
				// Only a value that is a KBObject is returned; anything else under KBObject is
				// skipped.
				if (koBase is KBObject)
					return koBase as KBObject;

				if (obj is PropertyManager)
				{
					PropertyManager manager = obj as PropertyManager;
					if (manager.Owner is KBObject)
						return manager.Owner as KBObject;
				}
			}

			return null;
		}

		/// <summary>
		/// Returns true whenever some parent is found, even if that parent's value for propName is
		/// null.
		/// </summary>
		public static bool GetAttControlParentValue(IPropertyBag properties, string propName, out object value)
		{
			object obj = m_parentResolver.GetParent(properties, propName);
			if (obj == null)
				obj = m_parentResolverCtrl.GetParent(properties, propName);

			if (obj != null)
			{
				value = PropertyAccessor.GetValue(obj, propName);
				return true;
			}

			value = null;
			return false;
		}

		/// <summary>
		/// A manager's owner that is an ITypedObject takes precedence; only without one is the
		/// control parent resolver asked.
		/// </summary>
		public static ITypedObject GetAttControlTypedObject(IPropertyBag properties, string propName)
		{
			ITypedObject obj = null;
			PropertyManager manager = properties as PropertyManager;
			if (manager != null)
				obj = manager.Owner as ITypedObject;
			if (obj == null)
				obj = m_parentResolverCtrl.GetParent(properties, propName) as ITypedObject;
			return obj;
		}
	}

	/// <summary>
	/// Rejects decimals that are not int. A date must have 0 decimals. A datetime's decimals must
	/// match idHOURFORMAT: 8 for hour-minute-second, 5 for hour-minute and 2 for hour only. Any int
	/// passes for other types or without a custom type.
	/// </summary>
	public class AttDecimalsValidResolver : IValidResolver
	{
		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (value is int)
			{
				CustomTypes.AttCustomType att = propertyBag.GetPropertyValue<CaldaTro.Common.CustomTypes.AttCustomType>("ATTCUSTOMTYPE");

				if (att != null)
				{
					eDBType type = (eDBType)att.DataType;

					if (type == eDBType.DATE)
					{
						if ((int)value != 0)
						{
							return false;
						}
					}
					else if (type == eDBType.DATETIME)
					{
						string format = propertyBag.GetPropertyValue<string>("idHOURFORMAT");

						// A format outside the three listed ones, or no format at all, accepts any
						// value.
						if (format == "idHOURFORMAT_HOURMINSEC" && (int)value != 8 ||
							format == "idHOURFORMAT_HOURMIN" && (int)value != 5 ||
							format == "idHOURFORMAT_ONLYHOUR" && (int)value != 2 ) 
						{
							return false;
						}
					}
				}
				return true;
			}
			return false;
		}

		public string[] GetDependencies()
		{
			return new string[] { "IS_SUBTYPE" };
		}

		#endregion
	}

	/// <summary>
	/// Every value is rejected, whatever the bag holds.
	/// </summary>
	public class AttHasDomainValidResolver : IValidResolver
	{
		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// Computes a default row count. Subclasses only name the three KB properties that hold the
	/// maximum edit length, the single-line edit length and the line cap.
	/// </summary>
	public abstract class ROW_COUNTDefaultResolver : IDefaultResolver
	{
		protected abstract string MaximumEditLength_PropertyName
		{
			get;
		}
		protected abstract string MaximumSingleLineEditLength_PropertyName
		{
			get;
		}
		protected abstract string MaximumMultiLineEditLines_PropertyName
		{
			get;
		}

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			// The control type decides first. Type 6 uses the number of ControlValues entries,
			// type 7 gives 3, and any type other than 2 gives 1. Type 2, no control type, or type
			// 6 without ControlValues go on to the description attribute.
			object controlType = properties.GetPropertyValue("ControlType");
			if (controlType != null)
			{
				if (controlType.Equals(6))
				{
					CustomTypes.CT_GXTXVAL_type controlValues = properties.GetPropertyValue<CustomTypes.CT_GXTXVAL_type>("ControlValues");
					if (controlValues != null)
					{
						// For example, 5 values give 5 rows, 8 give 8 and 9 give 6.
						if (controlValues.Data.Count > 8)
							value = 6;
						else
							value = controlValues.Data.Count;
						return true;
					}
				}
				else if (controlType.Equals(7))
				{
					value = 3;
					return true;
				}
				else if (!controlType.Equals(2))
				{
					value = 1;
					return true;
				}
			}

			// The attribute whose size drives the count comes from COL_COUNTDefaultResolver;
			// without one the result is 1.
			ITypedObject att = COL_COUNTDefaultResolver.GetDescriptionAttribute(properties);

			if (att != null)
			{
				// The size is the attribute length, replaced by the fixed PGMDESC screen length or
				// capped at PGMNAME_MAX_SCREEN_LENGTH for those two cases.
				int sizeLength = att.Length;
				if (Parts.Variables.VariableDefinition.IsPgmDesc(att))
					sizeLength = Parts.Variables.VariableDefinition.PGMDESC_SCREEN_LENGTH;
				//Check to limit PGMNAME screen length.
				else if (Parts.Variables.VariableDefinition.IsPgmName(att))
					sizeLength = Math.Min(sizeLength, Parts.Variables.VariableDefinition.PGMNAME_MAX_SCREEN_LENGTH);


				string picture = PropertyAccessor.GetValueString(att, "ATT_PICTURE");

				// A negative size is left unchanged. Otherwise a longer picture widens it: a
				// length of 10 with a 15-character picture gives 15.
				if (sizeLength >= 0)
				{
					sizeLength = Math.Max(sizeLength, picture.Length);
				}

				switch (att.Type)
				{
					case eDBType.CHARACTER:
					case eDBType.LONGVARCHAR:
					case eDBType.VARCHAR:
						{
							KBProperties kp = ResolverHelper.GetModel(properties).KB.Properties;

							int maxText = kp.GetPropertyValue<int>(MaximumEditLength_PropertyName);
							int maxTextLine = kp.GetPropertyValue<int>(MaximumSingleLineEditLength_PropertyName);

							string widthScale = PropertyAccessor.GetValueString(att, "AttWidthScale");
							// A width scale of 2 halves both limits by integer division, so 75
							// becomes 37.
							if (widthScale == "2")
							{
								maxText /= 2;
								maxTextLine /= 2;
							}

							// The row count is the size divided by maxText, rounded up, then
							// capped at the line limit. With size 250 and maxText 100, 250 % 100
							// is 50, giving 2 + 1 = 3 rows.
							if ((maxTextLine > 0) && (sizeLength > maxTextLine))
							{
								//Get the maximum lines
								int maxLines = kp.GetPropertyValue<int>(MaximumMultiLineEditLines_PropertyName);
								int lines = sizeLength % maxText == 0 ? sizeLength / maxText : sizeLength / maxText + 1;
								value = Math.Min(lines, maxLines);
								return true;
							}
                        // Text that fits on one line, and every other type, falls through to 1.
                        break;
						}
				}
			}

			value = 1;
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion


		/// <summary>
		/// Empty, so GetDependencies names no dependencies.
		/// </summary>
		private string[] m_dependencies = new string[] { };
	}

	public class WebROW_COUNTDefaultResolver : ROW_COUNTDefaultResolver
	{
		protected override string MaximumEditLength_PropertyName
		{
			get { return "WebMaximunEditLength"; }
		}
		protected override string MaximumSingleLineEditLength_PropertyName
		{
			get { return "WebMaximumSingleLineEditLength"; }
		}
		protected override string MaximumMultiLineEditLines_PropertyName
		{
			get { return "WebMaximumMultiLineEditLines"; }
		}
	}

	/// <summary>
	/// Uses the web limits unchanged.
	/// </summary>
	public class AttROW_COUNTDefaultResolver : WebROW_COUNTDefaultResolver
	{
	}

	public class WinROW_COUNTDefaultResolver : ROW_COUNTDefaultResolver
	{
		protected override string MaximumEditLength_PropertyName
		{
			get { return "WinMaximunEditLength"; }
		}
		protected override string MaximumSingleLineEditLength_PropertyName
		{
			get { return "WinMaximumSingleLineEditLength"; }
		}
		protected override string MaximumMultiLineEditLines_PropertyName
		{
			get { return "WinMaximumMultiLineEditLines"; }
		}
	}

	/// <summary>
	/// Report resolvers read ReportMaximunEditLength for both the total limit and the single-line
	/// limit.
	/// </summary>
	public class RptROW_COUNTDefaultResolver : ROW_COUNTDefaultResolver
	{
		protected override string MaximumEditLength_PropertyName
		{
			get { return "ReportMaximunEditLength"; }
		}
		protected override string MaximumSingleLineEditLength_PropertyName
		{
			get { return "ReportMaximunEditLength"; }
		}
		protected override string MaximumMultiLineEditLines_PropertyName
		{
			get { return "ReportMaximumMultiLineEditLines"; }
		}
	}
}
