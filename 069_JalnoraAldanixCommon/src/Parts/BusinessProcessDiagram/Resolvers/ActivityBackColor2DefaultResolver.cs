/*
 * Supplies a default second background color for activities, chosen from the kind of object that
 * owns the property bag: tasks get a color picked by task type and subprocesses get a fixed color.
 * It has no dependencies, so the default does not depend on other property values.
 */
using System.Drawing;
using Jalnora.Common.Properties;
using static Jalnora.Common.Properties.PropertyManager;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers
{
    public class ActivityBackColor2DefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members
        private readonly string[] m_Dependencies = new string[0];

        /// <summary>
        /// Only a PropertyManager whose owner is a Task or SubProcess gives true; any other bag or
        /// owner gives false with a null value.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = null;
            PropertyManager manager = properties as PropertyManager;
            if (manager != null)
            {
                if (manager.Owner is Task)
                {
                    Task taskOwner = (Task)manager.Owner;

                    // None and Script share one color while User gets another.
                    switch (taskOwner.TaskType)
                    {
                        case Properties.Task.Type_Enum.None:
                            value = Color.FromArgb(255, 165, 195, 247);
                            break;
                        case Properties.Task.Type_Enum.Script:
                            value = Color.FromArgb(255, 165, 195, 247);
                            break;
                        case Properties.Task.Type_Enum.User:
                            value = Color.FromArgb(255, 214, 235, 132);
                            break;
                    }

                    // A task type not listed above still returns true, with the value left null.
                    return true;
                }
                if (manager.Owner is SubProcess)
                {
                    value = Color.FromArgb(255, 200, 45, 17);
                    return true;
                }
            }

            return false;
        }

        public string[] GetDependencies()
        {
            return m_Dependencies;
        }

        #endregion
    }
}
