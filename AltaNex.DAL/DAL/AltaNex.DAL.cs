/*
 * Supplies the Opf3 object context and the queries that load the entity classes from an Access
 * database. ObjectContextFactory lazily builds one shared AFPObjectContext on ingen.mdb beside the
 * entry assembly. Callers pass that context to ConstructionSearcher, which runs hand-written SQL
 * through it. The searcher picks Italian or German description columns with its constructor flag.
 * AFPObjectContext makes transactions name a requestor and clears it again when the transaction
 * commits or rolls back.
 */
namespace AltaNex.DAL {

	using System;
	using System.Data;
	using System.Data.Common;
	using System.Collections;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	using Chili.Opf3;
	using Chili.Opf3.Query;
	using Chili.Opf3.Concurrency.Md5;
	using Chili.Opf3.Storages;
	using Chili.Opf3.Storages.OleDb; 
	using AltaNex.BE;
	
	/// <summary>
	/// Object context that remembers who opened the current transaction.
	/// </summary>
	public class AFPObjectContext : ObjectContext {

		/// <summary>
		/// The requestor of the open transaction, or null after a commit or rollback.
		/// </summary>
		private String _currentTransactionHolder;

		public AFPObjectContext(IStorage storage) : base(storage) {

		}

		/// <summary>
		/// The holder is recorded before the base call. A System.Data.Common.DbException raised
		/// while starting is rethrown as this namespace's DbException, carrying only the message
		/// text.
		/// </summary>
		public Transaction StartTransaction(string requestor) {
			this._currentTransactionHolder = requestor;
			// Inside this namespace an unqualified DbException resolves to
			// AltaNex.DAL.DbException, so the catch has to name the System.Data.Common type in
			// full.
			try {
				Transaction t = base.StartTransaction();
				if (t == null) {
					throw new DbException("Error starting the transaction");
				}

				// These handlers are what reset the holder; without them it would keep the last
				// requestor.
				t.TransactionCommit += new EventHandler<EventArgs>(t_TransactionCommit);
				t.TransactionRollback += new EventHandler<EventArgs>(t_TransactionRollback);

				return t;
			}
			catch (System.Data.Common.DbException ex) {
				throw new DbException(String.Format("Error starting the transaction: {0}", ex.Message));
			}
		}

		/// <summary>
		/// Declared with new, so it hides the base method only for references typed
		/// AFPObjectContext; a call through an ObjectContext reference still reaches the base
		/// implementation.
		/// </summary>
		public new Transaction StartTransaction() {
			throw new Exception("Use StartTransaction with requestor parameter");
		}

		public new Transaction StartTransaction(IsolationLevel isolationLevel) {
			throw new Exception("Use StartTransaction with requestor parameter");
		}

		void t_TransactionRollback(object sender, EventArgs e) {
			this._currentTransactionHolder = null;
		}

		void t_TransactionCommit(object sender, EventArgs e) {
			this._currentTransactionHolder = null;
		}
	}

	/// <summary>
	/// Serializable exception for data access failures; the protected constructor supports
	/// deserialization.
	/// </summary>
	[Serializable()]
	public class DbException : Exception
	{
		public DbException()
		{
		}

		public DbException(string message) : base(message)
		{
		}

		public DbException(string message, Exception inner) : base(message, inner)
		{
		}
		protected DbException(
		  SerializationInfo info,
		  StreamingContext context) : base(info, context)
		{
		}
	}


	/// <summary>
	/// Static holder of one shared context, built on first request.
	/// </summary>
	public sealed class ObjectContextFactory {

		private static String _dbServer;
		private static String _dbPassword;
		private static String _database;
		private static String _dbUser;

		private static AFPObjectContext _afpOC;

		private ObjectContextFactory() {
		}

