/*
 * Imports business objects, chosen in a dialog or read from a definitions file, as external
 * objects of a knowledge base model. Inspect runs a license check and a connection dialog. It then
 * stores the model and parent in fields and opens the inspector dialog, which calls back
 * ImportSet; ImportSet depends on those fields being set first. ImportExternalObject finds or
 * creates the target module and adds a fixed session-manager object. It gives each object a unique
 * name and fills its properties from key fields and its methods from functions and parameters. It
 * then loads each referenced structure as a data type and saves every collected object in one
 * transaction.
 */
namespace Jalnora.EldeRen.Inspectors
{
 using System;
 using System.Collections.Generic;
 using System.Drawing;

 using Jalnora.Architecture.Common.Objects;
 using Jalnora.Common.Helpers.GDI;
 using Jalnora.Architecture.Common.Services;
 using Jalnora.Udm.Framework;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Types;
using Jalnora.Common.Properties;
using static CaldaTro.Common.Objects.Procedure;

    using System.Collections;
    using CaldaTro.Common.Procedure;
using Jalnora.Common.Helpers.Settings;
using global::EnterpriseInspector.GUI;
using global::EnterpriseInspector.Resources;
using global::EnterpriseInspector.Helpers;
using Elderen.Win;

public class EnterpriseInspector : CaldaTro.Common.Services.IExternalObjectInspector
{
    
    #region Variables

    /// <summary>
    /// Cache for the Bitmap getter; it stays null while Icon is null.
    /// </summary>
    private Bitmap m_Bitmap;
    /// <summary>
    /// Set by Inspect just before the inspector dialog opens and read by ImportSet, so ImportSet
    /// only sees a model after Inspect has run.
    /// </summary>
    private KBModel m_model;
    /// <summary>
    /// Parent under which the import module is looked up or created; assigned together with m_model
    /// in Inspect.
    /// </summary>
    private IKBObjectParent m_parent;

    #endregion

    #region Connection
    /// <summary>
    /// Returns a connection manager that is always initialized. It tries the saved JSON catalog
    /// first and, when that yields null, falls back to the shared instance; initConnection is
    /// called on whichever one is returned.
    /// </summary>
    private SAPConnectionManager GetConnMgr()
    {
        SAPConnectionManager connMgr = SettingsManager.Deserialize<SAPConnectionManager>("SAPConnectionCatalog.json");
        if (connMgr == null) 
            connMgr = SAPConnectionManager.Instance();

        connMgr.initConnection();
        return connMgr;
    }
    #endregion Connection

    #region Constructors

    #endregion

    #region IExternalObjectInspector Members

    public string Name
    {
        get { return global::EnterpriseInspector.Properties.Resources.Name; }
    }

    public string Description
    {
        get { return "SAP BAPI Import wizard"; }
    }

    public System.Drawing.Icon Icon
    {
        get { return global::EnterpriseInspector.Properties.Resources.SAP_BAPI_Import; }
    }

    /// <summary>
    /// Converts Icon once and caches it, so later calls return the same Bitmap instance without
    /// converting again.
    /// </summary>
    public Bitmap Bitmap
    {
        get
        {
            if (m_Bitmap == null && Icon != null)
            {
                m_Bitmap = GdiHelper.ToBitmap(Icon);
            }

            return m_Bitmap;
        }
    }

    public CaldaTro.Common.Properties.EXO.Type_Enum Type
    {
        get { return CaldaTro.Common.Properties.EXO.Type_Enum.NET; }
    }

    #endregion


    #region Import Methods

