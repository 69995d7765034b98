using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// Disposes the command set the designer's root designer keeps (its menu commands and its
	/// selection handlers) before the surface goes, so no command of a closed layout is left
	/// registered or called. The command set is the root designer's own field (no public member
	/// gives it); where the designer has none, nothing is done.
	/// </summary>
	public class ClearControlCommandSetWorkaround
	{
		readonly DesignSurface m_Surface;

		public ClearControlCommandSetWorkaround(DesignSurface surface)
		{
			m_Surface = surface;
		}

		public void DoClear()
		{
			if (m_Surface == null)
				return;
			IDesignerHost host = m_Surface.GetService(typeof(IDesignerHost)) as IDesignerHost;
			if (host == null || host.RootComponent == null)
				return;
			IDesigner designer = host.GetDesigner(host.RootComponent);
			if (designer == null)
				return;

			for (Type type = designer.GetType(); type != null; type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!field.FieldType.Name.EndsWith("CommandSet", StringComparison.Ordinal))
						continue;
					IDisposable commandSet = field.GetValue(designer) as IDisposable;
					if (commandSet != null)
					{
						commandSet.Dispose();
						field.SetValue(designer, null);
					}
				}
			}
		}
	}
}
