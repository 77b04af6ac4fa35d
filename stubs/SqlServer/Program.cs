// Part of the SQL Server stand-in (see Provider.cs): loads T-SQL script files into a database, as
// sqlcmd would: "SqlServerStandIn.exe database.db script.sql ...", batches split at lines reading GO.
using System;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: SqlServerStandIn.exe database.db script.sql ...");
                return 2;
            }
            for (int i = 1; i < args.Length; i++)
                RunScript(args[0], File.ReadAllText(args[i]));
            return 0;
        }

        public static void RunScript(string databaseFile, string script)
        {
            using (TSqlConnection connection = new TSqlConnection("Data Source=" + databaseFile + ";Version=3"))
            {
                connection.Open();
                foreach (string batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                {
                    if (batch.Trim() == "") continue;
                    using (DbCommand command = connection.CreateCommand())
                    {
                        command.CommandText = batch;
                        command.ExecuteNonQuery();
                    }
                }
            }
        }
    }
}
