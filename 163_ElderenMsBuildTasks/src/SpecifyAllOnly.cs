/*
 * Specifies every object of the model given by Model with the chosen build flags. Options exposes
 * the raw flag value. ForceRebuild, DetailedNavigation and CheckSpecification each set or clear
 * one bit of the same field, so setting them after Options changes its value.
 */
using CaldaTro.Common.Commands;
using CaldaTro.Common.Services;

namespace Elderen.MsBuild.Tasks
{
    public class SpecifyAllOnly : SpecifyOnlyBase
    {
        private BuildOptions m_Options;

        public int Options
        {
            set { m_Options = (BuildOptions)value; }
            get { return (int)m_Options; }
        }

        public bool ForceRebuild
        {
            get
            {
                return (m_Options & BuildOptions.ForceRebuild) != 0;
            }
            set
            {
                // For example, Options 0 with ForceRebuild true sets only that bit; setting it to
                // false clears just that bit and keeps the others.
                if (value) m_Options |= BuildOptions.ForceRebuild;
                else m_Options &= ~BuildOptions.ForceRebuild;
            }
        }

		public bool DetailedNavigation
		{
			get
			{
				return (m_Options & BuildOptions.DetailedNavigation) != 0;
			}
			set
			{
				if (value) m_Options |= BuildOptions.DetailedNavigation;
				else m_Options &= ~BuildOptions.DetailedNavigation;
			}
		}

		public bool CheckSpecification
		{
			get
			{
				return (m_Options & BuildOptions.CheckSpecification) != 0;
			}
			set
			{
				if (value) m_Options |= BuildOptions.CheckSpecification;
				else m_Options &= ~BuildOptions.CheckSpecification;
			}
		}

        protected override bool Specify()
        {
            var model = GetModel(Model);
			return CalroRaServices.Specifier.SpecifyAll(model, m_Options);
        }
    }
}
