using System;
using System.Collections.Generic;
using System.Xml;
using GeneXus.Application;
using PelnoDor.Programs.Common;

namespace PelnoDor.Programs
{
	/// <summary>
	/// The workflow engine's deployer: imports a deploy package's BPDeploy.xml (071's export: data lines of a type,
	/// each a list of Name/Value properties) into the engine's tables: the roles (RolDefinition lines, wfrole), the
	/// server's preferences (Preference lines, wfpreference's values), the rules (Application lines of type R, wfapplication; their XML from the ApplicationRule lines,
	/// wfapplicationrule), and each process (Process line, wfprocessdefinition) with its activities (Activity lines,
	/// wftask: initial when its position is first, final when last), the roles they are offered to (Activity1,
	/// wftaskrole), its routes (ProcessNet1, the successors: wftransition, connector type F fixed as N, O optional,
	/// C conditional with its condition rule and default flag) and its relevant data (RelevantData, wfappdatadef).
	/// A process already deployed (the same id) is replaced by the new definition, as a new version unless the
	/// new-version argument is 0. Started by BPDeployer as apwfimpact.exe "BPDeploy.xml" newversion 1 0 0 conversion;
	/// answers &gt;&gt;SUCCESS.
	/// </summary>
	public static class apwfimpact
	{
		public static int Main(string[] args)
		{
			return WFDeploy.Run(() =>
			{
				WFDeploy.Connect(args);
				bool newVersion = args.Length < 2 || args[1] != "0";
				XmlDocument deploy = new XmlDocument();
				deploy.XmlResolver = null;
				deploy.Load(args[0]);
				var context = new GxContext();
				try
				{
					// Role 0 (the public role) keeps its number in the auto-numbered wfrole.
					WFData.Execute(context, "SET SESSION sql_mode = CONCAT(@@sql_mode, ',NO_AUTO_VALUE_ON_ZERO')");
					foreach (var role in Lines(deploy.DocumentElement, "Roles/DataLines", "RolDefinition"))
						WFData.Execute(context, "INSERT INTO wfrole (roleid, rolename, roleguid) VALUES (@p0, @p1, @p2) ON DUPLICATE KEY UPDATE rolename = @p1, roleguid = @p2",
							Int(role, "PWFRolCod"), Value(role, "PWFRolDsc"), Value(role, "PWFRolUID"));
					foreach (var app in Lines(deploy.DocumentElement, "Applications/DataLines", "Application"))
						WFData.Execute(context, "REPLACE INTO wfapplication (appguid, appname, fullname, filename, isrule, apptype) VALUES (@p0, @p1, @p1, @p2, @p3, @p4)",
							Value(app, "PWFAppUID"), Value(app, "PWFAppFullName"), Value(app, "PWFAppFileName"), Value(app, "PWFAppType") == "R" ? 1 : 0, Value(app, "PWFAppType"));
					foreach (var rule in Lines(deploy.DocumentElement, "Applications/DataLines", "ApplicationRule"))
						WFData.Execute(context, "REPLACE INTO wfapplicationrule (appguid, prcdefguid, rulecode) VALUES (@p0, @p1, @p2)",
							Value(rule, "PWFRuleUID"), Value(rule, "PWFRulePrcUID"), Value(rule, "PWFRuleCode"));
					foreach (var preference in Lines(deploy.DocumentElement, "Preferences/DataLines", "Preference"))
						WFData.Execute(context, "UPDATE wfpreference SET prefvalue = @p0 WHERE prefid = @p1", Value(preference, "WFPrefValue"), Int(preference, "WFPrefId"));
					foreach (XmlElement process in deploy.DocumentElement.SelectNodes("project-processes/project-process/Process/Data"))
						Console.WriteLine(ImportProcess(context, process, newVersion));
					context.CommitDataStores();
				}
				finally
				{
					context.CloseConnections();
				}
				Console.WriteLine(WFDeploy.Success);
				return 0;
			});
		}

