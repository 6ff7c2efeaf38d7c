using System;
using System.Data;

using Npgsql;

namespace Bralerio.Shared.DataAccess
{
    ///<summary>
    ///Data access over one PostgreSQL database, named by the connection string in the environment variable NORRETEC_BO_DB
    ///(the local norretec_bo database when it is not set). Statements take their values as $1, $2 ...
    ///</summary>
    public class DataLib
    {
        string connectionString = null;
        NpgsqlConnection connection = null;
        NpgsqlTransaction transaction = null;

        public DataLib()
        {
            connectionString = Environment.GetEnvironmentVariable("NORRETEC_BO_DB")
                ?? "Host=localhost;Database=norretec_bo;Username=norretec_bo;Password=norretec_bo";
        }

        public DataTable GetDataTable(string tableName, string selectText, params object[] values)
        {
            DataTable table = new DataTable(tableName);
            Run(command => new NpgsqlDataAdapter(command).Fill(table), selectText, values);
            return table;
        }

        public int ExecuteNonQuery(string commandText, params object[] values)
        {
            return Run(command => command.ExecuteNonQuery(), commandText, values);
        }

        ///<summary>
        ///Saves the added, changed and deleted rows of a table named as its database table; an added row gets back what the database gave it, its new key among them
        ///</summary>
        public int Update(DataTable table)
        {
            return Run(command =>
            {
                NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(command);
                // A copy: the builder writes its own insert command anew for every row.
                adapter.InsertCommand = new NpgsqlCommandBuilder(adapter).GetInsertCommand(true).Clone();
                adapter.InsertCommand.CommandText += " RETURNING *";
                adapter.InsertCommand.UpdatedRowSource = UpdateRowSource.FirstReturnedRecord;
                return adapter.Update(table);
            }, "SELECT * FROM " + table.TableName);
        }

        ///<summary>
        ///Runs work in one transaction: what it saved stays only when it returns without an exception
        ///</summary>
        public T InTransaction<T>(Func<T> work)
        {
            using (connection = new NpgsqlConnection(connectionString))
            {
                connection.Open();
                using (transaction = connection.BeginTransaction())
                {
                    try
                    {
                        T result = work();
                        transaction.Commit();
                        return result;
                    }
                    finally
                    {
                        transaction = null;
                        connection = null;
                    }
                }
            }
        }

        T Run<T>(Func<NpgsqlCommand, T> work, string commandText, params object[] values)
        {
            using (NpgsqlConnection ownConnection = transaction == null ? new NpgsqlConnection(connectionString) : null)
            {
                ownConnection?.Open();
                NpgsqlCommand command = new NpgsqlCommand(commandText, ownConnection ?? connection, transaction);
                foreach (object value in values)
                {
                    command.Parameters.Add(new NpgsqlParameter { Value = value ?? DBNull.Value });
                }
                return work(command);
            }
        }
    }
}
