/*
 * Builds or refreshes an SDT that describes a data provider's output, and serves generator
 * commands for dynamic queries. GenerateStruct reads the structure from Prolog facts through
 * struct_dt_i and struct_dt_elem_i. It then fills the SDT root recursively:
 * AddLevelCollectionItems and GetLevelCollection add nested levels, and GetLevelMember adds plain
 * items. DynQDaemon reads build requests from the shared DaemonBase queue and asserts Prolog task
 * facts for them. It reports results back on the same queue. The static DynQErrors flag is cleared
 * by Generate and DBParms requests, set by ObjectSpec and reported by the status command.
 */
namespace Jalnora.Specifier.Helper
{
  using Jalnora.Architecture.Common;
  using Jalnora.Architecture.Common.Objects;
  using Jalnora.Architecture.Common.Services;
  using Jalnora.Common.Diagnostics;
  using Jalnora.Common.Helpers.SharedMemory;
  using CaldaTro.Common;
  using CaldaTro.Common.CustomTypes;
  using CaldaTro.Common.Objects;
  using CaldaTro.Common.Parts.SDT;
  using Jalnora.Common.Helpers;
  using Jalnora.Common.Helpers.Build;
  using Jalnora.Common.Helpers.Structure;
  using CaldaTro.Common.Parts;
  using Jalnora.Specifier.Helper.Processing;
  using Jalnora.Udm.Framework;
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.IO;
  using System.Diagnostics;
  using System.Threading;
  using Jalnora.Common.Properties;
  using CaldaTro.Common.Types;

