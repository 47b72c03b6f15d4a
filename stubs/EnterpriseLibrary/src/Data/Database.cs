// Stands in for Enterprise Library's Data Access Application Block (Microsoft.Practices.EnterpriseLibrary.Data):
// only the members BrariZa calls, doing the real ADO.NET work through the provider factory it is given.
using System;
using System.Data;
using System.Data.Common;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public abstract class Database
    {
        private readonly string connectionString;
        private readonly DbProviderFactory dbProviderFactory;

        protected Database(string connectionString, DbProviderFactory dbProviderFactory)
        {
            this.connectionString = connectionString;
            this.dbProviderFactory = dbProviderFactory;
        }

        public DbConnection CreateConnection()
        {
            DbConnection connection = dbProviderFactory.CreateConnection();
            connection.ConnectionString = connectionString;
            return connection;
        }

        public DbCommand GetSqlStringCommand(string query)
        {
            return CreateCommand(CommandType.Text, query);
        }

        public DbCommand GetStoredProcCommand(string storedProcedureName)
        {
            return CreateCommand(CommandType.StoredProcedure, storedProcedureName);
        }

        // Every command carries its own connection, opened when it runs; callers close it.
        private DbCommand CreateCommand(CommandType commandType, string commandText)
        {
            DbCommand command = dbProviderFactory.CreateCommand();
            command.CommandType = commandType;
            command.CommandText = commandText;
            command.Connection = CreateConnection();
            return command;
        }

        public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            AddParameter(command, name, dbType, ParameterDirection.Input, 0, null, DataRowVersion.Default, value);
        }

        public void AddInParameter(DbCommand command, string name, DbType dbType, string sourceColumn, DataRowVersion sourceVersion)
        {
            AddParameter(command, name, dbType, ParameterDirection.Input, 0, sourceColumn, sourceVersion, null);
        }

        public void AddOutParameter(DbCommand command, string name, DbType dbType, int size)
        {
            AddParameter(command, name, dbType, ParameterDirection.Output, size, null, DataRowVersion.Default, DBNull.Value);
        }

        private void AddParameter(DbCommand command, string name, DbType dbType, ParameterDirection direction, int size, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.DbType = dbType;
            parameter.Direction = direction;
            parameter.Size = size;
            if (sourceColumn != null)
            {
                parameter.SourceColumn = sourceColumn;
                parameter.SourceVersion = sourceVersion;
            }
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        public int ExecuteNonQuery(DbCommand command)
        {
            OpenConnection(command);
            return command.ExecuteNonQuery();
        }

        public int ExecuteNonQuery(DbCommand command, DbTransaction transaction)
        {
            PrepareCommand(command, transaction);
            return command.ExecuteNonQuery();
        }

        public object ExecuteScalar(DbCommand command)
        {
            OpenConnection(command);
            return command.ExecuteScalar();
        }

        public object ExecuteScalar(DbCommand command, DbTransaction transaction)
        {
            PrepareCommand(command, transaction);
            return command.ExecuteScalar();
        }

        public IDataReader ExecuteReader(DbCommand command)
        {
            OpenConnection(command);
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public void LoadDataSet(DbCommand command, DataSet dataSet, string tableName)
        {
            using (DbDataAdapter adapter = dbProviderFactory.CreateDataAdapter())
            {
                adapter.SelectCommand = command;
                adapter.TableMappings.Add("Table", tableName);
                adapter.Fill(dataSet);
            }
        }

        public int UpdateDataSet(DataSet dataSet, string tableName, DbCommand insertCommand, DbCommand updateCommand, DbCommand deleteCommand, UpdateBehavior updateBehavior)
        {
            using (DbDataAdapter adapter = dbProviderFactory.CreateDataAdapter())
            {
                adapter.InsertCommand = insertCommand;
                adapter.UpdateCommand = updateCommand;
                adapter.DeleteCommand = deleteCommand;
                if (updateBehavior != UpdateBehavior.Transactional)
                    return adapter.Update(dataSet.Tables[tableName]);
                using (DbConnection connection = CreateConnection())
                {
                    connection.Open();
                    using (DbTransaction transaction = connection.BeginTransaction())
                    {
                        foreach (DbCommand command in new[] { insertCommand, updateCommand, deleteCommand })
                        {
                            command.Connection = connection;
                            command.Transaction = transaction;
                        }
                        int rows = adapter.Update(dataSet.Tables[tableName]);
                        transaction.Commit();
                        return rows;
                    }
                }
            }
        }

        private static void OpenConnection(DbCommand command)
        {
            if (command.Connection.State != ConnectionState.Open)
                command.Connection.Open();
        }

        private static void PrepareCommand(DbCommand command, DbTransaction transaction)
        {
            command.Connection = transaction.Connection;
            command.Transaction = transaction;
        }
    }
}
