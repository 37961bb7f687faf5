// Stands in for the Opf3 mapping attributes (Chili.Opf3): the entity and field names that
// ObjectContext matches against the columns of a query's result.
namespace Chili.Opf3 {
	using System;

	/// <summary>Marks a class as loadable from the named table.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class PersistentAttribute : Attribute {
		public PersistentAttribute(String entity) {
			Entity = entity;
		}

		public String Entity { get; private set; }
		public PersistentRights Rights { get; set; }
	}

	public enum PersistentRights {
		All,
		ReadOnly
	}

	/// <summary>Maps a property to the result column of that name (case does not matter).</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class FieldAttribute : Attribute {
		public FieldAttribute(String name) {
			Name = name;
		}

		public String Name { get; private set; }
		public Boolean AllowDBNull { get; set; }
		public Boolean Identifier { get; set; }
		public Boolean AutoNumber { get; set; }
		public PersistBehaviours PersistBehaviours { get; set; }
	}

	public enum PersistBehaviours {
		Default,
		ReadOnly
	}
}
