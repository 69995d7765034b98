/*
 * Keeps an attribute in step with its domain after DomainKey is set. Setting a domain resets the
 * attribute's type, size and sign so they come from the new domain. The other values are reset
 * only where the property's descriptor no longer accepts them. Clearing a domain copies the old
 * domain's values onto the attribute, so its definition stays the same without a parent.
 * VarBasedOn is reset on every call made with a PropertyManager.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Common.Resolvers;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.BL.Framework.Services;

namespace CaldaTro.Common.Resolvers.Handlers
{
	public class DomainKeyAfterSetValueHandler : IAfterSetValueHandler
	{
		#region IAfterHandler Members

		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			PropertyManager attManager = properties as PropertyManager;

			if (attManager != null)
			{
				//Reset this always to force to take attribute properties
				attManager.ResetProperty("VarBasedOn");

				KBModel Model = (KBModel)attManager.GetPropertyValue("Model");

				// A null new value with a non-null old value means the domain was removed. Going
				// from null to null does nothing beyond the VarBasedOn reset.
				if (e.Value != null)
				{
					// Bulk reset these properties to avoid conflicting resolvers when they try
					// to get properties from the domain and rely on the current value of another
					// one of the properties in this list.
					attManager.BulkResetProperties("IsEnumerated", 
																						"ATTCUSTOMTYPE", 
																						"Decimals",
																						"Length",
																						"AttMaxLen",
																						"AttAvgLen",
																						"Signed");

					// During an import, IDEnumDefinedValues and EmptyAsNull keep their values
					// while these stay valid. Otherwise they are always reset.
					if (BLServices.KnowledgeManager.GetIsImporting(Model.KB))
					{
						ResetIfNeeded(attManager, "IDEnumDefinedValues");
						ResetIfNeeded(attManager, "EmptyAsNull");
					}
					else
					{
						attManager.BulkResetProperties("IDEnumDefinedValues",
																											"EmptyAsNull");
					}


					// Each of these keeps its value as long as the descriptor still accepts it
					// under the new domain.
					ResetIfNeeded(attManager, "AttCollection");

					ResetIfNeeded(attManager, "AUTONUMBER");
					ResetIfNeeded(attManager, "AUTONUMBER_START");
					ResetIfNeeded(attManager, "AUTONUMBER_STEP");
					ResetIfNeeded(attManager, "AUTONUMBER_FORREPLICATION");

					ResetIfNeeded(attManager, "ControlType");
					ResetIfNeeded(attManager, "ControlValues");
					ResetIfNeeded(attManager, "AttValueRange");
					ResetIfNeeded(attManager, "ControlUnCheckValue");
					ResetIfNeeded(attManager, "ControlCheckValue");
					ResetIfNeeded(attManager, "ControlTitle");
					ResetIfNeeded(attManager, "ATT_INITIAL_VALUE");
				}
				else if (e.OldValue != null)
				{
					EntityKey domain = e.OldValue as EntityKey;

					// Nothing is copied unless the old value is an EntityKey, a model is present
					// and the domain still loads by its Id.
					if (domain != null && Model != null)
					{
						Domain d = Domain.Get(Model, domain.Id);

						if (d != null)
						{
							//Copy every propety in the domain except attribute properties -based on domain diference-
							attManager.ResetProperty("IsEnumerated");
							// Only ControlType is set with notification, so its change handlers
							// run; all the other values are set silently.
							CopyValue(attManager, d, "ControlType", true);

							CopyValue(attManager, d, "ATTCUSTOMTYPE");
							CopyValue(attManager, d, "Decimals");
							CopyValue(attManager, d, "Length");
							CopyValue(attManager, d, "AttMaxLen");
							CopyValue(attManager, d, "AttAvgLen");
							CopyValue(attManager, d, "Signed");

							CopyValue(attManager, d, "AUTONUMBER");
							CopyValue(attManager, d, "AUTONUMBER_START");
							CopyValue(attManager, d, "AUTONUMBER_STEP");
							CopyValue(attManager, d, "AUTONUMBER_FORREPLICATION");

							CopyValue(attManager, d, "ControlValues");
							CopyValue(attManager, d, "AttValueRange");

							CopyValue(attManager, d, "AttCollection");

							CopyValue(attManager, d, "EmptyAsNull");

							CopyValue(attManager, d, "ATT_INITIAL_VALUE");
						}
					}
				}
			}
		}

		/// <summary>
		/// Resets p only when the property descriptor's IsValidValue rejects the value currently
		/// held by the manager.
		/// </summary>
		static void ResetIfNeeded(PropertyManager manager, string p)
		{
			if (!manager.PropertiesObject.GetPropertyDescriptor(p).IsValidValue(manager.GetPropertyValue(p)))
			{
				manager.ResetProperty(p);
			}
		}

		static void CopyValue(PropertyManager manager, object parent, string propName)
		{
			CopyValue(manager, parent, propName, false);
		}

		/// <summary>
		/// Reads propName from the parent through PropertyAccessor and writes it to the manager.
		/// The notify flag chooses SetPropertyValue over SilentSetPropertyValue.
		/// </summary>
		static void CopyValue(PropertyManager manager, object parent, string propName, bool notify)
		{
			if (notify)
			{
				manager.SetPropertyValue(propName, PropertyAccessor.GetValue(parent, propName));
			}
			else
			{
				manager.SilentSetPropertyValue(propName, PropertyAccessor.GetValue(parent, propName));
			}
		}

		/// <summary>
		/// A reset of DomainKey triggers nothing here.
		/// </summary>
		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{

		}

		#endregion
	}
}
