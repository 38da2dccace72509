/*
 * Lists the database compatibility levels a build can target. Each value is the SQL Server
 * compatibility level number, such as 110 for SQL Server 2012, and each Description gives the
 * display name.
 */
namespace SelsaRen.Build.Core.Enums
{
    public enum DatabaseCompatibilityLevel
    {
        [System.ComponentModel.Description("None")]
        None = 0,
        [System.ComponentModel.Description("SQL Server 2005")]
        SQL2005 = 90,
        [System.ComponentModel.Description("SQL Server 2008")]
        SQL2008 = 100,
        [System.ComponentModel.Description("SQL Server 2012")]
        SQL2012 = 110,
        [System.ComponentModel.Description("SQL Server 2014")]
        SQL2014 = 120,
        [System.ComponentModel.Description("SQL Server 2016")]
        SQL2016 = 130,
        [System.ComponentModel.Description("SQL Server 2017")]
        SQL2017 = 140,
        [System.ComponentModel.Description("SQL Server 2019")]
        SQL2019 = 150,
        /// <summary>
        /// Negative, so numeric comparisons order it below None and every versioned level.
        /// </summary>
        [System.ComponentModel.Description("SQL Server Azure")]
        AzureSQLDatabase = -110
    }
}
