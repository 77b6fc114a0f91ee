/*
 * Estimates how much storage is left in a SQL Server database and turns that figure into an XAF
 * toast message. GetRemainingSpace returns megabytes, or a negative value when there is no size
 * cap. IsWarningNeeded and GetMessageOptions then judge that value against WarningTreshold (500)
 * and CriticalTreshold (200).
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Helpers;
using DevExpress.Xpo.Helpers;
using DevExpress.Xpo.Metadata;
using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Text;

namespace lit.Module.Utils
{
    public class DB
    {
        public const int WarningTreshold = 500;
        public const int CriticalTreshold = 200;
        /// <summary>
        /// Returns the capped maximum size minus the space used by the first file row, in whole
        /// megabytes.
        /// </summary>
        public static int GetRemainingSpace(Session session)
        {
            var culture = CultureInfo.CurrentCulture;

            StringBuilder SQLTestQuery = new StringBuilder();

            SQLTestQuery.Append("select");
            SQLTestQuery.Append(" SQL_Server_Version = @@version,");
            SQLTestQuery.Append(" SQL_Server_Edition = serverproperty('Edition'),");
            SQLTestQuery.Append(" SQL_Server_Name = serverproperty('ServerName'),");
            SQLTestQuery.Append(" Database_Name = a.Name,");
            // The result columns are read by position: version, edition, server name, file name,
            // maximum size (index 4), used size (index 5), growth. The cap applies only when
            // EngineEdition is 1 or 4. It is 2048 MB on 8.x, 4096 MB on 9.x and 10.0, and 10240 MB
            // otherwise; any other edition gets -1.
            SQLTestQuery.Append(" Maximum_Database_Size_MB = case" +
                " when serverproperty('EngineEdition') in (1, 4)" +
                " then case" +
                " when cast(serverproperty('ProductVersion') as nvarchar(128)) like '8.%' then 2048" +
                " when cast(serverproperty('ProductVersion') as nvarchar(128)) like '9.%' then 4096" +
                " when cast(serverproperty('ProductVersion') as nvarchar(128)) like '10.0%' then 4096" +
                " else 10240 end" + " else -1 end,");
            // SpaceUsed counts 8 KB pages, so dividing by 128 gives megabytes.
            SQLTestQuery.Append(" Data_Size_MB = convert(decimal(12, 2), round(fileproperty(a.name, 'SpaceUsed') / 128.000, 2)),");
            SQLTestQuery.Append(" Available_Growth_MB = case" +
                " when serverproperty('EngineEdition') in (1, 4)" +
                " then case" +
                " when cast(serverproperty('ProductVersion') as nvarchar(128)) like '8.%' then 2048" +
                " when cast(serverproperty('ProductVersion') as nvarchar(128)) like '9.%' then 4096" +
                " when cast(serverproperty('ProductVersion') as nvarchar(128)) like '10.0%' then 4096" +
                " else 10240 end end" +
                " -convert(decimal(12, 2), round(fileproperty(a.name, 'SpaceUsed') / 128.000, 2))");
            SQLTestQuery.Append(" from sys.database_files a" +
                " --sys.sysfiles a");
            SQLTestQuery.Append(" where a.name not like '%_Log';");

            DevExpress.Xpo.DB.SelectedData sdSqlTest = session.ExecuteQuery(SQLTestQuery.ToString());
            // Both values are parsed with the current culture, matching how the decimal was turned
            // into text, so the decimal separator agrees. The cast to int drops the fraction:
            // 9800.75 becomes 9800.
            var dbSizeResult = (int)float.Parse(sdSqlTest.ResultSet[0].Rows[0].Values[4].ToString(), culture); //4					
            var dbAvailableSpaceResult = (int)float.Parse(sdSqlTest.ResultSet[0].Rows[0].Values[5].ToString(), culture); //5

            // A negative maximum means the edition has no known cap, and that -1 is passed
            // straight back for IsWarningNeeded to ignore.
            if (dbSizeResult < 0) return dbSizeResult; // unable to get that information so lets quietly retun -1

            // Example: a cap of 10240 and 9800.75 MB used give 10240 - 9800 = 440 MB left. That is
            // at or under 500, so a warning is needed, and GetMessageOptions picks Warning because
            // 440 is not below 200.
            var dbEmptySpaceResult = dbSizeResult - dbAvailableSpaceResult;

            return dbEmptySpaceResult; ;
        }

        public static bool IsWarningNeeded(int size)
        {
            // -1 stands for no known cap, so it never triggers a warning, even though it is below
            // the threshold.
            if (size != -1)
            {
                if (size <= WarningTreshold)
                {
                    return true;
                }
            }
            return false;
        }

        public static MessageOptions GetMessageOptions(int size)
        {
            var msg = new MessageOptions();
            // Duration is in milliseconds, so the toast stays for ten seconds.
            msg.Duration = 10000;
            msg.Message = $"Preostalo je još {size}Mb slobodnog prostora za pohranu podataka.";
            msg.Win.Type = WinMessageType.Toast;
            // Below 200 gives Error, 200 to 499 gives Warning, and anything else, including -1,
            // gives Info.
            if (size < CriticalTreshold)
            {
                msg.Type = InformationType.Error;
            }
            else if (size < WarningTreshold)
            {
                msg.Type = InformationType.Warning;
            }
            else
            {
                msg.Type = InformationType.Info;
            }

            return msg;
        }
    }
}
