/*
 * Names database engines, each pinned to an explicit integer value.
 */
namespace Vallevan.Configuration
{
    public enum DatabaseEngineType {
        SqlServer = 0,
        SqlServerMobile = 1,
        Access = 2,
        Oracle = 3,
        DB2 = 4,
        MySql = 5,
        ISeries = 6,
    }
}