		static string ImportProcess(IGxContext context, XmlElement data, bool newVersion)
		{
			var process = Lines(data, "DataLines", "Process")[0];
			int id = Int(process, "PWFPrcId");
			object[] deployed = WFData.Rows(context, "SELECT prcdefversion, created FROM wfprocessdefinition WHERE prcdefid = @p0", id).Find(r => true);
			short version = deployed == null ? (short)1 : (short)(WFData.Short(deployed[0]) + (newVersion ? 1 : 0));
			DateTime created = deployed == null ? DateTime.Now : WFData.Date(deployed[1]);
			foreach (string table in new[] { "wftask", "wftransition", "wftaskrole", "wfappdatadef" })
				WFData.Execute(context, "DELETE FROM " + table + " WHERE prcdefid = @p0", id);
			WFData.Execute(context, "REPLACE INTO wfprocessdefinition (prcdefid, prcdefname, prcdefdsc, prcdefversion, prcdefstate, created, updated, main, prcdefguid) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
				id, Value(process, "PWFPrcName"), Value(process, "PWFPrcDsc"), version, Value(process, "PWFPrcEnb") == "N" ? "D" : "E", created, DateTime.Now, Flag(process, "PWFPrcMain"), Value(process, "PWFPrcUID"));

			var activities = Lines(data, "DataLines", "Activity");
			foreach (var task in activities)
			{
				string position = Value(task, "PWFTaskType");
				WFData.Execute(context, "INSERT INTO wftask (prcdefid, taskid, taskname, initial, final, subprocess, application, previewapp, consultapp, cancollaborate, candelegate, workwithdocuments, adhoc, taskguid, activitycls, tasktype, eventtype, eventtarget, interrupts, timertype, completeapp) " +
					"VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19, @p20)",
					id, Int(task, "PWFTaskCod"), Value(task, "PWFTaskName"), position == "F" || position == "B" ? 1 : 0, position == "L" || position == "B" ? 1 : 0,
					Int(task, "PWFTaskPrcDefURN"), Value(task, "PWFTaskApp"), Value(task, "PWFTaskPreApp"), Value(task, "PWFTaskCnsApp"),
					Flag(task, "PWFTaskAloClb"), Flag(task, "PWFTaskAloDlg"), Flag(task, "PWFTaskObj"), Flag(task, "PWFTaskAdHoc"), Value(task, "PWFTaskUID"),
					Value(task, "PWFTaskCls") == "E" ? "E" : "T", Value(task, "PWFTaskCls"), Value(task, "PWFTaskEvnType"), Int(task, "PWFTaskEvntarget"), Int(task, "PWFTaskEvnInt"),
					Value(task, "WFTaskEvnTimType"), Value(task, "PWFTaskCmpApp"));
			}
			foreach (var taskRole in Lines(data, "DataLines", "Activity1"))
				WFData.Execute(context, "INSERT IGNORE INTO wftaskrole (prcdefid, taskid, roleid) VALUES (@p0, @p1, @p2)", id, Int(taskRole, "PWFTaskCod"), Int(taskRole, "PWFRolCod"));
			int routes = 0;
			foreach (var route in Lines(data, "DataLines", "ProcessNet1"))
			{
				// Fixed routes are always taken (N); deadline routes and associations are no routes of the engine's.
				string type = Value(route, "PWFNSPty");
				if (type != "F" && type != "O" && type != "C")
					continue;
				routes += WFData.Execute(context, "INSERT IGNORE INTO wftransition (prcdefid, fromtaskid, totaskid, routetype, conditionapp, isdefault) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
					id, Int(route, "PWFNetTaskCod"), Int(route, "PWFNSTaskCod"), type == "F" ? "N" : type, Value(route, "PWFNSCndPrg"), Int(route, "PWFNSDefault") != 0 ? 1 : 0);
			}
			foreach (var relevantData in Lines(data, "DataLines", "RelevantData"))
				WFData.Execute(context, "INSERT INTO wfappdatadef (prcdefid, appdataname, appdatatype, appdatalength, appdatadimension) VALUES (@p0, @p1, @p2, @p3, @p4)",
					id, Value(relevantData, "PWFAttId"), Value(relevantData, "PWFAttDType"), Int(relevantData, "PWFAttLen"), Int(relevantData, "PWFAttDim"));
			return string.Format("Process {0} deployed (version {1}): {2} activities, {3} routes.", Value(process, "PWFPrcName"), version, activities.Count, routes);
		}

		/// <summary>The data lines of the type under the path, each as its properties (the first of a repeated name).</summary>
		static List<Dictionary<string, string>> Lines(XmlElement parent, string path, string type)
		{
			var lines = new List<Dictionary<string, string>>();
			foreach (XmlElement line in parent.SelectNodes(path))
			{
				if (line["Type"]?.InnerText != type)
					continue;
				var properties = new Dictionary<string, string>();
				foreach (XmlElement property in line.SelectNodes("PropertiesValues/Properties/Property"))
					if (!properties.ContainsKey(property.GetAttribute("Name")))
						properties[property.GetAttribute("Name")] = property.GetAttribute("Value");
				lines.Add(properties);
			}
			return lines;
		}

		static string Value(Dictionary<string, string> line, string name)
		{
			string v;
			return line.TryGetValue(name, out v) ? v : "";
		}

		static int Int(Dictionary<string, string> line, string name)
		{
			int v;
			return int.TryParse(Value(line, name), out v) ? v : 0;
		}

		static int Flag(Dictionary<string, string> line, string name)
		{
			return Value(line, name) == "Y" ? 1 : 0;
		}
	}
}
