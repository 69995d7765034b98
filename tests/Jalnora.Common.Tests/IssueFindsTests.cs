/*
 * Checks that the hierarchy item factory gives a separate item and data object on each Create
 * call, and that a report border conversion keeps a rectangle's corner.
 */
using System.Drawing;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Hierarchy;
using Xunit;

namespace Jalnora.Common.Tests
{
    public class HierarchyAndReportUnitsFindsTests
    {
        /// <summary>
        /// An empty class registered with AddType; the test then asks the factory for the kind
        /// "Report".
        /// </summary>
        public class Report
        {
        }

        [Fact]
        public void HierarchyItemFactoryCreatesANewItemAndDataOnEachCall()
        {
            HierarchyItemFactory factory = new HierarchyItemFactory();
            factory.AddType<Report>();
            IHierarchyItem first = factory.Create("Report");
            IHierarchyItem second = factory.Create("Report");
            first.Name = "Sales";

            Assert.Null(second.Name);
            Assert.NotSame(first.Data, second.Data);
            Assert.Equal("Report", second.Kind);
        }

        [Fact]
        public void InnerToCenteredBordersKeepsTheCornerAndGrowsRightAndDown()
        {
            // With a border of 5, X and Y stay at 10, width 100 becomes 104 and height 50 becomes
            // 54.
            Assert.Equal(new Rectangle(10, 10, 104, 54), ReportUnits.InnerToCenteredBorders(new Rectangle(10, 10, 100, 50), 5));
        }
    }
}
