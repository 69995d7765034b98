/*
 * Imports an external object into the design model by loading an inspector assembly from the
 * inspectors folder under the startup path and calling its InspectBatch method by reflection.
 * Name, URL and Type are checked first, and Type, compared through ToUpper, selects the WSDL
 * inspector or the assembly inspector. A failed check only writes an error line. An exception
 * writes its message and every inner exception message, then sets the result to false. Output is
 * subscribed for the whole run, and the section is always closed in finally.
 */
using System;
using System.Reflection;
using Jalnora.MsBuild.Common;
using Microsoft.Build.Framework;
using CaldaTro.Common.Services;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Helpers.IO;

namespace Elderen.MsBuild.Tasks
{
    public class ImportExternalObject : JalnoraTask
    {
        private string _name;
        private string _externalType;
        private string _url;

        #region JalnoraTask

        public override bool Execute()
        {
            bool result = true; //para poner en false ante un error 

            if (this.KB != null)
            {
                OutputSubscribe();
                try
                {
                    CommonServices.Output.StartSection("Import External Object", Resources.Messages.ImportExternalObject);
                    // Only the empty string is caught by these checks, and they run in order, so a
                    // missing name is the only error reported even when URL or Type is also wrong;
                    // in these cases the result stays true.
                    if (_name == "")
                    {
                        CommonServices.Output.AddErrorLine("External Object name not specified");
                    } 
                    else if (_url == "")
                    {
                        CommonServices.Output.AddErrorLine("External Object url not specified");
                    }
                    else if ((_externalType.ToUpper() != "WSDL") && (_externalType.ToUpper() != "C#ASSEMLBY"))
                    {
                        CommonServices.Output.AddErrorLine("Wrong External Object Type");
                    }
                    else 
                    {
                        //If the type is wsdl we import it
                        if (_externalType.ToUpper() == "WSDL")
                        {
                            CommonServices.Output.AddText("Import WSDL:" + _url + " as " + _name );

                            // 1 - load the class 
                            Assembly assembly = Assembly.LoadFrom(PathHelper.StartupPath + "\\inspectors\\WSDLInspector.dll");

                            // 2 - create an instance
                            object o = assembly.CreateInstance("Jalnora.EldeRen.Inspectors.WSDL.WsdlInspector");

                            // 3 - load the method 
                            MethodInfo mInfo = o.GetType().GetMethod("InspectBatch");
                            // InspectBatch receives the URL, the design model and the name twice,
                            // the second time with " (batch import)" appended; for a name of
                            // Orders that is "Orders (batch import)".
                            mInfo.Invoke(o, new object[] { _url, this.KB.DesignModel, _name, _name + " (batch import)" });

                        }
                        else if (_externalType.ToUpper() == "C#ASSEMLBY")
                        {
                            CommonServices.Output.AddText("Import assembly:" + _url);

                            // 1 - load the class 
                            Assembly assembly = Assembly.LoadFrom(PathHelper.StartupPath + "\\inspectors\\DotNetAssemblyInspector.dll");

                            // 2 - create an instance
                            object o = assembly.CreateInstance("Jalnora.GeneXus.Inspectors.DotNetAssemblyInspector");

                            // 3 - load the method 
                            MethodInfo mInfo = o.GetType().GetMethod("InspectBatch");
                            // Passes the same four arguments as the WSDL branch, this time to the
                            // assembly inspector's InspectBatch.
                            mInfo.Invoke(o, new object[] { _url, this.KB.DesignModel, _name, _name + " (batch import)" });
                        }
        }
                }
                catch (Exception ex)
                {
                    CommonServices.Output.AddErrorLine(ex.Message);

                    // MethodInfo.Invoke wraps exceptions thrown inside InspectBatch in a
                    // TargetInvocationException, so walking InnerException is what brings the
                    // inspector's own messages to the output.
                    while (ex.InnerException != null)
                    {
                        ex = ex.InnerException;
                        CommonServices.Output.AddErrorLine(ex.Message);
                    }

                    result = false;
                }
                finally
                {
                    CommonServices.Output.EndSection("Import External Object", Resources.Messages.ImportExternalObject, result);
                    OutputUnsubscribe();
                }

            }

            return result;
        }

        #endregion

        #region Definition of arguments

        public string URL
        {
            get { return _url; }
            set { _url = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Type
        {
            get { return _externalType; }
            set { _externalType = value; }
        }
        #endregion
    }
}
