using System.Configuration;
using System.Data;
using System.Data.Common;

namespace Liabrary
{
    public static class BaseClass
    {
        /// <summary>
        /// Runs the query and loads its rows into dt. The database is reached through the ADO.NET
        /// provider and connection string of App.config's "ConStr" connection.
        /// </summary>
        public static void FillTable(DataTable dt, string qry)
        {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["ConStr"];
            using (DbConnection con = DbProviderFactories.GetFactory(setting.ProviderName).CreateConnection())
            {
                con.ConnectionString = setting.ConnectionString;
                con.Open();
                using (DbCommand cmd = con.CreateCommand())
                {
                    cmd.CommandText = qry;
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                }
            }
        }

        /// <summary>
        /// The value as an SQL literal: with "D" the text is read as a date and written as
        /// 'yyyy-MM-dd'; otherwise it is quoted as text.
        /// </summary>
        public static string v2c(string value, string type)
        {
            if (type == "D")
            {
                return "'" + value.ToDateTime().ToString("yyyy-MM-dd") + "'";
            }
            return "'" + value.Replace("'", "''") + "'";
        }
    }
}
