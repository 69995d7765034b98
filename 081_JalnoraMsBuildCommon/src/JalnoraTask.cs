/*
 * Base MSBuild task whose instances share process-wide state through static fields: the registry
 * of knowledge bases, the output subscription and the XML output. The static constructor runs
 * once, before first use. It points exception handling and caching at MsBuild.exe.config next to
 * the assembly, reads the product setting, registers product info, hooks assembly resolution and
 * starts the business layer. Tasks call OutputSubscribe before their work and OutputUnsubscribe
 * after it. The first subscription builds the shared output target, and later tasks push and pop
 * their own. KB handles and KB objects are mapped both ways, so one task's KBHandle output can
 * select the KB in a later task.
 */
using System;
using System.IO;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Common.Properties;
using Jalnora.MsBuild.Common.Resources;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;
using System.Collections.Generic;
using Jalnora.Common.Helpers.SharedMemory;
using Jalnora.Common.Caching;

namespace Jalnora.MsBuild.Common
{
    public abstract class JalnoraTask : Task
    {
        private const string REDIRECT_IPC_KEY = "RedirectIPC";
        private const string INPROCBAG = "TaskInprocBag";

        protected static object m_lockObject = new object();

        /// <summary>
        /// Fallback for the KB getter when this instance has no KB of its own.
        /// </summary>
        private static KnowledgeBase m_LastOpenedKB;
        private static Dictionary<string, KnowledgeBase> m_openedKBs = new Dictionary<string, KnowledgeBase>();

        private KnowledgeBase m_KB;
        private string m_KBHandle;
        private string m_OutputType;
        private static string m_DefaultOutputType; //Used by IDE for save of KB only

        private static IOutputTarget m_OutputTarget;
        private static IMultipleOutputTarget m_multiXmlOutput;
        /// <summary>
        /// Process-wide: true once the shared output listeners are registered.
        /// m_TaskOutputSuscriptionDone below tracks the same thing for this task instance only.
        /// </summary>
        private static bool m_OutputSuscriptionDone = false;
        private static MultiToOneOutputTarget m_MultiToOneOutputTarget;
        private bool m_TaskOutputSuscriptionDone;
        private bool m_WriteElapsedTime;
        private static string m_OutputXmlFile = "";

        //PRODUCT
        private static string m_Product = "Elderen";
        /// <summary>
        /// m_Product stays "Elderen" unless the config's appSettings give a "Product" value;
        /// "Vallevan" changes how the business layer is started.
        /// </summary>
        public static bool IsVallevan
        {
            get { return m_Product == "Vallevan"; }
        }

        /// <summary>
        /// Kept in a named in-process bag rather than a field, so every reader of that bag sees it.
        /// A missing key reads as false.
        /// </summary>
        public bool RedirectIPC
        {
            get { return (InProcessBag.GetBag(INPROCBAG).ContainsKey(REDIRECT_IPC_KEY) && (bool)(InProcessBag.GetBag(INPROCBAG)[REDIRECT_IPC_KEY])); }
            set { InProcessBag.GetBag(INPROCBAG)[REDIRECT_IPC_KEY] = value; }
        }

        //Map KBHandle -> KB
        private static readonly Jalnora.Common.Helpers.Mapping.TwoWayMapping<string, KnowledgeBase> Kbs 
            = new Jalnora.Common.Helpers.Mapping.TwoWayMapping<string, KnowledgeBase>();

        /// <summary>
        /// A non-empty handle takes precedence: the KB mapped to it is loaded into m_KB. If m_KB is
        /// still null, the process-wide last opened KB is returned.
        /// </summary>
        public KnowledgeBase KB
        {
            get 
            {
                if (!string.IsNullOrEmpty(m_KBHandle))
                {
                    Kbs.GetKey2FromKey1(m_KBHandle, out m_KB);
                }

                if (m_KB == null)
                    return m_LastOpenedKB;
                return m_KB;
            }
            // Registers the KB under its Location unless that KB is already mapped. Setting a KB
            // this way does not change m_KBHandle.
            set
            { 
                m_KB = value;
                if (Kbs.ContainsKey2(value))
                    return;
                Kbs.Add(m_KB.Location, m_KB);
            }
        }

