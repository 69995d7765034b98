/*
 * Finds plugin assemblies in a configured folder, creates an instance of each concrete type
 * implementing IPlugin, and fans calls out to them. The single manager is built on the first read
 * of Instance, and its constructor loads the plugins then; ReLoadPlugins has no other caller.
 * Callers hand one database connection to every plugin, then gather the wizard pages the plugins
 * return before and after analysis.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using Jalnora.ReverseEngineering.Config;
using Jalnora.ReverseEngineering.Data;
using Jalnora.ReverseEngineering.Wizard;
using Jalnora.ReverseEngineering.Core;
using Jalnora.ReverseEngineering.Core.DB;
using Jalnora.ReverseEngineering.Core.GX;
namespace Jalnora.ReverseEngineering.Plugins
{
    //Singleton Pattern
    public class PluginsManager
    {
        /// <summary>
        /// Null until Instance is first read.
        /// </summary>
        private static PluginsManager instance;
        private PluginCollection plugins;
        private PluginsManager()
        {
            plugins = new PluginCollection();
            ReLoadPlugins();
        }
        public static PluginsManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PluginsManager();
                }
                return instance;
            }
        }
        public static string PluginsDirectory
        {
            get
            {
                // A blank setting falls back to a plugins folder under the startup path; a
                // relative setting resolves against the current working directory.
                string dir = Config.Config.Get("app", "PluginDirectory").Trim();
                if (dir.Equals(""))
                    dir = Application.StartupPath + "\\plugins";
                else
                    dir = new DirectoryInfo(dir).FullName;
                return dir;
            }
        }
        private void ReLoadPlugins()
        {
            plugins.Clear();

            FileInfo[] plugins_files = null;
            try
            {
                // A missing or unreadable folder yields no plugins instead of an exception.
                plugins_files = new DirectoryInfo(PluginsDirectory).GetFiles("*.dll");
            }
            catch
            {
                plugins_files = new FileInfo[0];
            }

            for (int i = 0; i < plugins_files.Length; i++)
            {
                try
                {
                    // A failure while loading an assembly or creating an instance abandons the
                    // rest of that file only; plugins already added from it stay in the list.
                    Assembly assembly = Assembly.LoadFrom(plugins_files[i].FullName);
                    foreach (Type myType in assembly.GetTypes())
                        foreach (Type myInterfaces in myType.GetInterfaces())
                            if (myInterfaces.Equals(typeof(IPlugin)) && !myType.IsAbstract)
                            {
                                IPlugin temp_plugin = (IPlugin)Activator.CreateInstance(myType);
                                plugins.Add(temp_plugin);
                            }
                }
                catch { }
            }
        }
        public int PluginCount
        {
            get
            {
                return plugins.Count;
            }
        }
        public void SetPluginsConnection(DBConnection connection)
        {
            foreach (IPlugin plugin in plugins)
                plugin.Connection = connection;
        }
        public WizardPageCollection CallPluginsBeforeAnalisis()
        {
            WizardPageCollection wpCol = new WizardPageCollection();
            foreach (IPlugin plugin in plugins)
                wpCol.AddRange(plugin.BeforeAnalisisActions(DVGSystemClass.Instance.DBObjects));
            return wpCol;
        }
        public WizardPageCollection CallPluginsAfterAnalisis()
        {
            WizardPageCollection wpCol = new WizardPageCollection();
            // Same order as before analysis, with the shared analysis result passed to every
            // plugin.
            foreach (IPlugin plugin in plugins)
                wpCol.AddRange(plugin.AfterAnalisisActions(DVGSystemClass.Instance.SyneNor));
            return wpCol;
        }
    }
}
