// Stands in for Opf3's Chili.Opf3.Query.SqlQuery: SQL text whose {0}, {1}... name the parameters.
namespace Chili.Opf3.Query {
	using System;

	public sealed class SqlQuery {
		public SqlQuery(String sql, params Object[] parameters) {
			Sql = sql;
			Parameters = parameters;
		}

		public String Sql { get; private set; }
		public Object[] Parameters { get; private set; }
	}
}
