/*
 * Persistent entity classes that Chili.Opf3 maps onto database tables through PersistentAttribute
 * and FieldAttribute, each property naming the column it is read from and written to. Rows are
 * only loaded through the private parameterless constructors; some classes add a public
 * constructor for building new rows in code. Properties marked PersistBehaviours.ReadOnly are not
 * columns of their own table: the searcher's join queries fill them through matching column
 * aliases. The classes form a chain: Construction belongs to a FunctionalCategory, which belongs
 * to a Category. Skalar and SkalarString only carry the single SVALUE column that ad hoc queries
 * return.
 */
namespace AltaNex.BE {
	using System;
	using Chili.Opf3;

	/// <summary>
	/// One row of per-code factors: one decimal per domain column, valid over an optional value
	/// range.
	/// </summary>
	[Serializable()]
	[PersistentAttribute("ACTION_VALUES")]
	public sealed class ActionValue {
		/// <summary>
		/// Database identity of the row, generated by the store because the ID field is AutoNumber.
		/// </summary>
		private Int32 _id;
		private Int32 _categoryID;
		private String _code;
		/// <summary>
		/// The factor fields back the domain columns; GetActionFactorFor reads exactly one of them,
		/// chosen by its column name.
		/// </summary>
		private Decimal _bfactor;
		private Decimal _s1factor;
		private Decimal _s2factor;
		private Decimal _f1factor;
		private Decimal _f2factor;
		private Decimal _tfactor;
		private Decimal _hfactor;
		private Decimal _tlcfactor;
		private Decimal _efactor;
		private Decimal _ufactor;
		/// <summary>
		/// Inclusive lower bound of the range; GetActionFactorFor tests LOWER_LIMIT &lt;= value.
		/// </summary>
		private Decimal? _lowerlimit;
		/// <summary>
		/// Exclusive upper bound, read through Limit; a null or zero LIMIT makes the row match any
		/// value, otherwise LOWER_LIMIT 100 and LIMIT 500 match 100 and 499.99 but not 500.
		/// </summary>
		private Decimal? _upperlimit;

		/// <summary>
		/// With only this private constructor, instances come from the persistence framework
		/// loading rows, never from application code.
		/// </summary>
		private ActionValue() {
		}

		[FieldAttribute("BUILDING", AllowDBNull = false)]
		public Decimal BUILDING {
			get { return _bfactor; }
			set { _bfactor = value; }
		}

		[FieldAttribute("STRUCTURE_1", AllowDBNull = false)]
		public Decimal STRUCTURE_1 {
			get { return _s1factor; }
			set { _s1factor = value; }
		}

		[FieldAttribute("STRUCTURE_2", AllowDBNull = false)]
		public Decimal STRUCTURE_2 {
			get { return _s2factor; }
			set { _s2factor = value; }
		}

		[FieldAttribute("FACTORY_1", AllowDBNull = false)]
		public Decimal FACTORY_1 {
			get { return _f1factor; }
			set { _f1factor = value; }
		}

		[FieldAttribute("FACTORY_2", AllowDBNull = false)]
		public Decimal FACTORY_2 {
			get { return _f2factor; }
			set { _f2factor = value; }
		}

		[FieldAttribute("TRAFFIC", AllowDBNull = false)]
		public Decimal TRAFFIC {
			get { return _tfactor; }
			set { _tfactor = value; }
		}

		[FieldAttribute("HYDRO", AllowDBNull = false)]
		public Decimal HYDRO {
			get { return _hfactor; }
			set { _hfactor = value; }
		}

		[FieldAttribute("TLC", AllowDBNull = false)]
		public Decimal TLC {
			get { return _tlcfactor; }
			set { _tlcfactor = value; }
		}

		[FieldAttribute("ENVIRONMENT", AllowDBNull = false)]
		public Decimal ENVIRONMENT {
			get { return _efactor; }
			set { _efactor = value; }
		}

		[FieldAttribute("URBAN", AllowDBNull = false)]
		public Decimal URBAN {
			get { return _ufactor; }
			set { _ufactor = value; }
		}

		[FieldAttribute("CODE", AllowDBNull = false)]
		public String CODE {
			get { return _code; }
			set { _code = value; }
		}

		[FieldAttribute("ID", AllowDBNull = false, Identifier = true, AutoNumber = true)]
		public Int32 ID {
			get { return _id; }
			set { _id = value; }
		}

