// Stands in for Opf3's Chili.Opf3.Storages.OleDb.AccessStorage: here the "Access" file is an SQLite
// database, opened through Mono.Data.Sqlite.
namespace Chili.Opf3.Storages.OleDb {
	using System;
	using System.Data;
	using System.IO;
	using System.Text.RegularExpressions;
	using Chili.Opf3.Query;
	using Mono.Data.Sqlite;

	public sealed class AccessStorage : IStorage {
		private readonly SqliteConnection _connection;

		/// <summary>Opens path + file; a missing file is an error, never created empty.</summary>
		public AccessStorage(String path, String file) {
			String name = path + file;
			if (!File.Exists(name)) {
				throw new StorageException("Cannot open the storage.", new FileNotFoundException("Database file not found: " + Path.GetFullPath(name), name));
			}
			_connection = new SqliteConnection("Data Source=" + name);
			_connection.Open();
		}

		public IDbCommand CreateCommand(SqlQuery query) {
			SqliteCommand command = _connection.CreateCommand();
			// {n} becomes @pn bound to the n-th argument; arguments no placeholder names are left out.
			command.CommandText = Regex.Replace(query.Sql, @"\{(\d+)\}", m => {
				String name = "@p" + m.Groups[1].Value;
				if (!command.Parameters.Contains(name)) {
					command.Parameters.AddWithValue(name, query.Parameters[Int32.Parse(m.Groups[1].Value)]);
				}
				return name;
			});
			return command;
		}

		public IDbTransaction BeginTransaction() {
			return _connection.BeginTransaction();
		}

		public IDbTransaction BeginTransaction(IsolationLevel isolationLevel) {
			return _connection.BeginTransaction(isolationLevel);
		}
	}
}
