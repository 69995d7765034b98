/*
 * Serializable holder for a project's name, namespace and an integer count, each a plain get/set
 * property over a private field with no validation.
 */
using System;
using System.Xml.Serialization;

namespace Jalnora.Aldanix.Interop.Deploy
{
    [Serializable]
    public class ProjectInfo
    {
        private string m_Name;
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        private string m_Namespace;
        public string Namespace
        {
            get { return m_Namespace; }
            set { m_Namespace = value; }
        }

        private int m_Count;
        public int Count
        {
            get { return m_Count; }
            set { m_Count = value; }
        }
    }
}