        /// <summary>
        /// Id 0 means the design model's environment target model, or the design model itself when
        /// there is no target model.
        /// </summary>
        protected KBModel GetModel(int modelId)
        {
            if (modelId == 0)
                return KB.DesignModel.Environment.TargetModel ?? KB.DesignModel;

            return KB.GetModel(Jalnora.Udm.Framework.EntityKey.CreateKey<KBModel>(modelId));
        }

        /// <summary>
        /// Returns null for an empty name instead of asking the KB.
        /// </summary>
        protected KBModel GetModel(string environmentName)
        {
            if (string.IsNullOrEmpty(environmentName))
                return null;

            return KB.GetModel(environmentName);
        }

        /// <summary>
        /// Marked as an MSBuild output so a later task can receive it as its own KBHandle
        /// parameter. The getter refreshes the stored handle from the current KB's Location. The
        /// setter maps an unknown handle to whatever KB resolves through the getter, which may be
        /// the last opened KB.
        /// </summary>
        [Output]
        public string KBHandle
        {
            get 
            {
                if (KB != null)
                {
                    m_KBHandle = KB.Location;
                }
                return m_KBHandle; 
            }
            set 
            {
                m_KBHandle = value;
                if (Kbs.ContainsKey1(value))
                    return;
                if (KB != null)
                    Kbs.Add(value, KB);
            }
        }

        /// <summary>
        /// The setter also writes the static default, so later task instances that don't set Output
        /// inherit the last value given.
        /// </summary>
        public string Output
        {
            get { return m_OutputType ?? m_DefaultOutputType; }
            set { m_DefaultOutputType = m_OutputType = value; }
        }

        public bool EventsSuspended
        {
            get { return Architecture.Common.Events.EventsService.Events.EventsSuspended; }
            set { Architecture.Common.Events.EventsService.Events.EventsSuspended = value; }
        }

        public string StateGuid
        {
            get {return  Udm.Framework.Multiuser.KBStateManager.StateGuid.ToString(); }
            // new Guid(string) throws for text that is not a GUID.
            set { Udm.Framework.Multiuser.KBStateManager.StateGuid = new Guid(value); }
        }

        /// <summary>
        /// "IDE" selects the prefixed-message service. Anything else uses OutputServiceFactory when
        /// one is set, else NormalOutputService.
        /// </summary>
        private IOutputTarget CreateOutputTarget(TaskLoggingHelper log)
        {
            if (Output == "IDE")
            { 
                return new IdeOutputService(log);
            }
            else
            { 
                if (OutputServiceFactory != null)
                    return OutputServiceFactory.Create();
                else
#pragma warning disable 612
                    return new NormalOutputService(log);
#pragma warning restore 612
            }
        }
        #region OutputXml
        public string XmlOutputFile
        {
            get { return m_OutputXmlFile; }
            // The path is resolved against the folder of the project file that runs the task. The
            // old XML listener is removed only while a subscription is active, and the new one is
            // added now only in that case; otherwise OutputSubscribe adds it later. SplitXml is
            // read here, so it has an effect only if it is already in the bag when this setter
            // runs.
            set 
            {
                if (m_OutputSuscriptionDone && m_multiXmlOutput != null)
                    Architecture.Common.Services.CommonServices.Output.RemoveListener(m_multiXmlOutput);

                m_OutputXmlFile = value;

                string xmlOutputfile = Path.Combine(
                   Path.GetDirectoryName(this.BuildEngine.ProjectFileOfTaskNode),
                   XmlOutputFile);

                IOutputTarget xmlOutputServices;
                if (DoSplitXml)
                {
                    xmlOutputServices = new XmlOutputServiceEx(xmlOutputfile);
                }
                else
                {
                    xmlOutputServices = new XmlOutputService(xmlOutputfile);
                }
                (xmlOutputServices as IOutputTargetTimeable).WriteElapsedTime = WriteElapsedTime;
                m_multiXmlOutput = new MultiToOneOutputTarget(xmlOutputServices);

                if (m_OutputSuscriptionDone)
                    Architecture.Common.Services.CommonServices.Output.AddListener(m_multiXmlOutput);
            }
        }

