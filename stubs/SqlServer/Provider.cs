// Stand-in for Microsoft SQL Server, which cannot run here: an ADO.NET provider, registered in
// web.config, that runs the T-SQL this program sends on a SQLite database through Mono.Data.Sqlite.
// TSqlBatch does the T-SQL; this file is the ADO.NET surface the data layer calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public sealed class TSqlFactory : DbProviderFactory
    {
        public static readonly TSqlFactory Instance = new TSqlFactory();

        /// <summary>
        /// Only connections are made here. CreateCommand, CreateParameter and the other members
        /// return null, as DbProviderFactory's defaults do, unlike SqlClientFactory.
        /// </summary>
        public override DbConnection CreateConnection()
        {
            return new TSqlConnection();
        }
    }

    public sealed class TSqlConnection : DbConnection
    {
        private static bool functionsRegistered;
        internal readonly SqliteConnection Inner = new SqliteConnection();

        public TSqlConnection() { }

        public TSqlConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return Inner.ConnectionString; }
            set { Inner.ConnectionString = value; }
        }

        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }

        public override void Open()
        {
            lock (typeof(TSqlConnection))
            {
                if (!functionsRegistered)
                {
                    TSqlFunctions.Register();
                    functionsRegistered = true;
                }
            }
            Inner.Open();
            using (SqliteCommand command = Inner.CreateCommand())
            {
                command.CommandText = "create table if not exists tsql_procedures(name text primary key collate nocase, parameters text, body text)";
                command.ExecuteNonQuery();
            }
        }

        public override void Close()
        {
            Inner.Close();
        }

        public override void ChangeDatabase(string databaseName)
        {
            Inner.ChangeDatabase(databaseName);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return Inner.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new TSqlCommand { Connection = this };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class TSqlCommand : DbCommand
    {
        private readonly SqliteCommand parameterHolder = new SqliteCommand();

        public override string CommandText { get; set; }
        /// <summary>
        /// The timeout is stored but never applied and is 0 by default, unlike SqlCommand, whose
        /// default is 30 seconds and which stops a command that runs past it.
        /// </summary>
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        /// <summary>
        /// A transaction set here is not handed to the statements that run.
        /// </summary>
        protected override DbTransaction DbTransaction { get; set; }
        protected override DbParameterCollection DbParameterCollection { get { return parameterHolder.Parameters; } }

        /// <summary>
        /// Cancel does nothing here, unlike SqlCommand.Cancel.
        /// </summary>
        public override void Cancel() { }

        public override void Prepare() { }

        protected override DbParameter CreateDbParameter()
        {
            return new SqliteParameter();
        }

        private TSqlBatch Run()
        {
            TSqlBatch batch = new TSqlBatch(((TSqlConnection)DbConnection).Inner, parameterHolder.Parameters);
            if (CommandType == CommandType.StoredProcedure)
                batch.CallProcedure(CommandText);
            else
                batch.Execute(CommandText);
            return batch;
        }

        public override int ExecuteNonQuery()
        {
            return Run().RowsAffected;
        }

        public override object ExecuteScalar()
        {
            List<DataTable> results = Run().Results;
            return results.Count > 0 && results[0].Rows.Count > 0 ? results[0].Rows[0][0] : null;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            List<DataTable> results = Run().Results;
            if (results.Count == 0) results.Add(new DataTable());
            return new DataTableReader(results.ToArray());
        }
    }
}