		[FieldAttribute("LOWER_LIMIT", AllowDBNull = true)]
		public Decimal? LowerLimit {
			get { return _lowerlimit; }
			set { _lowerlimit = value; }
		}

		/// <summary>
		/// The property is named Limit, not UpperLimit, but it maps the LIMIT column that the
		/// searcher's range test uses as its upper bound.
		/// </summary>
		[FieldAttribute("LIMIT", AllowDBNull = false)]
		public Decimal? Limit {
			get { return _upperlimit; }
			set { _upperlimit = value; }
		}
	}

	/// <summary>
	/// An action row whose category names come from the PHASE table through the join in
	/// GetAllActionsForCategory.
	/// </summary>
	[Serializable()]
	[PersistentAttribute("ACTION")]
	public sealed class Action {

		private Int32 _id;
		private String _description;
		private String _descriptionDE;
		private Int32 _categoryID;
		private String _code;

		/// <summary>
		/// The four name fields have no column in ACTION; they receive the CATEGORY_NAME* aliases
		/// of the join.
		/// </summary>
		String _categoryname;
		String _categorynameit;
		String _categorynamede;

		/// <summary>
		/// Holds the name in whichever language the searcher is not using: the German one when it
		/// runs in Italian, the Italian one otherwise.
		/// </summary>
		String _categorynameOTHER;

		private Action() {
		}

		/// <summary>
		/// Maps CATEGORY_ID, which the searcher joins to PHASE.ID, even though the property is
		/// named FuncCatID.
		/// </summary>
		[FieldAttribute("CATEGORY_ID", AllowDBNull = false)]
		public Int32 FuncCatID {
			get { return _categoryID; }
			set { _categoryID = value; }
		}

		[FieldAttribute("CODE", AllowDBNull = false)]
		public String CODE {
			get { return _code; }
			set { _code = value; }
		}

		[FieldAttribute("ID", AllowDBNull = false, Identifier = true, AutoNumber = true)]
		public Int32 ID {
			get { return _id; }
			set { _id = value; }
		}

		[FieldAttribute("DESCRIPTION_DE", AllowDBNull = true)]
		public String DescriptionDE {
			get { return _descriptionDE; }
			set { _descriptionDE = value; }
		}

		[FieldAttribute("DESCRIPTION", AllowDBNull = false)]
		public String Description {
			get { return _description; }
			set { _description = value; }
		}

		[FieldAttribute("CATEGORY_NAME", PersistBehaviours = PersistBehaviours.ReadOnly)]
		public String CategoryName {
			get { return _categoryname; }
			set { _categoryname = value; }
		}

		[FieldAttribute("CATEGORY_NAME_IT", PersistBehaviours = PersistBehaviours.ReadOnly)]
		public String CategoryNameIT {
			get { return _categorynameit; }
			set { _categorynameit = value; }
		}

		[FieldAttribute("CATEGORY_NAME_DE", PersistBehaviours = PersistBehaviours.ReadOnly)]
		public String CategoryNameDE {
			get { return _categorynamede; }
			set { _categorynamede = value; }
		}

		[FieldAttribute("CATEGORY_NAMEOTHER", PersistBehaviours = PersistBehaviours.ReadOnly)]
		public String CategoryNameOTHER {
			get { return _categorynameOTHER; }
			set { _categorynameOTHER = value; }
		}

	}

	/// <summary>
	/// Grouping of partial actions; its IDs are the comma-separated values that
	/// GetPartialActionDescriptionFrom matches against PARTIAL_ACTION_CAT_STANDARD.
	/// </summary>
	[Serializable()]
	[PersistentAttribute("PARTIAL_ACTIONS_CATEGORY")]
	public sealed class PartialActionCategory {

		private Int32 _id;
		private String _description;
		private String _descriptionDE;

		private PartialActionCategory() {
		}

		/// <summary>
		/// Sets both descriptions for a new row; ID stays 0 until the store assigns the AutoNumber
		/// value.
		/// </summary>
		public PartialActionCategory(String description, String descriptionDE) {
			this.DescriptionDE = descriptionDE;
			this.Description = description;
		}

		[FieldAttribute("ID", AllowDBNull = false, Identifier = true, AutoNumber = true)]
		public Int32 ID {
			get { return _id; }
			set { _id = value; }
		}

		[FieldAttribute("DESCRIPTION_DE", AllowDBNull = true)]
		public String DescriptionDE {
			get { return _descriptionDE; }
			set { _descriptionDE = value; }
		}