  /// <summary>
  /// Stateless helper; every member is static and all structure data comes from Prolog queries.
  /// </summary>
  public class DataproviderStructGenerator
  {
    /// <summary>
    /// Returns false for a Transaction output reference, otherwise the result of validating the
    /// filled SDT; kbObject ends up holding the SDT either way except in that early return.
    /// </summary>
    public static bool GenerateStruct(Jalnora.Architecture.Common.Objects.KBModel Model, Jalnora.Architecture.Common.Objects.KBObject DataProviderObject, out CaldaTro.Common.Objects.SDT kbObject)
    {
      string SDTName;
      // IntCode is the Prolog identifier of the inferred structure; every later struct_dt_i and
      // struct_dt_elem_i query is keyed by it.
      string IntCode = PrologFact.Call("inferred_sdt_i(IntCode)").Parameters[0];
      kbObject = null;

      CaldaTro.Common.CustomTypes.DataProviderOutputReference DataProviderOutputReference = (DataProviderObject as Common.Properties.PropertiesObject).GetPropertyValue<DataProviderOutputReference>("OutputSDT");

      // With no explicit OutputSDT the name is chosen here; otherwise the referenced SDT is reused
      // with its own name.
      if (DataProviderOutputReference == null || DataProviderOutputReference == Jalnora.Architecture.Common.Objects.KBObjectReference.None)
      {
        SDTName = struct_dt_i(IntCode, "camelname");
        bool IsValid = true;
        try
        {
          Jalnora.Architecture.Common.Objects.KBObject struct_sdt = Model.Objects.Get(Jalnora.Architecture.Common.Descriptors.KBObjectDescriptor.Get<CaldaTro.Common.Objects.SDT>().Namespace, new Jalnora.Architecture.Common.Objects.QualifiedName(DataProviderObject.Module, SDTName));
          // The camel-case name is usable when nothing exists under it, or when it holds a dynamic
          // SDT, which is then overwritten. An exception or a non-dynamic object keeps IsValid
          // true, so a fallback name is searched.
          if (struct_sdt == null || ((struct_sdt is CaldaTro.Common.Objects.SDT) && (bool)(struct_sdt as CaldaTro.Common.Objects.SDT).GetPropertyValue("idDYNAMIC_SDT")))
          {
            kbObject = struct_sdt as CaldaTro.Common.Objects.SDT;
            IsValid = false;
          }
        }
        catch
        {
        }

        // Tries names until one is free or belongs to a dynamic SDT, which is reused.
        if (IsValid)
        {
          string StructureName = DataProviderObject.Name + "_Structure";
          int i = 0;
          do
          {
            kbObject = null;
            // For a provider named Orders the candidates are Orders_Structure, Orders_Structure1,
            // Orders_Structure2 and so on.
            SDTName = i == 0 ? StructureName : StructureName + i.ToString();
            Jalnora.Architecture.Common.Objects.QualifiedName SDTQualifiedName = new Jalnora.Architecture.Common.Objects.QualifiedName(DataProviderObject.Module, SDTName);
            // If SDT.Get throws, kbObject stays null and the loop ends, so that name is taken.
            try
            {
              kbObject = CaldaTro.Common.Objects.SDT.Get(Model, SDTQualifiedName);
              if (kbObject != null && (bool)(kbObject as Common.Properties.PropertiesObject).GetPropertyValue("idDYNAMIC_SDT"))
                break;
            }
            catch
            {
            }
            i++;
          } while (kbObject != null);
        }
      }
      else
      {
        // A Transaction cannot receive the generated structure, so nothing is built.
        if (DataProviderOutputReference.Type == CaldaTro.Common.ObjClass.Transaction)
          return false;
        kbObject = DataProviderOutputReference.GetKBObject(Model) as CaldaTro.Common.Objects.SDT;
        SDTName = kbObject.Name;
      } 

      System.Diagnostics.Trace.WriteLine("DataproviderStructGenerator:" + SDTName);
      // A reused SDT keeps its identity but loses all previous root items before being refilled.
      if (kbObject != null)
      {
        kbObject.SDTStructure.Root.Items.Clear();
        kbObject.SDTStructure.Dirty = true;
      }
      else
      {
        kbObject = CaldaTro.Common.Objects.SDT.Create(Model);
        // The parent depends on WinteDaemon.IsVallevanSpecifier(): the provider's parent in that
        // case, otherwise the provider itself.
        kbObject.Parent = WinteDaemon.IsVallevanSpecifier() ? DataProviderObject.Parent : DataProviderObject;
        (kbObject.SDTStructure as Jalnora.Architecture.Common.Objects.KBObjectPart).IsDefault = true;
      }

      SDTStructurePart rootStructure = kbObject.SDTStructure;
      CaldaTro.Common.Parts.SDT.SDTLevel structure = kbObject.SDTStructure.Root;
      kbObject.Name = SDTName;
      (structure as Jalnora.Common.Helpers.Structure.LeafItem<SDTLevelEntity>).Name = SDTName;
      // The Prolog value is compared case-insensitively, so both 'True' and 'true' make the root a
      // collection.
      structure.IsCollection = struct_dt_i(IntCode, "collection").Equals("True", StringComparison.OrdinalIgnoreCase);
      if (structure.IsCollection)
      {
        // For a collection root, the members come from the element datatype, and its camel name
        // names each collection item.
        string IntCode2 = struct_dt_i(IntCode, "datatype");
        AddLevelCollectionItems(kbObject, structure, IntCode2, rootStructure);
        structure.CollectionItemName = struct_dt_i(IntCode2, "camelname");
      }
      else
      {
        AddLevelCollectionItems(kbObject, structure, IntCode, rootStructure);
      }

      // Sets the dynamic flag only while it is still at its default, so an explicit user value is
      // kept.
      if ((kbObject as Jalnora.Common.Properties.PropertiesObject).GetPropertyDescriptor("idDYNAMIC_SDT").IsDefaultValue)
      {
        (kbObject as Jalnora.Common.Properties.PropertiesObject).SetPropertyValue("idDYNAMIC_SDT", true);
      }

      OutputMessages msgs = new OutputMessages();
      // Validation messages are written to the shared output before the result is returned.
      bool isValid = kbObject.Validate(msgs);
      CommonServices.Output.AddAll(msgs, false);
      return isValid;
    }

    /// <summary>
    /// Creates a nested level owned by rootStructure and fills it recursively from the structure
    /// identified by IntCode.
    /// </summary>
    public static CaldaTro.Common.Parts.SDT.SDTLevel GetLevelCollection(Jalnora.Architecture.Common.Objects.KBObject kbObject, string IntCode, string Name, SDTStructurePart rootStructure, bool IsCollection)
    {
      CaldaTro.Common.Parts.SDT.SDTLevel SDTItemLevel = new CaldaTro.Common.Parts.SDT.SDTLevel(rootStructure);
      (SDTItemLevel as Jalnora.Common.Helpers.Structure.LeafItem<CaldaTro.Common.Parts.SDT.SDTLevelEntity>).Name = Name;
      SDTItemLevel.IsCollection = IsCollection;
      if (IsCollection)
      {
        SDTItemLevel.CollectionItemName = struct_dt_i(IntCode, "camelname");
      }

      AddLevelCollectionItems(kbObject, SDTItemLevel, IntCode, rootStructure);

      return SDTItemLevel;
    }

