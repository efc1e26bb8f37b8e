// Stand-in for SQL Server, which does not run here: a DbConnection, DbCommand and DbTransaction
// that hand the T-SQL LINQ to SQL writes on to MariaDB through MySqlConnector, rewriting only the
// quoting, the dbo prefix, TOP and SCOPE_IDENTITY that the bank's queries use.
namespace LinqToSql1.Stubs {
	using System.Data;
	using System.Data.Common;
	using System.Text.RegularExpressions;
	using MySqlConnector;

	public class StandInConnection : DbConnection {
		internal readonly MySqlConnection inner;

		public StandInConnection(string connectionString) {
			this.inner = new MySqlConnection(connectionString);
		}

		public override string ConnectionString { get => inner.ConnectionString; set => inner.ConnectionString = value; }
		public override string Database => inner.Database;
		public override string DataSource => inner.DataSource;
		public override string ServerVersion => inner.ServerVersion;
		public override ConnectionState State => inner.State;
		public override void ChangeDatabase(string databaseName) => inner.ChangeDatabase(databaseName);
		public override void Open() => inner.Open();
		public override void Close() => inner.Close();
		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => new StandInTransaction(this, inner.BeginTransaction(isolationLevel));
		protected override DbCommand CreateDbCommand() => new StandInCommand(this);
		protected override void Dispose(bool disposing) { if (disposing) inner.Dispose(); base.Dispose(disposing); }
	}

	public class StandInTransaction : DbTransaction {
		private readonly StandInConnection connection;
		internal readonly MySqlTransaction inner;

		public StandInTransaction(StandInConnection connection, MySqlTransaction inner) {
			this.connection = connection;
			this.inner = inner;
		}

		protected override DbConnection DbConnection => connection;
		public override IsolationLevel IsolationLevel => inner.IsolationLevel;
		public override void Commit() => inner.Commit();
		public override void Rollback() => inner.Rollback();
		protected override void Dispose(bool disposing) { if (disposing) inner.Dispose(); base.Dispose(disposing); }
	}

	public class StandInCommand : DbCommand {
		private readonly MySqlCommand inner = new MySqlCommand();
		private StandInConnection connection;
		private StandInTransaction transaction;

		public StandInCommand(StandInConnection connection) {
			this.DbConnection = connection;
		}

		/// <summary>Rewrites LINQ to SQL's T-SQL into MariaDB's dialect.</summary>
		private static string ToMariaDb(string sql) {
			// SqlCommand sends SCOPE_IDENTITY to the server unchanged; this stub replaces it with
			// a separate LAST_INSERT_ID statement after a semicolon.
			sql = Regex.Replace(sql, @"SELECT CONVERT\(Int,\s*SCOPE_IDENTITY\(\)\) AS \[value\]", ";SELECT LAST_INSERT_ID() AS [value]");
			sql = Regex.Replace(sql, @"\[dbo\]\.", "");
			sql = Regex.Replace(sql, @"\[([^\]]*)\]", "`$1`");
			var top = Regex.Match(sql, @"^SELECT TOP \((\d+)\) ");
			// Only a TOP at the very start of the text becomes a LIMIT; a TOP anywhere else is
			// passed through as T-SQL.
			return top.Success ? "SELECT " + sql.Substring(top.Length) + " LIMIT " + top.Groups[1].Value : sql;
		}

		public override string CommandText { get; set; }
		public override int CommandTimeout { get => inner.CommandTimeout; set => inner.CommandTimeout = value; }
		public override CommandType CommandType { get => inner.CommandType; set => inner.CommandType = value; }
		public override UpdateRowSource UpdatedRowSource { get => inner.UpdatedRowSource; set => inner.UpdatedRowSource = value; }
		public override bool DesignTimeVisible { get; set; }
		protected override DbParameterCollection DbParameterCollection => inner.Parameters;
		protected override DbConnection DbConnection {
			get => connection;
			set { connection = (StandInConnection)value; inner.Connection = connection?.inner; }
		}
		protected override DbTransaction DbTransaction {
			get => transaction;
			set { transaction = (StandInTransaction)value; inner.Transaction = transaction?.inner; }
		}
		public override void Cancel() => inner.Cancel();
		/// <summary>
		/// Prepare does nothing here, whereas SqlCommand.Prepare creates a prepared version of the
		/// command on the server.
		/// </summary>
		public override void Prepare() { }
		protected override DbParameter CreateDbParameter() => inner.CreateParameter();

		private MySqlCommand Rewritten() {
			inner.CommandText = ToMariaDb(CommandText);
			return inner;
		}

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => Rewritten().ExecuteReader(behavior);
		public override int ExecuteNonQuery() => Rewritten().ExecuteNonQuery();
		public override object ExecuteScalar() => Rewritten().ExecuteScalar();
		protected override void Dispose(bool disposing) { if (disposing) inner.Dispose(); base.Dispose(disposing); }
	}
}
