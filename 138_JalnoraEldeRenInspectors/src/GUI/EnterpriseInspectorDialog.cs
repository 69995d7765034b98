using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Jalnora.EldeRen.Inspectors;

namespace Jalnora.EldeRen.Inspectors
{
	/// <summary>
	/// Picks the SAP business objects to import: a search by name (the system's BAPI object types),
	/// the objects checked, the module and the prefix of the names; Import reads each object's key
	/// fields, methods and their parameters and hands them to the inspector (ImportSet). A saved
	/// definitions file (LoadDefinitions) gives the objects without a connection.
	/// </summary>
	public class EnterpriseInspectorDialog : Form
	{
		private readonly TextBox m_Pattern = new TextBox();
		private readonly TextBox m_Module = new TextBox();
		private readonly TextBox m_Prefix = new TextBox();
		private readonly CheckedListBox m_Objects = new CheckedListBox();
		private List<BAPIObject> m_Classes = new List<BAPIObject>();

		public EnterpriseInspectorDialog()
		{
			Text = global::EnterpriseInspector.Properties.Resources.Name;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new System.Drawing.Size(460, 400);
			AddLabel("Object name", 15);
			m_Pattern.Text = "*";
			m_Pattern.SetBounds(110, 12, 255, 20);
			Button search = new Button();
			search.Text = "Search";
			search.SetBounds(370, 10, 75, 23);
			search.Click += delegate { Search(); };
			m_Objects.CheckOnClick = true;
			m_Objects.SetBounds(12, 42, 433, 250);
			AddLabel("Module", 305);
			m_Module.Text = "SAP";
			m_Module.SetBounds(110, 302, 335, 20);
			AddLabel("Prefix", 333);
			m_Prefix.SetBounds(110, 330, 335, 20);
			Button import = new Button();
			import.Text = "Import";
			import.SetBounds(290, 365, 75, 23);
			import.Click += delegate { Import(); };
			Button close = new Button();
			close.Text = "Close";
			close.DialogResult = DialogResult.Cancel;
			close.SetBounds(370, 365, 75, 23);
			Controls.AddRange(new Control[] { m_Pattern, search, m_Objects, m_Module, m_Prefix, import, close });
			CancelButton = close;
		}

		private void AddLabel(string text, int top)
		{
			Label label = new Label();
			label.Text = text;
			label.SetBounds(12, top, 95, 20);
			Controls.Add(label);
		}

		/// <summary>
		/// The inspector the chosen objects are handed to.
		/// </summary>
		public Jalnora.EldeRen.Inspectors.EnterpriseInspector SapInspector { get; set; }

		private SAPBAPIExplorer Explorer
		{
			get { return new SAPBAPIExplorer(SAPConnectionManager.Instance().ConnectionName); }
		}

		private void Search()
		{
			m_Objects.Items.Clear();
			foreach (SAPItem row in Explorer.ReadBAPIList(m_Pattern.Text.Trim(), true).Values)
			{
				BAPIObject bapiObject = new BAPIObject();
				SAPHelpers.fillObjectInfo(bapiObject, row);
				bapiObject.Name = bapiObject.InternalId;
				m_Objects.Items.Add(new Choice(bapiObject));
			}
		}

		/// <summary>
		/// Reads an object's key fields, methods and their parameters from the system.
		/// </summary>
		private static void ReadMembers(SAPBAPIExplorer explorer, BAPIObject bapiObject)
		{
			bapiObject.KeyFields = new List<BAPIField>();
			foreach (SAPItem row in explorer.GetBAPIFields(bapiObject.InternalId).Values)
			{
				bapiObject.KeyFields.Add(SAPHelpers.fillKeyFieldInfo(bapiObject, row));
			}
			bapiObject.Methods = new List<BAPIFunction>();
			foreach (SAPItem row in explorer.GetBAPIMethods(bapiObject.InternalId).Values)
			{
				BAPIFunction method = SAPHelpers.fillFunctionInfo(bapiObject, row);
				method.Parameters = new List<BAPIParameter>();
				foreach (SAPItem parameter in explorer.GetMthParameters(bapiObject.InternalId, method.Name).Values)
				{
					method.Parameters.Add(SAPHelpers.fillParamInfo(0, parameter));
				}
				bapiObject.Methods.Add(method);
			}
		}

		private void Import()
		{
			SAPBAPIExplorer explorer = Explorer;
			m_Classes = new List<BAPIObject>();
			foreach (Choice choice in m_Objects.CheckedItems)
			{
				choice.Object.GxModule = m_Module.Text.Trim();
				ReadMembers(explorer, choice.Object);
				m_Classes.Add(choice.Object);
			}
			if (m_Classes.Count > 0)
			{
				SapInspector.ImportSet(m_Module.Text.Trim(), m_Prefix.Text.Trim(), m_Classes);
			}
		}

		/// <summary>
		/// Reads the objects to import from a definitions file (the objects, their key fields,
		/// methods and parameters as DataContractSerializer writes a list of BAPIObject, keeping
		/// object references: a method points back at its object).
		/// </summary>
		public void LoadDefinitions(string fileName)
		{
			DataContractSerializer serializer = new DataContractSerializer(typeof(List<BAPIObject>), null, int.MaxValue, false, true, null);
			using (FileStream stream = File.OpenRead(fileName))
			{
				m_Classes = (List<BAPIObject>)serializer.ReadObject(stream);
			}
		}

		public List<BAPIObject> GetClasses()
		{
			return m_Classes;
		}

		private sealed class Choice
		{
			public Choice(BAPIObject bapiObject)
			{
				Object = bapiObject;
			}

			public BAPIObject Object { get; private set; }

			public override string ToString()
			{
				return Object.Shortname + " (" + Object.InternalId + ") " + Object.Description;
			}
		}
	}
}
