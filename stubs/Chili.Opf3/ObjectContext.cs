// Stands in for Opf3's ObjectContext, Transaction and ObjectSearcher (Chili.Opf3): loads objects
// from a query's rows and wraps the storage's transactions.
namespace Chili.Opf3 {
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Globalization;
	using System.Reflection;
	using Chili.Opf3.Concurrency.Md5;
	using Chili.Opf3.Query;
	using Chili.Opf3.Storages;

	public class ObjectContext {
		private readonly IStorage _storage;

		public ObjectContext(IStorage storage) {
			_storage = storage;
		}

		public Md5ConcurrencyManager ConcurrencyManager { get; set; }

		public Transaction StartTransaction() {
			return new Transaction(_storage.BeginTransaction());
		}

		public Transaction StartTransaction(IsolationLevel isolationLevel) {
			return new Transaction(_storage.BeginTransaction(isolationLevel));
		}

		public IList<T> GetObjectSet<T>(SqlQuery query) where T : class {
			return Load<T>(query, Int32.MaxValue);
		}

		/// <summary>The object of the first row, or null when there is none.</summary>
		public T GetObject<T>(SqlQuery query) where T : class {
			IList<T> list = Load<T>(query, 1);
			return (list.Count > 0) ? list[0] : null;
		}

		/// <summary>
		/// Each column goes to the [Field] property of that name, ignoring case; other columns are
		/// skipped, and properties the query lacks keep their defaults. Faults come wrapped in a
		/// StorageException.
		/// </summary>
		private IList<T> Load<T>(SqlQuery query, Int32 max) where T : class {
			Dictionary<String, PropertyInfo> fields = new Dictionary<String, PropertyInfo>(StringComparer.OrdinalIgnoreCase);
			foreach (PropertyInfo property in typeof(T).GetProperties()) {
				FieldAttribute field = (FieldAttribute)Attribute.GetCustomAttribute(property, typeof(FieldAttribute));
				if (field != null) {
					fields[field.Name] = property;
				}
			}
			List<T> list = new List<T>();
			try {
				// One connection serves every caller, so reads take turns.
				lock (_storage) {
					using (IDbCommand command = _storage.CreateCommand(query))
					using (IDataReader reader = command.ExecuteReader()) {
						while (list.Count < max && reader.Read()) {
							T item = (T)Activator.CreateInstance(typeof(T), true);
							for (Int32 i = 0; i < reader.FieldCount; i++) {
								PropertyInfo property;
								if (fields.TryGetValue(reader.GetName(i), out property)) {
									SetValue(item, property, reader.GetValue(i));
								}
							}
							list.Add(item);
						}
					}
				}
			}
			catch (Exception ex) {
				throw new StorageException(String.Format("Cannot load {0}: {1}", typeof(T).Name, ex.Message), ex);
			}
			return list;
		}

		private static void SetValue(Object item, PropertyInfo property, Object value) {
			Type type = Nullable.GetUnderlyingType(property.PropertyType);
			if (value == null || value is DBNull) {
				// A null leaves a plain number unset.
				if (type != null || !property.PropertyType.IsValueType) {
					property.SetValue(item, null, null);
				}
				return;
			}
			property.SetValue(item, Convert.ChangeType(value, type ?? property.PropertyType, CultureInfo.InvariantCulture), null);
		}
	}

	/// <summary>A storage transaction that tells when it ends.</summary>
	public class Transaction {
		private readonly IDbTransaction _transaction;

		public Transaction(IDbTransaction transaction) {
			_transaction = transaction;
		}

		public event EventHandler<EventArgs> TransactionCommit;
		public event EventHandler<EventArgs> TransactionRollback;

		public void Commit() {
			_transaction.Commit();
			if (TransactionCommit != null) {
				TransactionCommit(this, EventArgs.Empty);
			}
		}

		public void Rollback() {
			_transaction.Rollback();
			if (TransactionRollback != null) {
				TransactionRollback(this, EventArgs.Empty);
			}
		}
	}

	public class ObjectSearcher<T> {
		public ObjectSearcher(ObjectContext context) {
			Context = context;
		}

		public ObjectContext Context { get; private set; }
	}
}
