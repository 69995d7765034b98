using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using MNUOPTION = CaldaTro.Common.Properties.MNUOPTION;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// An option of a menu: the object it calls, how it calls it, and its description.
	/// </summary>
	[ObjectPropertyDefinition("MNUOPTION", DefinitionLoader = "CaldaTro.Resolvers.MNUOPTIONDefinitionLoader, CaldaTro.Resolvers")]
	public class MenuOption : PropertiesObject
	{
		readonly CaldaTro.Common.Objects.Menu m_Menu;

		public MenuOption(CaldaTro.Common.Objects.Menu menu)
			: base()
		{
			m_Menu = menu;
		}

		public CaldaTro.Common.Objects.Menu Menu
		{
			get { return m_Menu; }
		}

		/// <summary>
		/// The object the option calls.
		/// </summary>
		public KBObjectReference GenexusObject
		{
			get { return GetPropertyValue(MNUOPTION.ElderenObject) as KBObjectReference; }
			set { SetPropertyValue(MNUOPTION.ElderenObject, value); }
		}

		public string Description
		{
			get { return GetPropertyValue<string>(MNUOPTION.Description); }
			set { SetPropertyValue(MNUOPTION.Description, value); }
		}

		public string OptionCode
		{
			get { return GetPropertyValue<string>(MNUOPTION.OptionCode); }
			set { SetPropertyValue(MNUOPTION.OptionCode, value); }
		}

		/// <summary>
		/// Stored as "idCall" or "idSubmit".
		/// </summary>
		public MNUOPTION.CallType_Enum CallType
		{
			get { return GetPropertyValue<string>(MNUOPTION.CallType) == MNUOPTION.CallType_Values.Submit ? MNUOPTION.CallType_Enum.Submit : MNUOPTION.CallType_Enum.Call; }
			set { SetPropertyValue(MNUOPTION.CallType, value == MNUOPTION.CallType_Enum.Submit ? MNUOPTION.CallType_Values.Submit : MNUOPTION.CallType_Values.Call); }
		}
	}
}