		public static AFPObjectContext GetObjectContext() {
			if (_afpOC == null) {
				// Keeps the entry assembly's folder with its trailing backslash, for example
				// C:\App\x.exe becomes C:\App\, where ingen.mdb is looked for.
				String installpath = System.Reflection.Assembly.GetEntryAssembly().Location;
				installpath = installpath.Substring(0, installpath.LastIndexOf("\\")+1);

				_afpOC = new AFPObjectContext(new AccessStorage(installpath, "ingen.mdb"));
				// Concurrency checks compare MD5 hashes of loaded objects.
				_afpOC.ConcurrencyManager = new Md5ConcurrencyManager();
			}

			return _afpOC;
		}

		/// <summary>
		/// Stores connection settings in static fields; the context built above takes its settings
		/// from the Access file path instead.
		/// </summary>
		public static void Setup(String dbServer, String database, String dbUser, String dbPassword) {
			_dbServer = dbServer;
			_database = database;
			_dbUser = dbUser;
			_dbPassword = dbPassword;
		}
	}

    /// <summary>
    /// Read-only queries returning entity objects; every ordering and label follows the italian
    /// flag.
    /// </summary>
    public class ConstructionSearcher : ObjectSearcher<Construction> {

		/// <summary>
		/// True selects the DESCRIPTION columns; false appends _DE to them.
		/// </summary>
		bool italian;
        public ConstructionSearcher(ObjectContext context, bool italian)
            : base(context) {
			this.italian = italian;
        }

		/// <summary>
		/// Keeps only parts that parse as integers after trimming spaces and quotes, so " 1,'2',x"
		/// becomes "1,2". Null or no valid part gives an empty string.
		/// </summary>
		private static String ToIdList(String ids) {
			List<String> parts = new List<String>();
			if (ids != null) {
				foreach (String part in ids.Split(',')) {
					Int32 id;
					if (Int32.TryParse(part.Trim(' ', '\''), out id)) {
						parts.Add(id.ToString());
					}
				}
			}
			return String.Join(",", parts.ToArray());
		}

        public IList<Category> GetAllCategories() {
			String sql = "  SELECT * from CATEGORY ORDER BY DESCRIPTION" + ((italian) ? "" : "_DE") + " ASC";

            return this.Context.GetObjectSet<Category>(new SqlQuery(sql));
        }

        public IList<FunctionalCategory> GetFunctionalCategoriesForCategory(Int32 categoryId) {
			String sql = "  SELECT * from FUNCTIONAL_CATEGORY where CATEGORY_ID={0} ORDER BY ID ASC";
            return this.Context.GetObjectSet<FunctionalCategory>(new SqlQuery(sql, categoryId));
        }

        public IList<Construction> GetConstructionsForFunctionalCategory(Int32 functionalCategoryId) {
			// MAINCATEGORY holds the current-language name and MAINCATEGORYOTHER the other one.
			// With italian false, they come from DESCRIPTION_DE and DESCRIPTION.
			String sql = "SELECT CONSTRUCTION.*,CATEGORY.ID AS MAINCATEGORYID,CATEGORY.DESCRIPTION as MAINCATEGORY_IT,CATEGORY.DESCRIPTION_DE as MAINCATEGORY_DE, CATEGORY.DESCRIPTION" + ((italian) ? "" : "_DE") + " as MAINCATEGORY, CATEGORY.DESCRIPTION" + ((!italian) ? "" : "_DE") + " as MAINCATEGORYOTHER\nFROM (CONSTRUCTION  inner join FUNCTIONAL_CATEGORY on FUNCTIONAL_CATEGORY.ID=CONSTRUCTION.FUNCTIONAL_CATEGORY_ID)  inner join CATEGORY on CATEGORY.ID=FUNCTIONAL_CATEGORY.CATEGORY_ID where FUNCTIONAL_CATEGORY_ID={0} ORDER BY CONSTRUCTION.DESCRIPTION" + ((italian) ? "" : "_DE") + " ASC";

            return this.Context.GetObjectSet<Construction>(new SqlQuery(sql, functionalCategoryId));
        }