		[FieldAttribute("DESCRIPTION", AllowDBNull = false)]
		public String Description {
			get { return _description; }
			set { _description = value; }
		}

	}
	
	/// <summary>
	/// A partial action with a display colour; the searcher returns it whole or only its
	/// description.
	/// </summary>
	[Serializable()]
	[PersistentAttribute("PARTIAL_ACTIONS")]
	public sealed class PartialAction {

		private Int32 _id;
		private String _description;
		private String _descriptionDE;
		private String _color;

		private PartialAction() {
		}

		/// <summary>
		/// Color is not set here, so it stays null until it is assigned.
		/// </summary>
		public PartialAction(String description, String descriptionDE) {
			this.DescriptionDE = descriptionDE;
			this.Description = description;
		}

		[FieldAttribute("ID", AllowDBNull = false, Identifier = true, AutoNumber = true)]
		public Int32 ID {
			get { return _id; }
			set { _id = value; }
		}

		[FieldAttribute("DESCRIPTION_DE", AllowDBNull = true)]
		public String DescriptionDE {
			get { return _descriptionDE; }
			set { _descriptionDE = value; }
		}

		[FieldAttribute("DESCRIPTION", AllowDBNull = false)]
		public String Description {
			get { return _description; }
			set { _description = value; }
		}

		/// <summary>
		/// COLOR does not allow nulls, so it needs a value before the row is stored.
		/// </summary>
		[FieldAttribute("COLOR", AllowDBNull = false)]
		public String Color {
			get { return _color; }
			set { _color = value; }
		}

	}

	/// <summary>
	/// Middle level of the category chain: each functional category points at one Category through
	/// CatID.
	/// </summary>
	[Serializable()]
	[PersistentAttribute("FUNCTIONAL_CATEGORY")]
	public sealed class FunctionalCategory {

		private Int32 _id;
		private String _description;
		private String _descriptionDE;
		private Int32 _categoryID;

		private FunctionalCategory() {
		}
		
		public FunctionalCategory(String description, String descriptionDE, Int32 categoryid) {
			this.DescriptionDE = descriptionDE;
			this.Description = description;
			this.CatID = categoryid;
		}
		
		/// <summary>
		/// Value compared with CATEGORY.ID in the searcher's joins and filtered in
		/// GetFunctionalCategoriesForCategory.
		/// </summary>
		[FieldAttribute("CATEGORY_ID", AllowDBNull = false)]
		public Int32 CatID {
			get { return _categoryID; }
			set { _categoryID = value; }
		}

		[FieldAttribute("ID", AllowDBNull = false, Identifier = true, AutoNumber = true)]
		public Int32 ID {
			get { return _id; }
			set { _id = value; }
		}

		[FieldAttribute("DESCRIPTION_DE", AllowDBNull = true)]
		public String DescriptionDE {
			get { return _descriptionDE; }
			set { _descriptionDE = value; }
		}

		[FieldAttribute("DESCRIPTION", AllowDBNull = false)]
		public String Description {
			get { return _description; }
			set { _description = value; }
		}

	}

	/// <summary>
	/// Top-level category; the searcher orders and labels it by DESCRIPTION in Italian mode and by
	/// DESCRIPTION_DE otherwise.
	/// </summary>
	[Serializable()]
	[PersistentAttribute("CATEGORY")]
	public sealed class Category {

		private Int32 _id;
		private String _description;
		private String _descriptionDE;

		private Category() {
		}

		public Category(String description, String descriptionDE) {
			this.DescriptionDE = descriptionDE;
			this.Description = description;
		}

		[FieldAttribute("ID", AllowDBNull = false, Identifier = true, AutoNumber = true)]
		public Int32 ID {
			get { return _id; }
			set { _id = value; }
		}

		[FieldAttribute("DESCRIPTION_DE", AllowDBNull = true)]
		public String DescriptionDE {
			get { return _descriptionDE; }
			set { _descriptionDE = value; }
		}

		[FieldAttribute("DESCRIPTION", AllowDBNull = false)]
		public String Description {
			get { return _description; }
			set { _description = value; }
		}
	}

	/// <summary>
	/// A construction together with its factor and the names of its top-level category, which is
	/// reached through its functional category.
	/// </summary>
	[Serializable()]
	[PersistentAttribute("CONSTRUCTION")]
	public sealed class Construction {
		private Int32 _id;
		private String _description;
		private String _descriptionDE;
		private Int32 _categoryID;
		private String _code;
		private Decimal _factor;

