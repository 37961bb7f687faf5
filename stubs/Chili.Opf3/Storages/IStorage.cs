// Stands in for Opf3's Chili.Opf3.Storages: the storage that an ObjectContext reads through.
namespace Chili.Opf3.Storages {
	using System;
	using System.Data;
	using Chili.Opf3.Query;

	public interface IStorage {
		/// <summary>A command for the query, its {n} placeholders bound as parameters.</summary>
		IDbCommand CreateCommand(SqlQuery query);

		IDbTransaction BeginTransaction();

		IDbTransaction BeginTransaction(IsolationLevel isolationLevel);
	}

	/// <summary>A storage fault; InnerException holds the cause.</summary>
	[Serializable]
	public class StorageException : Exception {
		public StorageException(String message, Exception inner) : base(message, inner) {
		}
	}
}
