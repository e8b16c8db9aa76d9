/*
 * Static state for the whole process: the current school's id and name, database login settings,
 * and one shared SqlConnection.
 */
using System.Data.SqlClient;


namespace Hostel
{
    public static class DataConnection
    {
        public static int SchoolId = 0;
        public static string SchoolName = "";
        public static string connstring;
        public static string Server;
        public static string Database;
        public static string User;
        public static string Password;

        /// <summary>
        /// Created with no connection string, so ConnectionString must be set before Open is
        /// called.
        /// </summary>
        public static SqlConnection cn = new SqlConnection();
        
    }
}