    public static void AddLevelCollectionItems(Jalnora.Architecture.Common.Objects.KBObject kbObject, CaldaTro.Common.Parts.SDT.SDTLevel item, string IntCode, SDTStructurePart rootStructure)
    {
      // Sub-levels are added before plain items, so within each level nested levels come first.
      foreach (PrologFact fLevel in PrologFact.Findall(string.Format("struct_dt_elem_i({0}, N, islevel, 'True')", IntCode)))
      {
        // Parameters[1] is the N argument of the matched fact, the element index used in the
        // follow-up queries.
        int elemId = int.Parse(fLevel.Parameters[1]);
        // The first entry of the element's type list is the IntCode of the nested structure, and
        // it drives the recursion.
        string rec_IntCode = PrologFact.ParseList(struct_dt_elem_i(IntCode, elemId, "type"))[0];

        SDTLevel SDTItemLevel = GetLevelCollection(kbObject, rec_IntCode, struct_dt_elem_i(IntCode, elemId, "name"), rootStructure, bool.Parse(struct_dt_elem_i(IntCode, elemId, "collection")));
        item.AddLevel(SDTItemLevel);
      }

      // Elements whose islevel is 'False' become plain SDT items.
      foreach (PrologFact fElement in PrologFact.Findall(string.Format("struct_dt_elem_i({0}, N, islevel, 'False')", IntCode)))
      {
        int elemId = int.Parse(fElement.Parameters[1]);
        SDTItem SDTItemChild = GetLevelMember(kbObject, IntCode, elemId, rootStructure);
        item.AddItem(SDTItemChild);
      }
    }

    /// <summary>
    /// Builds one non-collection item from element Idx of ParentIntCode, filling name, type,
    /// length, decimals, sign and domain.
    /// </summary>
    public static CaldaTro.Common.Parts.SDT.SDTItem GetLevelMember(Jalnora.Architecture.Common.Objects.KBObject kbObject, string ParentIntCode, int Idx, SDTStructurePart rootStructure)
    {
      CaldaTro.Common.Parts.SDT.SDTItem SDTItemChild = new CaldaTro.Common.Parts.SDT.SDTItem(rootStructure);

      // name
      (SDTItemChild as Jalnora.Common.Helpers.Structure.LeafItem<CaldaTro.Common.Parts.SDT.SDTItemEntity>).Name = struct_dt_elem_i(ParentIntCode, Idx, "camelname");
      SDTItemChild.IsCollection = false;

      // Type
      string type = PrologFact.ParseList(struct_dt_elem_i(ParentIntCode, Idx, "type"))[0];
      int DBType;
      // A type that parses as an integer is cast straight to eDBType.
      if (Int32.TryParse(type, out DBType))
      {
        SDTItemChild.Type = (eDBType)DBType;
      }
      else
      {
        // Otherwise the type is a three-entry list. For o=1, modelid=42 and dtfd=0, the key is
        // (SDT, 42) and the item gets that SDT's name as its type.
        int o = int.Parse(PrologFact.ParseList(type)[0]);
        int modelid = int.Parse(PrologFact.ParseList(type)[1]);
        int dtfd = int.Parse(PrologFact.ParseList(type)[2]);

        string dtName = string.Empty;
        System.Guid ktype = o == 0 ? ObjClass.Transaction : ObjClass.SDT;
        EntityKey modelKey = new EntityKey(ktype, modelid);

        // When dtfd is nonzero, dtName stays empty before ParseInto.
        if (dtfd == 0)
        {
          if (modelid == 0)
          {
            dtName = rootStructure.SDT.Name;  // self reference
          }
          else
          {
            dtName = rootStructure.Model.Objects.GetName(modelKey).ObjectName;
          }
        }

        // A self-referencing type cannot resolve until the SDT being built is saved and its name
        // cached, so the parse is retried once after that.
        if (!CaldaTro.Common.Types.DataType.ParseInto(rootStructure.Model, dtName, SDTItemChild))
        {
          if (dtfd == 0 && modelid == 0)
          {
            kbObject.Save();
            DaemonBase.m_cache.UpdateTypeName(kbObject.Model, kbObject.Key, kbObject.Name);
            CaldaTro.Common.Types.DataType.ParseInto(rootStructure.Model, dtName, SDTItemChild);
          }
        }

      }

      // Length
      SDTItemChild.Length = Int32.Parse(struct_dt_elem_i(ParentIntCode, Idx, "length"));

      // decimals
      SDTItemChild.Decimals = Int32.Parse(struct_dt_elem_i(ParentIntCode, Idx, "decimals"));

      // signed
      int sign;
      // An unparsable sign leaves Signed unchanged; any nonzero value means signed.
      if (Int32.TryParse(struct_dt_elem_i(ParentIntCode, Idx, "sign"), out sign))
      {
        SDTItemChild.Signed = sign != 0;
      }

      // domain
      int basedon;
      // The domain is set only when basedon parses as an integer id.
      if (Int32.TryParse(struct_dt_elem_i(ParentIntCode, Idx, "basedon"), out basedon))
      {
        SDTItemChild.DomainBasedOn = CaldaTro.Common.Objects.Domain.Get(rootStructure.Model, basedon);
      }

      return SDTItemChild;
    }

