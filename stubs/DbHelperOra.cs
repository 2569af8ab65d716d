// Stand-in for the Oracle helper Maticsoft.DBUtility.DbHelperOra, which no registry serves:
// it holds only the members that the data access class calls, and hands their work on to
// PostgreSQL through Npgsql. The connection string is the appSettings key ConnectionString.
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Data.OracleClient;
using Npgsql;
namespace Maticsoft.DBUtility
{
	/// <summary>
	/// Database helper: runs SQL on the database that ConnectionString names
	/// </summary>
	public abstract class DbHelperOra
	{
		/// <summary>
		/// Opens a connection to the database of the appSettings key ConnectionString
		/// </summary>
		private static NpgsqlConnection Open()
		{
			NpgsqlConnection connection = new NpgsqlConnection(ConfigurationManager.AppSettings["ConnectionString"]);
			connection.Open();
			return connection;
		}

		/// <summary>
		/// Makes a command, handing each parameter's name and value on as they are
		/// </summary>
		private static NpgsqlCommand Command(NpgsqlConnection connection, string SQLString, OracleParameter[] cmdParms)
		{
			NpgsqlCommand cmd = new NpgsqlCommand(SQLString, connection);
			foreach (OracleParameter parm in cmdParms)
			{
				cmd.Parameters.Add(new NpgsqlParameter(parm.ParameterName, parm.Value ?? DBNull.Value));
			}
			return cmd;
		}

		/// <summary>
		/// True where the single value that the query returns is not zero
		/// </summary>
		public static bool Exists(string strSql, params OracleParameter[] cmdParms)
		{
			using (NpgsqlConnection connection = Open())
			{
				object obj = Command(connection, strSql, cmdParms).ExecuteScalar();
				return obj != null && obj != DBNull.Value && Convert.ToDecimal(obj) != 0;
			}
		}

		/// <summary>
		/// Runs a statement, returning the number of rows affected
		/// </summary>
		public static int ExecuteSql(string SQLString, params OracleParameter[] cmdParms)
		{
			using (NpgsqlConnection connection = Open())
			{
				return Command(connection, SQLString, cmdParms).ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Runs a query, returning its result as a DataSet
		/// </summary>
		public static DataSet Query(string SQLString, params OracleParameter[] cmdParms)
		{
			using (NpgsqlConnection connection = Open())
			{
				DataSet ds = new DataSet();
				new NpgsqlDataAdapter(Command(connection, SQLString, cmdParms)).Fill(ds, "ds");
				return ds;
			}
		}

		/// <summary>
		/// The first value of the query's result, null where there is none
		/// </summary>
		public static object GetSingle(string SQLString)
		{
			using (NpgsqlConnection connection = Open())
			{
				object obj = new NpgsqlCommand(SQLString, connection).ExecuteScalar();
				return obj == DBNull.Value ? null : obj;
			}
		}

		/// <summary>
		/// The field's greatest value plus one, 1 for an empty table
		/// </summary>
		public static int GetMaxID(string FieldName, string TableName)
		{
			object obj = GetSingle("select max(" + FieldName + ")+1 from " + TableName);
			return obj == null ? 1 : Convert.ToInt32(obj);
		}

		/// <summary>
		/// Saves the table's added, changed and deleted rows through an adapter on the select
		/// </summary>
		public static bool UpdateTableBySql(DataTable dt, string strSql)
		{
			using (NpgsqlConnection connection = Open())
			{
				NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(strSql, connection);
				new NpgsqlCommandBuilder(adapter);
				adapter.Update(dt);
				return true;
			}
		}

		/// <summary>
		/// Runs the SQL statements in one transaction: all or none
		/// </summary>
		public static void ExecuteSqlTran(ArrayList SQLStringList)
		{
			using (NpgsqlConnection connection = Open())
			using (NpgsqlTransaction tx = connection.BeginTransaction())
			{
				foreach (object sql in SQLStringList)
				{
					new NpgsqlCommand(sql.ToString(), connection, tx).ExecuteNonQuery();
				}
				tx.Commit();
			}
		}
	}
}
