namespace Jalnora.Common.Helpers
{
    /// <summary>
    /// Helperclass for math operations.
    /// </summary>
    public static class MathHelper
    {
        /// <summary>
        /// Devide two integers and round the result.
        /// </summary>
        /// <param name="divisor">The dividend.</param>
        /// <param name="dividend">The devisor.</param>
        /// <returns>The rounded result of the devision.</returns>
        public static int RoundedIntegerDivision(int divisor, int dividend)
        {
            // Adds half the second argument before truncating, so 7 and 2 give (7+1)/2 = 4. Only
            // rounds correctly for non-negative operands; zero as second argument throws.
            return (divisor + (dividend / 2)) / dividend;
        }

        /// <summary>
        /// Devide two integers and ceil the result.
        /// </summary>
        /// <param name="divisor">The dividend.</param>
        /// <param name="dividend">The devisor.</param>
        /// <returns>The ceiled result of the devision.</returns>
        public static int CeilingIntegerDivision(int divisor, int dividend)
        {
            // Adds one less than the second argument before truncating, so 7 and 2 give (7+1)/2 =
            // 4 and 6 and 2 give 3. Assumes non-negative operands.
            return (divisor + (dividend - 1)) / dividend;
        }
    }
}
