/*
 * Loads variable id-to-name pairs from XML into a shared converter context and renames names the
 * knowledge base rejects. Each rename is recorded in the context's map, keyed by the lowercase old
 * name. GetVariableName later uses that map to swap in the new name and warn, so it depends on
 * LoadVariablesContext having run first. IsStandardVariable matches names against each object
 * type's standard variable names and caches those lists in the context.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Helpers.Xml;
using CaldaTro.Common;
using CaldaTro.Common.Parts.Variables;

namespace Jalnora.Packages.KnowledgeManager.Conversion
{
    internal class VariableConverter
    {
        public static bool LoadVariablesContext(XmlNodeList xmlVars, XpzConverter.ConverterContext ctxt)
        {
            if (xmlVars == null)
                return true;

            List<string> processedName = new List<string>();
            foreach (XmlNode node in xmlVars)
            {
                string varName = XmlNodeHelper.ReadStr(node, "Name");
                int id = XmlNodeHelper.ReadInt(node, "Id", 0);

                // When the node has no Id child, the id becomes -1 rather than the default 0.
                if (id == 0 && node.SelectSingleNode("Id") == null)
                    id = -1;

                // Names are compared case-insensitively, so a later node whose name differs only
                // in case is skipped and the first id keeps the name.
                if (!processedName.Contains(varName.ToLower()))
                {
                    ctxt.Variables[id] = varName;
                    processedName.Add(varName.ToLower());
                }
            }

            // Keys are copied first because the loop writes into ctxt.Variables while walking
            // them; this also covers entries already in the context.
            List<int> varids = new List<int>(ctxt.Variables.Keys);
            foreach (int id in varids)
            {
                string varname = ctxt.Variables[id];

                if (!string.IsNullOrEmpty(varname))
                {
                    string newVarname = varname;
                    // Los nombres de variables que empiezan con '_' o con un nro no son vlidos en la KB.
                    if (newVarname[0] == '_' || Char.IsNumber(newVarname[0]))
                        newVarname = newVarname.Insert(0, "V");

                    // Dots are replaced only when one appears after the first character, e.g.
                    // "a.b" becomes "a_b".
                    if (newVarname.IndexOf('.') > 0)
                        newVarname = newVarname.Replace('.', '_');

                    // Para los que cambio el nombre
                    if (newVarname != varname)
                    {
                        // Example: "_x" becomes "V_x"; if "v_x" is already used, "V_x1", then
                        // "V_x2", and so on are tried until one is free.
                        int i = 1;
                        string baseName = newVarname;
                        // Tiene que ser nico en el contexto
                        while (processedName.Contains(newVarname.ToLower()) || ctxt.VariablesMap.ContainsKey(newVarname.ToLower()))
                            newVarname = String.Format("{0}{1}", baseName, i++);

                        ctxt.Variables[id] = newVarname;
                        processedName.Add(newVarname.ToLower());
                        ctxt.VariablesMap.Add(varname.ToLower(), newVarname);
                    }
                }
            }

            return true;
        }

        public static bool IsStandardVariable(Guid objType, string name, XpzConverter.ConverterContext ctxt)
        {
            bool ret = false;
            // Variables standard del proc.
            string[] standardVariables;
            if (ctxt.StandardVariablesList.ContainsKey(objType))
                standardVariables = ctxt.StandardVariablesList[objType];
            else
            {
                // The fetched list is cached even when null, so each object type is looked up only
                // once per context.
                standardVariables = VariableDefinition.GetStandardVariablesNames(objType);
                ctxt.StandardVariablesList.Add(objType, standardVariables);
            }

            if (standardVariables != null && standardVariables.Length > 0)
            {
                // The loop stops at the first case-insensitive match.
                for (int i = 0; i < standardVariables.Length && !ret; i++)
                    ret |= String.Compare(name, standardVariables[i], true) == 0;
            }
            return ret;
        }

        public static string GetVariableName(string name, XpzConverter.ConverterContext ctxt)
        {
            if (!string.IsNullOrEmpty(name))
            {
                // Por si viene en la defincion del word.
                if (name[0] == '&')
                    name = name.Substring(1);

                if (ctxt.VariablesMap.Count > 0)
                {
                    if (ctxt.VariablesMap.ContainsKey(name.ToLower()))
                    {
                        CommonServices.Output.AddWarningLine(Jalnora.Packages.KnowledgeManager.Resources.Messages.FormatConversionRedefineInvalidVariableName(name, ctxt.VariablesMap[name.ToLower()]));
                        name = ctxt.VariablesMap[name.ToLower()];
                    }
                }
            }
            return name;
        }
    }
}