    /// <summary>
    /// Imports selected set of SAP BAPIs
    /// </summary>
    /// <param name="module">GeneXus module - ie SAP</param>
    /// <param name="prefix">Prefix added to GeneXus External Objects avoid duplicate names - ie EP_0000000001</param>
    /// <param name="classes">Selected SAP BAPIs for import</param>
    public bool ImportSet(string module, string prefix, List<BAPIObject> classes)
    {
        // Imports under the fixed name string with an empty description, using the model and
        // parent stored by Inspect. It returns true even when saving fails; such failures surface
        // only as error lines in the output.
        this.ImportExternalObject(m_model, module, prefix, "EnterpriseImportFile", "", m_parent, classes);
        return true;
    }
    /// <summary>
    /// Every path returns false with a null externalObjects. Imported objects are written straight
    /// to the model during the dialog, through ImportSet, rather than handed back to the caller.
    /// </summary>
    public bool Inspect(Jalnora.Architecture.Common.Objects.KBModel model, string name, string description, Jalnora.Architecture.Common.Objects.IKBObjectParent parent, out IEnumerable<Jalnora.Architecture.Common.Objects.KBObject> externalObjects)
    {
        byte level =0;
        // When the license check fails, only a message box is shown and no dialog opens; level
        // receives the handle that EndProtection later releases.
        if(Protection.StartProtection(32, Protection.Version.Evolution3, Protection.Level.Full, out level))
        {
        try
        {
        using (EnterpriseConnectionDialog dlg = new EnterpriseConnectionDialog())
        {
            // Cancelling the connection dialog ends the call before the inspector dialog is
            // created.
            if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                externalObjects = null;
                return false;
            }
        }

        using (EnterpriseInspectorDialog dlg = new EnterpriseInspectorDialog())
        {
            // These fields must be assigned before ShowDialog, because the dialog calls ImportSet
            // while it is open and ImportSet reads them.
            this.m_model = model;
            this.m_parent = parent;
            dlg.SapInspector = this;
            dlg.ShowDialog();
        }      
        }
          finally
        {
            // The release sits in finally so it also runs when a dialog throws; it is skipped
            // while level is still zero.
            if(level !=0)
            {
                Protection.EndProtection(level);
                level =0;
            }
        }
        }
        else
        {
             System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnterpriseInspectorDialog));
               System.Windows.Forms.MessageBox.Show(global::EnterpriseInspector.Resources.Messages.EnterpriseInspectorLicenceNotFound);
        }
        externalObjects = null;
        return false;
    }

    /// <summary>
    /// Import path with no user interaction. The dialog only parses the definitions file and
    /// supplies the class list. The module name and prefix are fixed, and the model's root module
    /// acts as parent.
    /// </summary>
    public void InspectBatch(string fileName, KBModel model, String name, string description)
    {
        using (EnterpriseInspectorDialog dlg = new EnterpriseInspectorDialog())
        {
            dlg.LoadDefinitions(fileName);
            ImportExternalObject(model, "SAP", "", name, description, model.RootModule, dlg.GetClasses());
        }
    }


    /// <summary>
    /// Builds a method on structPart and appends it to ExternalMethods, returning it so the caller
    /// can attach parameters. A null description falls back to mthName. The same external name is
    /// used for both the C# and Java targets. For example, ("Connect", BOOLEAN, 5) yields a boolean
    /// method named Connect everywhere.
    /// </summary>
    CaldaTro.Common.Parts.ExternalObject.ExternalObjectMethod addExoMethod(CaldaTro.Common.Parts.EXOStructurePart structPart, Jalnora.Architecture.Common.Objects.Module importmodule,
                                   string mthName, string mthXMLName, string mthDesc, string mthExtName, CaldaTro.Common.eDBType mthType, int mthTypLen, BAPIParameter mthRType, bool isStatic)
    {
        CaldaTro.Common.Parts.ExternalObject.ExternalObjectMethod res = new CaldaTro.Common.Parts.ExternalObject.ExternalObjectMethod(structPart);
        res.Name = mthName;
        res.Type = mthType;
        res.Length = mthTypLen;
        res.Decimals = 0;
        res.IsCollection = false;
        res.SetPropertyValue("ExoItemDesc", (mthDesc != null) ? mthDesc : mthName);
        res.SetPropertyValue("ExoName", mthXMLName);
        res.SetPropertyValue("ExoNameCSHARP", mthExtName);
        res.SetPropertyValue("ExoNameJAVA", mthExtName);
        res.SetPropertyValue("ExoMethodIsStatic", isStatic);

        structPart.ExternalMethods.Add(res);

        return res;        
    }

    /// <summary>
    /// Adds a scalar, non-collection property, deriving every name from ptyName. For example,
    /// "UserName" gives Java accessors getUserName and setUserName, and UserName as the external,
    /// internal and Java type name.
    /// </summary>
    void addExoProp(CaldaTro.Common.Parts.EXOStructurePart structPart, string ptyName, string ptyDesc, CaldaTro.Common.eDBType ptyType, int ptyLen)
    {
        
        CaldaTro.Common.Parts.ExternalObject.ExternalObjectProperty newPty = new CaldaTro.Common.Parts.ExternalObject.ExternalObjectProperty(structPart);			
        newPty.Name = ptyName;    
        newPty.SetPropertyValue("ExoNameCSHARP", ptyName);			
        newPty.SetPropertyValue("ExoNameJAVA", ptyName);			
        newPty.SetPropertyValue("ExternalGetMethodJAVA", "get" + ptyName);			
        newPty.SetPropertyValue("ExternalSetMethodJAVA", "set" + ptyName);			
        newPty.SetPropertyValue("ExoItemExtTypeJAVA", ptyName);			
        newPty.SetPropertyValue("ExoItemDesc", ptyDesc);			
        newPty.SetPropertyValue("IntName", ptyName);			
        newPty.IsCollection = false;
        newPty.Type = ptyType;
        newPty.Length = ptyLen;
        newPty.Decimals = 0;        
        structPart.ExternalProperties.Add(newPty);
    }

    /// <summary>
    /// Ensures the import module holds the fixed session-manager object. If one with that name
    /// already exists there, it returns at once and adds nothing to kbObjects. Otherwise it reuses
    /// or creates the object, moves it into importmodule and rebuilds its members: twelve
    /// properties and five boolean methods.
    /// </summary>
    public void ImportSAPLogin(Jalnora.Architecture.Common.Objects.KBModel model, List<Jalnora.Architecture.Common.Objects.KBObject> kbObjects, Jalnora.Architecture.Common.Objects.Module importmodule, string prefix, 
                                Jalnora.Architecture.Common.Objects.IKBObjectParent parent)                                
    {
        string exoName = "GXEnterpriseSessionManager";

        // The existence check is qualified by importmodule's name, while the ResolveName lookup
        // below searches parent.Module.
        if (model.Objects.Exists(ObjClass.ExternalObject, new QualifiedName(importmodule.Name, exoName)))
            return;
        
        CaldaTro.Common.Objects.ExternalObject exo;
        exo = CaldaTro.Common.Objects.ExternalObject.ResolveName(parent.Module, exoName);
        if (exo == null)
        {
            exo = new CaldaTro.Common.Objects.ExternalObject(model);
            exo.Parent = parent.Object;
        }

        exo.Name = exoName;
        exo.Description = "GX Enterprise Session Manager";
        // The object always ends up in importmodule, whatever module it was resolved from.
        exo.Parent = importmodule;
        exo.SetPropertyValue("ExoType", (int)CaldaTro.Common.Properties.EXO.Type_Enum.NET);
        exo.SetPropertyValue("ExoNameCSHARP", "GeneXus.SAP.GXECSessionManager");
        exo.SetPropertyValue("ExoConstructorParametersCSHARP", "context");
        exo.SetPropertyValue("ExoNameJAVA", "SessionManager");
        exo.SetPropertyValue("ExoConstructorParametersJAVA", "context");
        exo.SetPropertyValue("AssemblyName", "GxEnterpriseConnect.dll");
        exo.SetPropertyValue("PackageName", "com.genexus.sap");

        // Added before its members are filled; this is fine because nothing is persisted until
        // saveKBObjects runs at the end of the import.
        kbObjects.Add(exo);            

        CaldaTro.Common.Parts.EXOStructurePart part = exo.EXOStructure;

        // Clearing first keeps a reused object from ending up with duplicate members when they are
        // added again below.
        part.ExternalMethods.Clear();
        part.ExternalProperties.Clear();

        part.Name = exoName;        

        addExoProp(part,"UserName", "User Name", CaldaTro.Common.eDBType.CHARACTER, 40);   
        addExoProp(part, "Password", "Password", CaldaTro.Common.eDBType.CHARACTER, 40); 
        addExoProp(part,"InstanceNumber", "System Instance Number", CaldaTro.Common.eDBType.CHARACTER, 10);  
        addExoProp(part,"AppServer", "Application Server Host", CaldaTro.Common.eDBType.CHARACTER, 512);  
        addExoProp(part, "RouterString", "Router String", CaldaTro.Common.eDBType.CHARACTER, 512);
        addExoProp(part,"ClientNumber", "Client Number", CaldaTro.Common.eDBType.CHARACTER, 10);         
        addExoProp(part, "SystemId", "System Id", CaldaTro.Common.eDBType.CHARACTER, 10);
        addExoProp(part, "SessionName", "Session Name", CaldaTro.Common.eDBType.CHARACTER, 40);

        addExoProp(part, "SAPGUI", "Use SAP GUI", CaldaTro.Common.eDBType.CHARACTER, 10);         
        addExoProp(part, "Language", "Language", CaldaTro.Common.eDBType.CHARACTER, 3);

        // The only numeric member; every other property is character-typed.
        addExoProp(part,"ErrorCode", "Error Code", CaldaTro.Common.eDBType.NUMERIC, 5);         
        addExoProp(part,"ErrorMessage", "Error Message Text", CaldaTro.Common.eDBType.CHARACTER, 255);  

        
        addExoMethod(part, importmodule, "Connect", "Connect", "Connect", "Connect", CaldaTro.Common.eDBType.BOOLEAN, 5, null, false);
        addExoMethod(part, importmodule, "Save", "Save", "Save", "Save", CaldaTro.Common.eDBType.BOOLEAN, 5, null, false);
        addExoMethod(part, importmodule, "Load", "Load", "Load", "Load", CaldaTro.Common.eDBType.BOOLEAN, 5, null, false);
        addExoMethod(part, importmodule, "TransactionBegin", "TransactionBegin", "TransactionBegin", "TransactionBegin", CaldaTro.Common.eDBType.BOOLEAN, 5, null, false);
        addExoMethod(part, importmodule, "TransactionCommit", "TransactionCommit", "TransactionCommit", "TransactionCommit", CaldaTro.Common.eDBType.BOOLEAN, 5, null, false);

        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnterpriseInspectorDialog));
        // The trailing newline leaves a blank line after this message in the output.
        CommonServices.Output.AddLine(global::EnterpriseInspector.Resources.Messages.ImportingSessionObjectforSAP + "\n");

    }

    /// <summary>
    /// Main import routine. It creates or finds the module, adds the session manager, then builds
    /// or updates one external object per entry of usedStructures. Next it loads each referenced
    /// structure as a data type and saves all collected objects in one transaction. Its success is
    /// reported through EndSection.
    /// </summary>
    public void ImportExternalObject(KBModel model, string module, string prefix, string name, string description, IKBObjectParent parent, List<BAPIObject> usedStructures)
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnterpriseInspectorDialog));
        // Needed only at the end, where loadSDTFromParm reads structure metadata through it.
        SAPConnectionManager connMgr = GetConnMgr();

        
        CommonServices.Output.StartSection(global::EnterpriseInspector.Resources.Messages.EnterpriseConnectorImport);
        
        CaldaTro.Common.Objects.ExternalObject exo;
        // Names are computed for the whole batch up front, so two objects sharing a short name in
        // different modules get distinct names.
        Dictionary<string, string> gxNames = getGxNames(prefix, usedStructures);        
        
        // Keyed by reference structure name; the first parameter seen for a structure is the one
        // whose metadata is used later.
        Dictionary<string, BAPIParameter> tableTypes = new Dictionary<string, BAPIParameter>();
        Dictionary<string, BAPIField> parameterObject = new Dictionary<string, BAPIField>();

        Module p_module;
        List<KBObject> kbObjects = new List<KBObject>();
        
        // A null or empty module name falls back to "SAP". The module is looked up under parent
        // and created, and saved immediately, under parent only when absent.
        string sModule = (module != null && module != "") ? module : "SAP";
        p_module = Module.Get(model, new QualifiedName(parent as Module ?? parent.Module, sModule));
                
        if (p_module == null)
        {
            p_module = new Module(model);
            p_module.Name = sModule;
            // Saved immediately so the module exists in the model before objects are parented to
            // it.
            p_module.ParentKey = parent.Key;
            p_module.Description = "SAP interface";
            p_module.Save();
            CommonServices.Output.AddLine(String.Format(global::EnterpriseInspector.Resources.Messages.CreatingModule, sModule));
        }

       

        kbObjects.Clear();
        // Puts the session manager, if it is created, first in kbObjects, ahead of every imported
        // object.
        ImportSAPLogin(model,kbObjects, p_module, prefix, parent);

        foreach (BAPIObject bapiObj in usedStructures)
        {
            
            // The key has the form module.shortname, matching getGxNames, so every entry has a
            // name in gxNames.
            string gxName = gxNames[exoClassId(bapiObj.Shortname, bapiObj.GxModule)];
            exo = CaldaTro.Common.Objects.ExternalObject.ResolveName(p_module, gxName);           

            // An existing object is reused only when its parent's name equals the target module's
            // name; otherwise a fresh object is created under p_module.
            if (exo == null || !exo.Parent.Name.Equals(p_module.Name))
            {
                exo = new CaldaTro.Common.Objects.ExternalObject(model);
                exo.Parent = p_module;                
            }
            
            exo.Name = gxName;
            exo.Description = bapiObj.Description;
            exo.Parent = p_module;
            exo.SetPropertyValue("ExoIsSap", true);
            exo.SetPropertyValue("ExoType", 5);
            exo.SetPropertyValue("ObjNamespace", bapiObj.GxModule);            
            exo.SetPropertyValue("AssemblyName", bapiObj.AssemblyName);
            exo.SetPropertyValue("ExoNameCSHARP", bapiObj.InternalId);
            exo.SetPropertyValue("ExoNameJAVA", bapiObj.InternalId);
            // Replaces the AssemblyName value set from bapiObj above, so every imported object
            // stores the fixed assembly name.
            exo.SetPropertyValue("AssemblyName", "GxEnterpriseConnect.dll");
            exo.SetPropertyValue("PackageName", "com.genexus.sap");
            exo.SetPropertyValue("Description", bapiObj.Description);
                       
            kbObjects.Add(exo);

            CommonServices.Output.AddLine(String.Format(global::EnterpriseInspector.Resources.Messages.AddingObject, gxName)); 
            
            string constructor = "";

            // Stores the marker string "*none" as the C# constructor parameters.
            constructor = "*none";       
            exo.SetPropertyValue("ExoConstructorParametersCSHARP", constructor);

            CaldaTro.Common.Parts.EXOStructurePart part = exo.EXOStructure;

            if (part.ExternalMethods.Count <= 0)
            {
                part.ExternalMethods.Clear();
            }
       


            // The structure part takes the object's short name, while the object itself carries
            // the prefixed, de-duplicated gxName.
            part.Name = bapiObj.Shortname;
           
            // Properties are rebuilt from the key fields on every import, whereas existing methods
            // are kept and only missing ones are added below.
            part.ExternalProperties.Clear();

            //Fill Structure properties
            if (bapiObj.KeyFields != null)
            {
                // Each key field becomes a property named by its CamelName, with the raw Name as
                // its external and internal name; SetPropType picks its type.
                foreach (BAPIField par in bapiObj.KeyFields)
                {
                    CaldaTro.Common.Parts.ExternalObject.ExternalObjectProperty newItem = new CaldaTro.Common.Parts.ExternalObject.ExternalObjectProperty(part);

                    newItem.Name = par.CamelName;
                    newItem.SetPropertyValue("ExoNameCSHARP", par.Name);
                    newItem.SetPropertyValue("ExoNameJAVA", par.Name);
                    newItem.SetPropertyValue("ExoItemDesc", par.Description);
                    newItem.SetPropertyValue("IntName", par.Name);

                    SetPropType(newItem, par);
                    
                    part.ExternalProperties.Add(newItem);
                }
            }
           

            //Fill methods
            //I'll add a new method to the available object.           
            Hashtable methodsNameRepeatedCount = new Hashtable();
            // The name table is created fresh for each object, so numeric suffixes restart per
            // object.
            foreach (BAPIFunction method in bapiObj.Methods)
            {
                // For example, two functions both called "Get[]Detail" become "GetDetail" and
                // "GetDetail1".
                string mthName = getMethodName(method.Name, methodsNameRepeatedCount);

                // The lookup compares against mthName (prefix-mapped and de-duplicated), the same
                // name the method is added under, so an existing method is matched.
                CaldaTro.Common.Parts.ExternalObject.ExternalObjectMethod getfromExo = part.ExternalMethods.Find(delegate(CaldaTro.Common.Parts.ExternalObject.ExternalObjectMethod mth)
                {
                    return mth.Name == mthName;
                });

                // An existing method with this name is left untouched, including its parameters;
                // only new methods get parameters attached.
                if (getfromExo == null)
                {
                    // Every imported method is declared BOOLEAN with length 0, whatever
                    // method.ReturnType holds.
                    CaldaTro.Common.Parts.ExternalObject.ExternalObjectMethod newItem = addExoMethod(part, p_module, mthName, method.CamelName, method.Description, method.AbapName,
                                    CaldaTro.Common.eDBType.BOOLEAN, 0, method.ReturnType, method.IsStatic);
                    //Fill parameters
                    foreach (BAPIParameter par in method.Parameters)
                    {
                        CaldaTro.Common.Parts.ExternalObject.ExternalObjectParameter newPar = new CaldaTro.Common.Parts.ExternalObject.ExternalObjectParameter(newItem);
                        
                        // The raw name becomes the parameter name, CamelName becomes the external
                        // name and ParameterName the internal name.
                        newPar.Name = par.Name;
                        
                        newPar.SetPropertyValue("ExoName", par.CamelName);                                
                        newPar.SetPropertyValue("IntName", par.ParameterName);
                        
                        // For an internal type
                        //     Type = U the name of type is the Parameter
                        //     Type = D the -> Reference type: D / Internal Type = u Name of struct -> Parameter Reference; U => Parameter
                        //     Reference type can be D / Internar type = s name of structure -> Parameter Reference; 
                        //     Reference type can be C / Internar type = C name of table -> Parameter Reference. Is necesary obtain the structure?

                        bool isTable = false;
                        string attributeName = "";
                                                
                        // Only parameters whose reference type is D and internal type is u get a
                        // structure name and a table flag. They are also queued in tableTypes so
                        // the structure is loaded once after all objects are processed.
                        if ((par.ReferenceType == "D") && (par.InternalType == "u"))
                        { 
                        //For structures, I need to get the reference structure                    
                        string strName = par.ReferenceTable;
                        SAPData sapInfo = par.Metadata;

                        attributeName = strName;

                        isTable = par.IsTable;

                        if (!tableTypes.ContainsKey(strName))
                            tableTypes.Add(strName, par);
                    }
                    else
                        if (par.InternalType == "u")
                        {
                            //Parameter is an SDT
                    
                    }

                    newPar.SetPropertyValue("ExoItemDesc", par.CamelName);                  
                    newPar.SetPropertyValue("ExoNameCSHARP", par.ParameterName);
                    newPar.SetPropertyValue("ExoNameJAVA", par.ParameterName);

                    // structName only matters inside SetType's data-type branch, which builds a
                    // module-qualified type from it.
                    string structName = EnterpriseInspectorImportObjects.convertSAPName(attributeName);

                        // Type and direction are set before AddParameter, so the parameter is
                        // complete when it joins the method.
                        SetType(newPar, p_module, par, structName, isTable);
                        SetParmInOut(newPar, par);

                                                
                    newItem.AddParameter(newPar);

                    
                }
                // Logged once per function of the object, including functions that already existed
                // and were skipped.
                CommonServices.Output.AddLine(String.Format(global::EnterpriseInspector.Resources.Messages.AddingFunction, method.Name));
                    
            }
            }          
        }

        // Runs after every object is processed, so each distinct structure is loaded only once.
        // The objects that loadSDTFromParm receives kbObjects, so anything it adds there can be
        // saved in the same transaction.
        foreach (KeyValuePair<string, BAPIParameter> val in tableTypes)
        {
            string strName = EnterpriseInspectorImportObjects.convertSAPName(val.Key.ToString());
            string parName = EnterpriseInspectorImportObjects.convertSAPName(val.Value.Name.ToString());
            SAPData sapInfo = val.Value.Metadata;
            
            // The structures are always loaded with isTable false, whatever was recorded for the
            // parameter.
            bool isTable = false;

            EnterpriseInspectorImportObjects.loadSDTFromParm(connMgr, model, kbObjects, p_module, parent, strName, isTable, sapInfo);

            CommonServices.Output.AddLine(String.Format(global::EnterpriseInspector.Resources.Messages.AddingType, parName));
        }

         // Saving happens last, so either the whole batch is committed or, on an exception, Commit
         // is never reached.
         bool lSaved = saveKBObjects(model, kbObjects); 
        CommonServices.Output.EndSection(global::EnterpriseInspector.Resources.Messages.EnterpriseConnectorImport , lSaved);        
    }

    /// <summary>
    /// Saves in two passes inside one transaction. First, SaveHeader runs for objects whose Id is
    /// 0, giving every object an identity. Then Save runs for each object, and the transaction is
    /// committed. Any exception is written as an error line and the method returns false without
    /// reaching Commit.
    /// </summary>
    private static bool saveKBObjects(KBModel model, List<KBObject> kbObjects)
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnterpriseInspectorDialog));
        try
        {
            
            using (KnowledgeBase.Transaction tr = model.KB.BeginTransaction())
            {

                foreach (KBObject part in kbObjects)
                {
                    if (part.Id == 0)
                    {
                        part.SaveHeader();
                    }
                }
                //first save the objects

                foreach (KBObject part in kbObjects)
                {
                    part.Save();
                }

                tr.Commit();
            }

            return true;
        }
        catch (Exception ex)
        {
            CommonServices.Output.AddErrorLine(global::EnterpriseInspector.Resources.Messages.ErrorImporting + ": " + ex.Message);
            return false;
        }
    }

    #endregion Import Methods
    #region Import Methods Auxiliar
    /// <summary>
    /// Builds the lookup key shared by getGxNames and ImportExternalObject; for example "FI" and
    /// "Bank" give "FI.Bank".
    /// </summary>
    static string exoClassId(string name, string nameSpace)
    {
        return nameSpace + "." + name;
    }
    #endregion Import Methods Auxiliar
    #region Type Definition Methods

    /// <summary>
    /// Picks a property type from a key field. Scalar types are copied as they are. A data-type
    /// field with reference type D gets an internal type built from ReferenceStruct. Anything else,
    /// including collection types and a null field, becomes CHARACTER with length 10.
    /// </summary>
    private static void SetPropType(CaldaTro.Common.Parts.ExternalObject.ExternalObjectProperty item, BAPIField par)
    {
        if (par != null && (par.Type != CaldaTro.Common.eDBType.COLLECTION && par.Type != CaldaTro.Common.eDBType.GX_SDT))
        {
            item.IsCollection = par.IsCollection;
            item.Type = par.Type;
            item.Length = par.Length;
            item.Decimals = par.Decimals;
        }
        else
        {
            if (par != null && par.Type == CaldaTro.Common.eDBType.GX_SDT && par.ReferenceType == "D")
            {
                item.IsCollection = false;
                item.Type = CaldaTro.Common.eDBType.GX_SDT;
                item.InternalType = CaldaTro.Common.CustomTypes.ElderenType.CreateFromObject(item, par.ReferenceStruct, CaldaTro.Common.eDBType.COLLECTION);
            }
            else
            {
                //En caso de que sea un request, como todavía no tengo como hacerlo, pongo un character 10
                item.IsCollection = false;
                item.Type = eDBType.CHARACTER;
                item.Length = 10;
                item.Decimals = 0;
            }
        }
    }

    /// <summary>
    /// Like SetPropType but for parameters. A scalar becomes a collection if either
    /// par.IsCollection or isTable is set, and Signed is copied only when there are decimals. The
    /// data-type case builds a module-qualified name, for example module "M" and structName "Bank"
    /// give "M.Bank". Anything else becomes BOOLEAN with length 5.
    /// </summary>
    private static void SetType(CaldaTro.Common.Parts.ExternalObject.ExternalObjectItem item, Module module, BAPIParameter par, string structName, bool isTable)
    {
        if (par != null && (par.Type != CaldaTro.Common.eDBType.COLLECTION && par.Type != CaldaTro.Common.eDBType.GX_SDT))
        {
            item.IsCollection = (par.IsCollection || isTable) ? true : false;
            item.Type = par.Type;
            item.Length = par.Length;
            item.Decimals = par.Decimals;
            if (par.Decimals > 0)
                item.Signed = par.Signed;
            
        }
        else if (par != null && par.Type == CaldaTro.Common.eDBType.GX_SDT && par.ReferenceType == "D")
        {
            item.IsCollection = isTable;
            item.Type = CaldaTro.Common.eDBType.GX_SDT;
            item.InternalType = CaldaTro.Common.CustomTypes.ElderenType.CreateFromObject(item,
                module.QualifiedName + "." + structName, CaldaTro.Common.eDBType.COLLECTION);
        }
        else
        {
            //En caso de que sea un request, como todavía no tengo como hacerlo, pongo un boolean 5
            item.IsCollection = false;
            item.Type = CaldaTro.Common.eDBType.BOOLEAN;
            item.Length = 5;
            item.Decimals = 0;
        }
    }


    private static void SetParmInOut(CaldaTro.Common.Parts.ExternalObject.ExternalObjectParameter exoParameter, BAPIParameter IOPar)
    {
        string parmInOut = null;
        string parameterIO = IOPar.ParameterIO ?? "";
        if (parameterIO.IndexOf("A") != -1)
        {
            parmInOut = "inout";
        }
        else if (parameterIO.IndexOf("I") != -1)
        {
            parmInOut = "in";
        }
        else if (parameterIO.IndexOf("E") != -1)
        {
            parmInOut = "out";
        }

        if (IOPar.ParameterIO != null)
            exoParameter.SetPropertyValue("ExoParamAccessType", parmInOut);
    }

    
    /// <summary>
    /// Tests substrings of accessType: containing both "get" and "set" gives idGetSet, only one of
    /// them gives idGet or idSet, and neither keeps "[]".
    /// </summary>
    private static void SetPropertyAccessType(CaldaTro.Common.Parts.ExternalObject.ExternalObjectProperty exoProperty, string accessType)
    {
        string propAccessType = "[]";
        
        if (accessType.IndexOf("get") != -1 && accessType.IndexOf("set") != -1)
            propAccessType = "idGetSet";
        else
            if (accessType.IndexOf("get") != -1)
                propAccessType = "idGet";
            else
                if (accessType.IndexOf("set") != -1)
                    propAccessType = "idSet";
        
        exoProperty.SetPropertyValue("ExoPropAccessType",propAccessType);
    
    }

    #endregion Type Definition Methods

    #region Name Methods

    /// <summary>
    /// Maps each module.shortname key to a unique name, and repeated keys are skipped. The first
    /// candidate is the trimmed prefix plus Shortname. On a clash it tries prefix plus Name plus 1,
    /// 2 and so on. For example, with prefix "EP_" and a second "Bank" in another module, the
    /// second one gets "EP_" followed by its Name and "1".
    /// </summary>
    private static Dictionary<string, string> getGxNames(string prefix, List<BAPIObject> usedStructures)
    {
        prefix = prefix.Trim();
        Dictionary<string, string> gxNames = new Dictionary<string, string>();

        foreach (BAPIObject struc in usedStructures)
        {
            if (!gxNames.ContainsKey(exoClassId(struc.Shortname, struc.GxModule)))
            {
                string bapiname = prefix + struc.Shortname;
                int count = 0;
                while (true)
                {
                    if (!gxNames.ContainsValue(bapiname))
                        break;
                    count++;
                    bapiname = prefix + struc.Name + count.ToString();
                }
                gxNames.Add(exoClassId(struc.Shortname, struc.GxModule), bapiname);
            }
        }

        return gxNames;
    }

    /// <summary>
    /// Removes the brackets after a leading Get or Set, since Substring(5) drops the five
    /// characters "Get[]" or "Set[]". For example, "Get[]Items" becomes "GetItems". The result is
    /// then made unique within mthNames.
    /// </summary>
    private string getMethodName(string methodName, Hashtable mthNames)
    {
        string noHandledGet = null;
        if (methodName.StartsWith("Get[]"))
        {
            noHandledGet = "Get" + methodName.Substring(5);
        }
        else if (methodName.StartsWith("Set[]"))
        {
            noHandledGet = "Set" + methodName.Substring(5);
        }
        else
        {
            noHandledGet = methodName;
        }
        return getUniqueMethodName(noHandledGet, mthNames);
    }

    /// <summary>
    /// Appends an increasing counter until the name is unused: if "Save" is taken it tries "Save1",
    /// then "Save2". The chosen name is recorded, so later calls with the same table see it.
    /// Comparison uses the Hashtable's default comparer, so it is case-sensitive.
    /// </summary>
    private static string getUniqueMethodName(string name, Hashtable mthNames)
    {
        string res = name;
        int count = 0;
        bool ok = false;

        while (!ok)
        {
            ok = true;
            if (mthNames.ContainsKey(res))
            {
                count++;
                res = name + count;
                ok = false;
            }
        }
        mthNames.Add(res, res);
        return res;
    }

    #endregion Name Methods
    
    }
}
