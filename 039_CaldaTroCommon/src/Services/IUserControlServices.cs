/*
 * Declares extension points for user controls: custom actions on an owner object's properties,
 * filters and validity checks, and editor renders exposing a Windows Forms Control. It also covers
 * container renders with indexed containers, theme extensions pairing an XmlDocument with a
 * ControlDefinition, and version converters.
 */
using System.Windows.Forms;
using System.Xml;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Services
{
	public interface IUserControlCustomAction
	{
		void DoAction(KBObject owner, PropertiesObject properties);
	}

	public interface IUserControlFilter
	{
		bool Valid(ControlDefinition control);
	}

	public interface IUserControlSDEditorRender
	{
		Control Control { get; }
		void SetProperties(PropertiesObject properties);
	}

	public interface IUserControlSDContainerEditorRender : IUserControlSDEditorRender
	{
		int ContainerCount { get; }
		/// <summary>
		/// ContainerCount is the only count this interface exposes alongside the index taken here.
		/// </summary>
		void SetContainer(int index, Control control);
		void LayoutContainers();
	}

	public interface IUserControlThemeExtension
	{
		XmlDocument ThemeDefinition { get; }
		ControlDefinition ControlDefinition { get; }
	}

	public interface IUserControlValidResolver
	{
		bool IsValidUserControl(IPropertyBag properties);
	}

	public interface IUserControlVersionConverter
	{
		void Convert(UserControlVersionConverterArgs args);
	}
}