        /// <summary>
        /// catid is a comma list of PHASE IDs, filtered through ToIdList before it is placed into
        /// the IN clause.
        /// </summary>
        public IList<AltaNex.BE.Action> GetAllActionsForCategory(String catid) {
			String sql = "  SELECT a.*,p.DESCRIPTION as CATEGORY_NAME_IT,p.DESCRIPTION_DE as CATEGORY_NAME_DE,p.DESCRIPTION" + ((italian) ? "" : "_DE") + " as CATEGORY_NAME,p.DESCRIPTION" + ((!italian) ? "" : "_DE") + " as CATEGORY_NAMEOTHER from [ACTION] a inner join PHASE p on p.ID=a.CATEGORY_ID where CATEGORY_ID in (" + ToIdList(catid) + ") ORDER BY a.CODE ASC";

			return this.Context.GetObjectSet<AltaNex.BE.Action>(new SqlQuery(sql));
        }

		/// <summary>
		/// factorcolumn is placed into the SQL as is, so it must be one of the ACTION_VALUES factor
		/// column names. Rows with a null or zero LIMIT match any value; if several rows match,
		/// only one comes back, and if none does the factor is 0.
		/// </summary>
		public Decimal GetActionFactorFor(String actioncode, Decimal constructionvalue, String factorcolumn) {
			// The three placeholders take their arguments in order, so constructionvalue is passed
			// twice. For value 250, a row with LOWER_LIMIT 100 and LIMIT 500 matches.
			String sql = "  SELECT " + factorcolumn + " AS SVALUE FROM ACTION_VALUES where CODE = {0} AND (LIMIT IS NULL OR LIMIT=0 OR (\n\n LOWER_LIMIT<={1} AND LIMIT>{2}))";

			// With no matching row, GetObject yields null, and the null-conditional with ?? turns
			// that into 0.
			return this.Context.GetObject<Skalar>(new SqlQuery(sql, actioncode, constructionvalue, constructionvalue))?.Value ?? 0;
		}

		public IList<Construction> GetAllConstructions()
		{
			// Same join as GetConstructionsForFunctionalCategory, without the filter and ordered
			// by CODE.
			String sql = "SELECT CONSTRUCTION.*,CATEGORY.ID AS MAINCATEGORYID,CATEGORY.DESCRIPTION as MAINCATEGORY_IT,CATEGORY.DESCRIPTION_DE as MAINCATEGORY_DE,CATEGORY.DESCRIPTION" + ((italian) ? "" : "_DE") + " as MAINCATEGORY, CATEGORY.DESCRIPTION" + ((!italian) ? "" : "_DE") + " as MAINCATEGORYOTHER\nFROM (CONSTRUCTION  inner join FUNCTIONAL_CATEGORY on FUNCTIONAL_CATEGORY.ID=CONSTRUCTION.FUNCTIONAL_CATEGORY_ID)  inner join CATEGORY on CATEGORY.ID=FUNCTIONAL_CATEGORY.CATEGORY_ID ORDER BY CONSTRUCTION.CODE ASC";

			return this.Context.GetObjectSet<Construction>(new SqlQuery(sql));
		}
		public IList<PartialAction> GetAllPartialActions()
		{
			String sql = "  SELECT * from PARTIAL_ACTIONS ORDER BY DESCRIPTION" + ((italian) ? "" : "_DE") + " ASC";
			return this.Context.GetObjectSet<PartialAction>(new SqlQuery(sql));
		}

