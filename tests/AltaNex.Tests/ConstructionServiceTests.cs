/*
 * Checks the construction catalogue service against the sample database through the same
 * process-wide factory the program uses. It covers category and construction ordering by language,
 * actions and their value bands, partial actions, the base parameter, the value cache, transaction
 * ownership and the failure when the database file is missing. Each language-dependent call goes
 * through In, which sets the shared Italian flag for that call and restores it afterwards, so one
 * test's language does not reach the next. Some tests read or reset private fields by reflection
 * to observe state the service keeps for the whole process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using AltaNex.BL;
using AltaNex.DAL;
using Xunit;

namespace AltaNex.Tests
{
    /// <summary>
    /// Disabling parallelization keeps these tests, and MainFormTests which joins the same
    /// collection, from running while another test changes the shared language flag, value cache or
    /// data context.
    /// </summary>
    [CollectionDefinition("ConstructionService", DisableParallelization = true)]
    public class ConstructionServiceCollection { }

    /// <summary>
    /// The catalogue of the sample ingen.mdb through ServiceFactory.Current.ConstructionService, as
    /// the program calls it. Runs alone: the language flag, the value cache and the data context are
    /// shared by the whole process.
    /// </summary>
    [Collection("ConstructionService")]
    public class ConstructionServiceTests
    {
        /// <summary>
        /// Fetched from the factory on every access rather than kept in a field.
        /// </summary>
        static IConstruction Service
        {
            get { return ServiceFactory.Current.ConstructionService; }
        }

        /// <summary>
        /// Sets the language flag to italian for the call and puts back the previous value in
        /// finally, even when call throws. Example: with the flag false, In(true, GetAllCategories)
        /// sorts by the Italian names, then the flag is false again.
        /// </summary>
        static T In<T>(bool italian, Func<T> call)
        {
            bool was = ServiceFactory.Current.Isitalian;
            ServiceFactory.Current.setItalian(italian);
            try { return call(); }
            finally { ServiceFactory.Current.setItalian(was); }
        }

        [Fact]
        public void CategoriesAreSortedByTheChosenLanguage()
        {
            // The same eight categories come back in a different order for each language, because
            // the sort follows the chosen language's description.
            Assert.Equal(new[] { 1, 5, 3, 4, 7, 2, 6, 8 }, In(true, Service.GetAllCategories).Select(c => c.ID));
            IList<BE.Category> de = In(false, Service.GetAllCategories);
            Assert.Equal(new[] { 3, 1, 6, 7, 8, 2, 4, 5 }, de.Select(c => c.ID));
            // de[1] is category 1: Description keeps the Italian text and DescriptionDE the German
            // one, whichever language sorted the list.
            Assert.Equal("Edilizia", de[1].Description);
            Assert.Equal("Hochbau", de[1].DescriptionDE);
        }

        [Fact]
        public void CascadeListsFunctionalCategoriesThenConstructionsWithTheirMainCategory()
        {
            // Category 1 gives its functional categories in ID order; an unknown category gives an
            // empty list rather than null or an exception.
            Assert.Equal(new[] { 1, 2, 3 }, Service.GetFunctionalCategoriesForCategory(1).Select(f => f.ID));
            Assert.Empty(Service.GetFunctionalCategoriesForCategory(99));

            IList<BE.Construction> it = In(true, () => Service.GetConstructionsForFunctionalCategory(1));
            Assert.Equal(new[] { 2, 1, 3 }, it.Select(c => c.ID));
            // MainCategoryName follows the active language and MainCategoryNameOTHER holds the
            // other one; in German mode below the two swap, while the IT and DE fields keep their
            // own language.
            Assert.Equal("Edilizia", it[0].MainCategoryName);
            Assert.Equal("Hochbau", it[0].MainCategoryNameOTHER);

            IList<BE.Construction> furniture = In(false, () => Service.GetConstructionsForFunctionalCategory(3));
            Assert.Equal(new[] { 18, 19 }, furniture.Select(c => c.ID));
            BE.Construction first = furniture[0];
            Assert.Equal("E.19", first.CODE);
            // FACTOR is a decimal, so 1.2 compares exactly.
            Assert.Equal(1.2m, first.FACTOR);
            Assert.Equal(3, first.FuncCatID);
            Assert.Equal(1, first.MainCategoryId);
            Assert.Equal("Hochbau", first.MainCategoryName);
            Assert.Equal("Edilizia", first.MainCategoryNameOTHER);
            Assert.Equal("Edilizia", first.MainCategoryNameIT);
            Assert.Equal("Hochbau", first.MainCategoryNameDE);
        }

        [Fact]
        public void SearchByCodeListsEveryConstructionByCode()
        {
            IList<BE.Construction> all = Service.GetAllConstructions();
            Assert.Equal(19, all.Count);
            // The codes must equal themselves sorted with ordinal comparison, so they order by
            // character code and not by culture.
            Assert.Equal(all.Select(c => c.CODE).OrderBy(c => c, StringComparer.Ordinal), all.Select(c => c.CODE));
            // MainCategoryId is filled for constructions outside category 1 too.
            Assert.Equal(2, all.Single(c => c.CODE == "S.03").MainCategoryId);
            Assert.Equal(8, all.Single(c => c.CODE == "U.03").MainCategoryId);
        }

        [Fact]
        public void ActionsOfTheGivenPhasesCarryThePhaseNames()
        {
            // The phase list is passed as text with spaces, quotes and a non-number, and the call
            // must still return the six actions below, ordered by code.
            IList<BE.Action> actions = In(false, () => Service.GetAllActionsForCategory("1, '4',x"));
            Assert.Equal(new[] { "QaI.01", "QaI.03", "QbIII.01", "QbIII.07", "QbIII.08", "QbIII.10" }, actions.Select(a => a.CODE));
            BE.Action first = actions[0];
            Assert.Equal(1, first.FuncCatID);
            // In German mode CategoryName is the German phase name and CategoryNameOTHER the
            // Italian one.
            Assert.Equal("Planung und Programmierung", first.CategoryName);
            Assert.Equal("Pianificazione e programmazione", first.CategoryNameOTHER);
            Assert.Equal("Pianificazione e programmazione", first.CategoryNameIT);
            Assert.Equal("Planung und Programmierung", first.CategoryNameDE);
        }

        [Fact]
        public void ActionValuesHoldTheFactorsAndTheValueBands()
        {
            IList<BE.ActionValue> values = Service.GetAllActionValues();
            // Counts rows, not actions: QdI.01 alone has two rows, one per cost band.
            Assert.Equal(16, values.Count);
            BE.ActionValue design = values.Single(v => v.CODE == "QbIII.01");
            // Seven factors of the design action, one per work group property, in the order
            // listed.
            Assert.Equal(new[] { 0.07m, 0.12m, 0.15m, 0.04m, 0.15m, 0.04m, 0m },
                new[] { design.BUILDING, design.STRUCTURE_1, design.FACTORY_1, design.TRAFFIC, design.TLC, design.ENVIRONMENT, design.URBAN });
            // An action without bands has a null LowerLimit and a Limit of zero.
            Assert.Null(design.LowerLimit);
            Assert.Equal(0m, design.Limit);
            // Ordered by lower limit, each band's Limit is the next band's LowerLimit: 0 to
            // 1000000, then 1000000 to 1000000000.
            List<BE.ActionValue> bands = values.Where(v => v.CODE == "QdI.01").OrderBy(v => v.LowerLimit).ToList();
            Assert.Equal(new decimal?[] { 0m, 1000000m }, bands.Select(v => v.LowerLimit));
            Assert.Equal(new decimal?[] { 1000000m, 1000000000m }, bands.Select(v => v.Limit));
        }

        [Fact]
        public void PartialActionsAndTheirCategories()
        {
            Assert.Equal(new[] { 1, 3, 2, 4 }, In(true, Service.GetAllPartialActions).Select(p => p.ID));
            IList<BE.PartialAction> de = In(false, Service.GetAllPartialActions);
            Assert.Equal(new[] { 3, 1, 4, 2 }, de.Select(p => p.ID));
            // Every colour is a # followed by six upper-case hex digits, the form the main
            // window's cell colours are compared in.
            Assert.All(de, p => Assert.Matches("^#[0-9A-F]{6}$", p.Color));
            Assert.Equal(new[] { "Progettazione", "Sicurezza" }, Service.GetAllPartialActionCategories().Select(c => c.Description));
        }

        [Fact]
        public void PartialActionOfAConstructionTakesTheStandardOrTheException()
        {
            // Action 7 is QbIII.01: architecture for buildings, plant design for the hospitals (5).
            Assert.Equal(1, Service.GetPartialActionFrom(1, 7).ID);
            // Construction 5 takes partial action 3 for action 7 instead of the standard 1, and
            // construction 7 takes 2.
            Assert.Equal(3, Service.GetPartialActionFrom(5, 7).ID);
            Assert.Equal(2, Service.GetPartialActionFrom(7, 7).ID);
            // Action 1 has no partial action for construction 1, so the result is null rather than
            // an exception.
            Assert.Null(Service.GetPartialActionFrom(1, 1));

            Assert.Equal("Progettazione architettonica", In(true, () => Service.GetPartialActionDescriptionFrom(1, 7, "1")));
            // The description comes in the active language: Italian for the standard case, German
            // for the exception of construction 5.
            Assert.Equal("Anlagenplanung", In(false, () => Service.GetPartialActionDescriptionFrom(5, 7, "2, 1")));
            Assert.Null(Service.GetPartialActionDescriptionFrom(1, 1, "1"));
        }

        [Fact]
        public void BaseParameterIsAPercentageThatFallsWithTheCostsAndStopsAt25000()
        {
            // Costs below 25000 give the same parameter as 25000: both 100 and 25000 return about
            // 20.41 percent.
            Assert.Equal(20.41m, Math.Round(Service.GetBaseParameter(25000), 2));
            Assert.Equal(Service.GetBaseParameter(25000), Service.GetBaseParameter(100));
            decimal million = Service.GetBaseParameter(1000000);
            Assert.Equal(6.98m, Math.Round(million, 2));
            // At one million the percentage has fallen to about 6.98, and rounding it to eight
            // decimals must leave it unchanged, so the result has at most eight decimal places.
            Assert.Equal(Math.Round(million, 8), million);
        }

        [Fact]
        public void ValueCacheTrimsKeysRejectsDuplicatesAndClears()
        {
            Service.AddCacheValueMatrixValue(" QbI.01|E.05 ", " 0.09");
            // The key was added with spaces around it and is found with different spacing, so keys
            // are trimmed; the value comes back with its leading space, so values are not.
            Assert.True(Service.CacheValueMatrixContainsKey("QbI.01|E.05 "));
            Assert.Equal(" 0.09", Service.CacheValueMatrixValue(" QbI.01|E.05"));
            // A key that matches after trimming throws ArgumentException rather than replacing the
            // value.
            Assert.Throws<ArgumentException>(() => Service.AddCacheValueMatrixValue("QbI.01|E.05", "1"));
            Service.ClearCache();
            Assert.False(Service.CacheValueMatrixContainsKey("QbI.01|E.05"));
            // After ClearCache, reading a missing key throws KeyNotFoundException, so callers
            // check CacheValueMatrixContainsKey first.
            Assert.Throws<KeyNotFoundException>(() => Service.CacheValueMatrixValue("QbI.01|E.05"));
        }

        [Fact]
        public void TransactionsNameTheirRequestorUntilCommitOrRollback()
        {
            AFPObjectContext context = ObjectContextFactory.GetObjectContext();
            // The private holder field records the name of whoever owns the open transaction;
            // starting one without a name must throw.
            FieldInfo holder = typeof(AFPObjectContext).GetField("_currentTransactionHolder", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.Throws<Exception>(() => context.StartTransaction());

            Chili.Opf3.Transaction t = context.StartTransaction("tests");
            // Commit clears the holder to null, and committing the same transaction again throws.
            Assert.Equal("tests", holder.GetValue(context));
            t.Commit();
            Assert.Null(holder.GetValue(context));
            Assert.ThrowsAny<Exception>(() => t.Commit());

            // Rollback clears the holder as well.
            t = context.StartTransaction("tests again");
            t.Rollback();
            Assert.Null(holder.GetValue(context));
        }

        [Fact]
        public void MissingDatabaseFailsWithItsNameAndIsNotCreated()
        {
            // The factory opens ingen.mdb in the working directory on its first use: make that
            // first use happen in an empty folder.
            FieldInfo opened = typeof(ObjectContextFactory).GetField("_afpOC", BindingFlags.NonPublic | BindingFlags.Static);
            // The opened context and working directory are saved here and put back in finally, so
            // later tests in the collection use the same database again.
            object context = opened.GetValue(null);
            string folder = Environment.CurrentDirectory;
            string empty = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            try
            {
                // Clearing the static field makes the factory open the database again on the next
                // call, now in the empty folder.
                opened.SetValue(null, null);
                Environment.CurrentDirectory = empty;
                // The failure must come as a TechnicalException naming ingen.mdb and wrapping the
                // storage exception, without creating the file.
                TechnicalException ex = Assert.Throws<TechnicalException>(() => Service.GetAllCategories());
                Assert.Contains("ingen.mdb", ex.Message);
                Assert.IsType<Chili.Opf3.Storages.StorageException>(ex.InnerException);
                Assert.False(File.Exists(Path.Combine(empty, "ingen.mdb")));
            }
            finally
            {
                Environment.CurrentDirectory = folder;
                opened.SetValue(null, context);
                Directory.Delete(empty, true);
            }
        }
    }
}