        /// <summary>
        /// Read by OutputUnsubscribe to tear down the XML output after the task.
        /// </summary>
        public bool CloseXmlOutputOnCompletion { get; set; }

        private bool DoSplitXml {
            get
            {
                return InProcessBag.GetBag("DAEMON").ContainsKey("SplitXml") && (bool)InProcessBag.GetBag("DAEMON")["SplitXml"];
            }
        }

        public bool SplitXml
        {
            set { InProcessBag.GetBag("DAEMON")["SplitXml"] = value; }
        }

        public bool ConcurrentGeneration
        {
            set { InProcessBag.GetBag("DAEMON")["ConcurrentGeneration"] = value; }
        }

        /// <summary>
        /// Splits on ';' and then on '='. "a=1; b = x" stores "1" under "a" and "x" under "b" as
        /// strings. Entries without exactly one '=', such as "c" or "d=e=f", are skipped, and
        /// existing keys are replaced.
        /// </summary>
        public string Options
        {
            set
            {
                foreach (string option in value.Split(';'))
                {
                    string[] optionValues = option.Split('=');
                    if (optionValues.Length == 2)
                    {
                        string key = optionValues[0].Trim();
                        string val = optionValues[1].Trim();
                        if (InProcessBag.GetBag("DAEMON").ContainsKey(key))
                            InProcessBag.GetBag("DAEMON").Remove(key);
                        InProcessBag.GetBag("DAEMON").Add(key, val);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Static, so a KB opened by one task is visible to every later task instance in the
        /// process.
        /// </summary>
        public KnowledgeBase LastOpenedKB
        {
            get { return JalnoraTask.m_LastOpenedKB; }
            protected set { JalnoraTask.m_LastOpenedKB = value; }
        }

        protected Dictionary<string,KnowledgeBase> OpenedKBs
	    {
		    get { return JalnoraTask.m_openedKBs; }
	    }

        //Event handler
        private static class TasksFolder
        {
            // The host (MSBuild) probes its own folder: an assembly the tasks need that it can't bind
            // (e.g. another version than the one referenced) is taken from the tasks' folder. It is
            // called from the package loader's threads while JalnoraTask's start still runs, so it
            // lives outside JalnoraTask (a call into JalnoraTask there would wait for its start).
            internal static System.Reflection.Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
            {
                // Takes the simple name from the requested display name, so "Foo, Version=..."
                // looks for Foo.dll and then Foo.exe in the tasks' folder. Returning null leaves
                // the request unresolved by this handler.
                string file = Path.Combine(Jalnora.Common.Helpers.Assemblies.AssemblyHelper.GetAssemblyDirectory(), new System.Reflection.AssemblyName(args.Name).Name + ".dll");
                if (!File.Exists(file)) file = Path.ChangeExtension(file, ".exe");
                return File.Exists(file) ? System.Reflection.Assembly.LoadFrom(file) : null;
            }
        }

        /// <summary>
        /// The first subscription in the process creates the target, wraps it in the shared
        /// stacking target, and registers it plus any XML output as listeners. Later task instances
        /// push one target each onto the existing stack, guarded per instance so that repeat calls
        /// push nothing more. If the process flag was cleared by OutputUnsubscribe, the existing
        /// wrapper gets the new target pushed and is registered again.
        /// </summary>
        public void OutputSubscribe()
        {
            if (m_OutputSuscriptionDone == false)
            {
                m_OutputTarget = CreateOutputTarget(Log);
                //Wrap it because only Save uses the NormalOutput and need to be different. Use a Stack
                if (m_MultiToOneOutputTarget == null)
                    m_MultiToOneOutputTarget = new MultiToOneOutputTarget(m_OutputTarget);
                else
                    m_MultiToOneOutputTarget.PushOutputTarget(m_OutputTarget);
                Jalnora.Architecture.Common.Services.CommonServices.Output.AddListener((IMultipleOutputTarget)m_MultiToOneOutputTarget);

                if (m_multiXmlOutput != null)
                    Architecture.Common.Services.CommonServices.Output.AddListener(m_multiXmlOutput);

                m_OutputSuscriptionDone = true;
                m_TaskOutputSuscriptionDone = true;
            }
            else
            {
                if (m_TaskOutputSuscriptionDone == false)
                {
                    m_TaskOutputSuscriptionDone = true;
                    m_MultiToOneOutputTarget.PushOutputTarget(CreateOutputTarget(Log));
                }
            }
        }

        /// <summary>
        /// Pops the target this instance pushed. With CloseXmlOutputOnCompletion it also removes
        /// and disposes the XML output and clears the process flag, so the next OutputSubscribe
        /// registers listeners again from scratch.
        /// </summary>
        public void OutputUnsubscribe()
        {
            if (m_TaskOutputSuscriptionDone)
            {
                m_MultiToOneOutputTarget.PopOutputTarget();

                m_TaskOutputSuscriptionDone = false;
                if (CloseXmlOutputOnCompletion)
                {
                    Architecture.Common.Services.CommonServices.Output.RemoveListener(m_multiXmlOutput);
                    IDisposable disposableOutput = m_multiXmlOutput?.GetOutput(string.Empty) as System.IDisposable;
                    if (disposableOutput != null)
                        disposableOutput.Dispose();
                    m_multiXmlOutput = null;
                    m_OutputSuscriptionDone = false;
                }
            }
        }

        /// <summary>
        /// Reflects only the target made by the first subscription in the process, not targets
        /// pushed later.
        /// </summary>
        public bool IsOutputForIDE
        {
            get { return m_OutputTarget is IdeOutputService; }
        }

        /// <summary>
        /// Stored for the next XmlOutputFile assignment, and applied right away to the current XML
        /// target if there is one, so the order of the two settings does not matter.
        /// </summary>
        public bool WriteElapsedTime
        {
            get { return m_WriteElapsedTime; }
            set
            {
                m_WriteElapsedTime = value;
                if (m_multiXmlOutput != null)
                {
                    IOutputTarget oXml = m_multiXmlOutput.GetOutput(string.Empty);
                    if (oXml != null)
                    {
                        if (oXml is XmlOutputService)
                            (oXml as XmlOutputService).WriteElapsedTime = value;
                        else if (oXml is XmlOutputServiceEx)
                            (oXml as XmlOutputServiceEx).WriteElapsedTime = value;
                    }
                }
            }
        }

        /// <summary>
        /// Relative names are resolved against the process's current directory.
        /// </summary>
        protected static string ResolveFilePath(string filename)
        {
            if (Path.IsPathRooted(filename))
                return filename;
            return Path.GetFullPath(filename);
        }

        /// <summary>
        /// Finds the descriptor by name or display name, then converts the string with the
        /// invariant culture, so "1.5" parses the same under any locale. A null value assigns null.
        /// A non-empty value that converts to null, or a property without a converter from string,
        /// reports an error. Returns true only when a value was assigned.
        /// </summary>
        protected static bool SetPropertyValueFromString(PropertiesObject properties, string name, string value)
        {
            System.ComponentModel.PropertyDescriptor prop = GetPropertDescriptor(properties, name);
            if (prop == null)
                return false;

            bool assigned = false;
            var context = new Jalnora.Common.Properties.TypeDescriptorContext(prop, properties);
            if (prop.Converter != null && prop.Converter.CanConvertFrom(context, typeof(string)))
            {
                object propValue = value == null ? null : prop.Converter.ConvertFrom(
                    context, System.Globalization.CultureInfo.InvariantCulture, value);
                if (!string.IsNullOrEmpty(value) && propValue == null)
                    CommonServices.Output.AddErrorLine(
                        Messages.FormatInvalidValueProperty(value, name));
                else
                {
                    prop.SetValue(properties, propValue);
                    assigned = true;
                }
            }
            else
                Architecture.Common.Services.CommonServices.Output.AddErrorLine(
                    Messages.FormatInvalidValueProperty(value, name));

            return assigned;
        }

        /// <summary>
        /// Returns false, after GetPropertDescriptor has reported the error, when the property is
        /// missing or not applicable.
        /// </summary>
        protected static bool ResetPropertyValue(PropertiesObject properties, string name)
        {
            System.ComponentModel.PropertyDescriptor prop = GetPropertDescriptor(properties, name);
            if (prop == null)
                return false;

            prop.ResetValue(properties);

            return true;
        }

        /// <summary>
        /// A descriptor that exists but is marked not applicable is treated as missing, and the
        /// same "does not exist" error is reported.
        /// </summary>
        private static System.ComponentModel.PropertyDescriptor GetPropertDescriptor(PropertiesObject properties, string name)
        {
            System.ComponentModel.PropertyDescriptor prop = properties.GetPropertyDescriptor(name);
            if (prop == null)
                prop = properties.GetPropertyDescriptorByDisplayName(name);

            if (prop != null)
            {
                var psd = prop as Jalnora.Common.Properties.PropertyManager.PropertySpecDescriptor;
                if ((psd != null) && !psd.IsApplicable)
                    prop = null;
            }

            if (prop == null)
                CommonServices.Output.AddErrorLine(
                    Messages.FormatPropertyDoesNotExist(name));

            return prop;
        }

        /// <summary>
        /// The same config file feeds the exception manager, the cache manager and the appSettings
        /// lookup. The product setting must be read before IsVallevan picks how the business layer
        /// starts.
        /// </summary>
        static JalnoraTask()
        {
            #region Config
            string exceptionConfigFile = Path.Combine(
                Jalnora.Common.Helpers.Assemblies.AssemblyHelper.GetAssemblyDirectory(), 
                "MsBuild.exe.config");

            Jalnora.Common.Exceptions.ExceptionManager.ConfigurationFile = exceptionConfigFile;
            CacheManager.ConfigurationFile = exceptionConfigFile;

            var config = new Microsoft.Practices.EnterpriseLibrary.Common.Configuration.FileConfigurationSource(exceptionConfigFile);
            System.Configuration.AppSettingsSection appSettings = 
                config.GetSection("appSettings") as System.Configuration.AppSettingsSection;
            if (appSettings.Settings["Product"] != null)
                m_Product = appSettings.Settings["Product"].Value;
            #endregion

            Elderen.Win.UserInterface.InfoHelper.SetAssemblyInfo();

            // Before the business layer starts: its packages read resources through assemblies the host can't bind.
            System.AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(TasksFolder.CurrentDomain_AssemblyResolve);
            #region Connector
            // Vallevan starts the business layer from the tasks' folder and its "Packages"
            // subfolder; the default product uses StartBL.
            if (IsVallevan)
            { 
                Jalnora.Core.Connector.CustomStartBL(Jalnora.Common.Helpers.Assemblies.AssemblyHelper.GetAssemblyDirectory(),Path.Combine(
                 Jalnora.Common.Helpers.Assemblies.AssemblyHelper.GetAssemblyDirectory(),"Packages"),false);
            }
            else
            { 
                Jalnora.Core.Connector.StartBL();
            }
            #endregion

            //make sure the value is not null
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CurrentCulture;
        }    

        /// <summary>
        /// Consulted only for non-IDE output when a target is created, so it must be set before the
        /// OutputSubscribe call it should affect.
        /// </summary>
        public static IOutputServiceFactory OutputServiceFactory;
    }
}