		/// <summary>
		/// Returns the standard partial action for the construction's main category and action
		/// unless that construction has an exception, plus any exception's own partial action, or
		/// null when there is none. The IDs are inlined, so the extra query parameters are not used
		/// by placeholders.
		/// </summary>
		public String GetPartialActionDescriptionFrom(Int32 constructionID, Int32 actionID, String categoryId)
		{
			// Reduces the caller's list to integers before it is concatenated into both IN
			// clauses.
			String categoryIds = ToIdList(categoryId);

			String sql = "SELECT pa.description" + ((italian) ? "" : "_DE") + " AS SVALUE\nFROM PARTIAL_ACTIONS AS pa\nWHERE pa.ID in (Select spa.partial_action_id from standard_partial_actions spa, PARTIAL_ACTION_CAT_STANDARD pacs, category c , FUNCTIONAL_CATEGORY func, CONSTRUCTION cons\n\nwhere c.id=spa.construction_category_id and pacs.PARTIAL_ACTIONS_CATEGORY_ID in (" + categoryIds + ") and pacs.STANDARD_PARTIAL_ACTION=spa.ID and func.CATEGORY_ID=c.ID and cons.FUNCTIONAL_CATEGORY_ID=func.ID and action_id=" + actionID.ToString() + " and cons.ID=" + constructionID.ToString() + " AND spa.ID not in (SELECT spae.STANDARD_PARTIAL_ACTION_ID from STANDARD_PARTIAL_ACTION_EXCEPTIONS spae where  spae.CONSTRUCTION_ID=" + constructionID.ToString() + "))\n\nor pa.ID in (Select spae.partial_action_id from standard_partial_actions spa,PARTIAL_ACTION_CAT_STANDARD pacs,  category c , FUNCTIONAL_CATEGORY func, CONSTRUCTION cons, STANDARD_PARTIAL_ACTION_EXCEPTIONS spae\n\nwhere c.id=spa.construction_category_id and pacs.PARTIAL_ACTIONS_CATEGORY_ID in (" + categoryIds + ") and pacs.STANDARD_PARTIAL_ACTION=spa.ID and func.CATEGORY_ID=c.ID and cons.FUNCTIONAL_CATEGORY_ID=func.ID and action_id=" + actionID.ToString() + " and cons.ID=" + constructionID.ToString() + " and spae.STANDARD_PARTIAL_ACTION_ID=spa.ID and spae.CONSTRUCTION_ID=cons.ID);";

			// A null result means no standard or exception partial action applies.
			return this.Context.GetObject<SkalarString>(new SqlQuery(sql, constructionID, actionID))?.Value;
		}

		public IList<PartialActionCategory> GetAllPartialActionCategories()
		{
			String sql = "  SELECT * from PARTIAL_ACTIONS_CATEGORY ORDER BY ID ASC";
			return this.Context.GetObjectSet<PartialActionCategory>(new SqlQuery(sql));
		}

		public IList<ActionValue> GetAllActionValues() {
			String sql = "  SELECT * from ACTION_VALUES ORDER BY CODE ASC";
			return this.Context.GetObjectSet<ActionValue>(new SqlQuery(sql));
		}

		public PartialAction GetPartialActionFrom(Int32 constructionID, Int32 actionID)
		{
			// Same standard-or-exception selection as GetPartialActionDescriptionFrom, without the
			// partial-action-category filter, returning the whole PartialAction row.
			String sql = "SELECT * from PARTIAL_ACTIONS pa\n\n  where pa.ID in (Select spa.partial_action_id from standard_partial_actions spa, category c , FUNCTIONAL_CATEGORY func, CONSTRUCTION cons\n\n  where c.id=spa.construction_category_id and func.CATEGORY_ID=c.ID and cons.FUNCTIONAL_CATEGORY_ID=func.ID and action_id=" + actionID.ToString() + " and cons.ID=" + constructionID.ToString() + " AND spa.ID not in (SELECT spae.STANDARD_PARTIAL_ACTION_ID from STANDARD_PARTIAL_ACTION_EXCEPTIONS spae where  spae.CONSTRUCTION_ID=" + constructionID.ToString() + "))\n\n  or pa.ID in (Select spae.partial_action_id from standard_partial_actions spa, category c , FUNCTIONAL_CATEGORY func, CONSTRUCTION cons, STANDARD_PARTIAL_ACTION_EXCEPTIONS spae\n\n  where c.id=spa.construction_category_id and func.CATEGORY_ID=c.ID and cons.FUNCTIONAL_CATEGORY_ID=func.ID and action_id=" + actionID.ToString() + " and cons.ID=" + constructionID.ToString() + " and spae.STANDARD_PARTIAL_ACTION_ID=spa.ID and spae.CONSTRUCTION_ID=cons.ID);";

			return this.Context.GetObject<PartialAction>(new SqlQuery(sql, constructionID, actionID));
		}

	}
}