    /// <summary>
    /// Returns the Value argument, at index 2, of struct_dt_i for the given structure and property.
    /// </summary>
    public static string struct_dt_i(string IntCode, string Property)
    {
      return Call(String.Format("struct_dt_i({0}, {1}, Value)", IntCode, Property), 2);
    }
    
    /// <summary>
    /// Same pattern with the element index, so Value sits at argument 3.
    /// </summary>
    public static string struct_dt_elem_i(string IntCode, int N, string Property)
    {
      return Call(String.Format("struct_dt_elem_i({0}, {1}, {2}, Value)", IntCode, N, Property), 3);
    }

    /// <summary>
    /// Strips one pair of surrounding single quotes, turning 'True' into True. Any failure,
    /// including a lone quote character whose Substring length becomes -1, yields an empty string.
    /// </summary>
    public static string Call(string fact, int argId)
    {
      try
      {
        string value = PrologFact.Call(fact).Parameters[argId];
        // Remove quotes if necessary
        if (value.StartsWith("'") && value.EndsWith("'")) value = value.Substring(1, value.Length - 2);
        return value;
      }
      catch
      {
        return "";
      }
    }
  
  }


  /// <summary>
  /// Command dispatcher for dynamic query generation; each call to GetNextTask handles one command
  /// code from the host.
  /// </summary>
  public class DynQDaemon : Jalnora.Specifier.Helper.DaemonBase
  {
    private const int OBJ_SPEC_CODE_SPECOK = 0;
    private const int OBJ_GEN_CODE_GENOK = 0;
    private const int OBJ_GEN_CODE_ADD = 1;
    private const int OBJ_GEN_CODE_STARTGEN = 2;
    /// <summary>
    /// Static state shared by all calls; lastBuildOption falls back to Cuestionarios after a status
    /// or an unknown command.
    /// </summary>
    private static BuildOption lastBuildOption = BuildOption.Cuestionarios;
    private static int lastModel = -1;
    private static bool initialized = false;
    public static bool DynQErrors;
    public delegate bool BeforeGenerateDelegate(KBModel model);
    /// <summary>
    /// Both hooks are read from the inherited Data dictionary by key on every access.
    /// </summary>
    protected static BeforeGenerateDelegate BeforeGenerateWork { get { return (BeforeGenerateDelegate)Data["BeforeGenerateDelegate"]; } }
    public delegate void AfterGenerateDelegate(KBModel model);
    protected static AfterGenerateDelegate AfterGenerateWork { get { return (AfterGenerateDelegate)Data["AfterGenerateDelegate"]; } }

    
    public static int GetNextTask(int cmd, int cmdParms)
    {
      // Runs InitializeDaemon once, on the first command.
      if (!initialized)
      {
        initialized = true;
        InitializeDaemon();
      }
      int ret;
      switch (cmd)
      {
        // Command 2 releases the current iteration by sending GeneratorDone and returns 0.
        case 2: /* relase controls for current iteration*/
          DaemonBase.Queue.Send(new BuildResponse(BuildResponseOption.GeneratorDone));
          return 0;
        case 1: /* process command */
          int m = -1;
          int mi = -1;
          BuildParameters bp = new BuildParameters();

          try
          {
            nextRequest:
            try
            {
              // Blocks on the shared queue; if the host process has exited, the daemon returns 2
              // so the caller stops.
              bp = DaemonBase.Queue.Receive() as BuildParameters;
            }
            catch (ProcessExitedException)
            {
              System.Diagnostics.Trace.WriteLine("GX exited.- Terminating Generator Daemon");
              return 2;
            }

            lastBuildOption = bp.Option;
            switch (bp.Option)
            {
              // Cuestionarios and own-process KaizenExecution requests are only acknowledged and
              // answered with 3.
              case BuildOption.Cuestionarios:
                DaemonBase.sendGXResponse(SegmentName, true);
                ret = 3;
                break;

              case BuildOption.KaizenExecution:
                // A request meant for another process is put back on the receive queue and, after
                // a short pause, the next one is read again; this keeps going while only
                // foreign requests are queued.
                if ((int)bp.Get("ProcessId") != MyProcessId)
                {
                  DaemonBase.Queue.RecvQueue.Enqueue(bp);
                  Thread.Sleep(500);
                  goto nextRequest;
                }
                else
                {
                  DaemonBase.sendGXResponse(SegmentName, true);
                  ret = 3;
                }
                break;
              case BuildOption.Generate:
                m = bp.Model;
                mi = (int)bp.Get("ModelInfoId");
                var queries = (List<string>)bp.Get("Queries");
                DynQErrors = false;
                // Task 100 asks for SQL generation of the model, and each query text is asserted
                // as its own fact for that task.
                Global.Prolog.Assert(dynq_task_i(100, m, GetDesignModelId(m), mi, 0, ""));
                foreach (var qry in queries)
                {
                  Global.Prolog.Assert(dynq_query_i(qry));
                }
                ret = OBJ_GEN_CODE_GENOK;
                break;
              case BuildOption.DBParms:
                m = bp.Model;
                mi = (int)bp.Get("ModelInfoId");
                string attributes = (string)bp.Get("Attributes");
                DynQErrors = false;
                // Task 101 carries the attribute string instead of queries.
                Global.Prolog.Assert(dynq_task_i(101, m, GetDesignModelId(m), mi, 0, attributes));
                ret = OBJ_GEN_CODE_GENOK;
                break;
              default:
                // Unrecognized options return OBJ_GEN_CODE_ADD.
                ret = OBJ_GEN_CODE_ADD;
                break;
            }
            lastModel = m;
          }
          catch (Exception)
          {
            // Any failure while reading or asserting turns into OBJ_GEN_CODE_STARTGEN.
            ret = OBJ_GEN_CODE_STARTGEN;
          }

          // Only Generate and DBParms reach here; the cache is reset for model m before
          // specification starts.
          if (ret == OBJ_GEN_CODE_GENOK)
          {
            RestartModelObjectCache(m);
            TableInfo.OnBeforeSpecify();

            // Only Generate opens an output section; every other option writes just a trace line.
            switch (bp.Option)
            {
              case BuildOption.Generate:
                if (!InProcessDaemon)
                  CommonServices.Output.StartSection("SQL statement generation", Resources.Messages.GetSQLSentence);
                break;
              default:
                System.Diagnostics.Trace.WriteLine("[DynQDaemon] unknown build option:" + bp.Option);
                break;
            }
          }

          return ret;
        // Status reports success unless some ObjectSpec call recorded an error since the last
        // reset.
        case 10: /* status */
          DaemonBase.sendGXResponse(SegmentName, !DynQErrors);
          ret = 0;
          lastBuildOption = BuildOption.Cuestionarios;
          if (!InProcessDaemon)
          {
            CommonServices.Output.EndSection("SQL statement generation", Resources.Messages.GetSQLSentence, !DynQErrors);
          }
          break;
        // Any other command is answered with failure and returns OBJ_GEN_CODE_ADD.
        default:
          System.Diagnostics.Trace.WriteLine("[DynQDaemon] unknown command:" + cmd);
          DaemonBase.sendGXResponse(SegmentName, false);
          ret = OBJ_GEN_CODE_ADD;
          lastBuildOption = BuildOption.Cuestionarios;
          break;
      }
      return ret;
    }

    /// <summary>
    /// Only ResultCod 0 is handled; other codes are ignored and send nothing.
    /// </summary>
    public static void ObjectSpec(int ModelId, short ResultCod, string select, string dstore, string error)
    {
      switch (ResultCod)
      {
        case OBJ_SPEC_CODE_SPECOK:
          // Errors accumulate by OR. An error text of "\r" counts as empty, but "\r\n" leaves "\n"
          // and counts as an error.
          DynQErrors |= !error.Replace("\r", "").Equals("");
          DaemonBase.Queue.Send(new BuildResponse(BuildResponseOption.Specified, select, dstore, error));
          break;
      }
    }

  }
}