		/// <summary>
		/// These fields are only filled by the searcher's joined queries, from CATEGORY columns
		/// exposed under MAINCATEGORY* aliases.
		/// </summary>
		String _maincategoryname;
		String _maincategorynamede;
		String _maincategorynameit;

		String _maincategorynameOTHER;

		/// <summary>
		/// ID of the top-level category, taken from CATEGORY.ID aliased as MAINCATEGORYID.
		/// </summary>
		Int32 _maincatid;

		private Construction() {
		}
	
		/// <summary>
		/// Builds a new construction. The MainCategory* values stay empty, because only a joined
		/// load fills them.
		/// </summary>
		public Construction(String description, String descriptionDE, Int32 fcategoryid, String code, Decimal factor) {
			this.DescriptionDE = descriptionDE;
			this.Description = description;
			this.FuncCatID = fcategoryid;
			this.CODE = code;
			this.FACTOR = factor;
		}

		/// <summary>
		/// Links to FunctionalCategory.ID, the first step of the join up to CATEGORY.
		/// </summary>
		[FieldAttribute("FUNCTIONAL_CATEGORY_ID", AllowDBNull = false)]
		public Int32 FuncCatID {
			get { return _categoryID; }
			set { _categoryID = value; }
		}

		/// <summary>
		/// Numeric factor carried by the construction; it has no nulls, so a new row needs a value.
		/// </summary>
		[FieldAttribute("FACTOR", AllowDBNull = false)]
		public Decimal FACTOR {
			get { return _factor; }
			set { _factor = value; }
		}

		[FieldAttribute("CODE", AllowDBNull = false)]
		public String CODE {
			get { return _code; }
			set { _code = value; }
		}

		[FieldAttribute("ID", AllowDBNull = false, Identifier = true, AutoNumber = true)]
		public Int32 ID {
			get { return _id; }
			set { _id = value; }
		}

		[FieldAttribute("DESCRIPTION_DE", AllowDBNull = true)]
		public String DescriptionDE {
			get { return _descriptionDE; }
			set { _descriptionDE = value; }
		}

		[FieldAttribute("DESCRIPTION", AllowDBNull = false)]
		public String Description {
			get { return _description; }
			set { _description = value; }
		}

		[FieldAttribute("MAINCATEGORY", PersistBehaviours = PersistBehaviours.ReadOnly)]
		public String MainCategoryName
		{
			get { return _maincategoryname; }
			set { _maincategoryname = value; }
		}

		[FieldAttribute("MAINCATEGORY_DE", PersistBehaviours = PersistBehaviours.ReadOnly)]
		public String MainCategoryNameDE
		{
			get { return _maincategorynamede; }
			set { _maincategorynamede = value; }
		}

		[FieldAttribute("MAINCATEGORY_IT", PersistBehaviours = PersistBehaviours.ReadOnly)]
		public String MainCategoryNameIT
		{
			get { return _maincategorynameit; }
			set { _maincategorynameit = value; }
		}

		[FieldAttribute("MAINCATEGORYOTHER", PersistBehaviours = PersistBehaviours.ReadOnly)]
		public String MainCategoryNameOTHER
		{
			get { return _maincategorynameOTHER; }
			set { _maincategorynameOTHER = value; }
		}

		[FieldAttribute("MAINCATEGORYID", PersistBehaviours = PersistBehaviours.ReadOnly)]
		public Int32 MainCategoryId
		{
			get { return _maincatid; }
			set { _maincatid = value; }
		}
	}

	/// <summary>
	/// Read-only holder for one text column named SVALUE; the table name is only a mapping target,
	/// because queries supply their own SQL.
	/// </summary>
	[PersistentAttribute("SKALAR", Rights = PersistentRights.ReadOnly)]
	public sealed class SkalarString {

		private String _value;

		private SkalarString() {
		}

		[FieldAttribute("SVALUE")]
		public String Value {
			get { return _value; }
			set { _value = value; }
		}

	}

	/// <summary>
	/// Decimal version of the SVALUE holder, used for factor lookups; it shares the SKALAR mapping
	/// with SkalarString.
	/// </summary>
	[PersistentAttribute("SKALAR", Rights = PersistentRights.ReadOnly)]
	public sealed class Skalar {

		private Decimal _value;

		private Skalar() {
		}

		[FieldAttribute("SVALUE")]
		public Decimal Value {
			get { return _value; }
			set { _value = value; }
		}

	}

}
