/*
 * Describes a workflow method: its name, a return type that stays null unless set, its input
 * parameter types in the order read, and a flag for a WorkflowError output. The parameter list is
 * created on first access.
 */
using System.Collections.Generic;

namespace Jalnora.Aldanix.BL.KBConversion
{
	public class Gx90WapiMethod
	{
		private string m_Name;
		private Gx90WapiMemberType m_ReturnType;
		private List<Gx90WapiMemberType> m_InputParameters;
		private bool m_ReturnsError;

		public string Name { get { return m_Name; } set { m_Name = value; } }
		public Gx90WapiMemberType ReturnType { get { return m_ReturnType; } set { m_ReturnType = value; } }

		public IList<Gx90WapiMemberType> InputParametersTypes
		{
			get
			{
				if (m_InputParameters == null)
				{
					m_InputParameters = new List<Gx90WapiMemberType>();
				}

				return m_InputParameters;
			}
		}

		public bool ReturnsError { get { return m_ReturnsError; } set { m_ReturnsError = value; } }
	}
}
