/*
 * Sits between callers and ConstructionSearcher for construction catalogue queries. Each query
 * method builds a new searcher from the Context property and ServiceFactory.Current.Isitalian,
 * passes its arguments through and returns the result. Any failure is rethrown as
 * TechnicalException. Alongside, each instance keeps a string-to-string cache with trimmed keys,
 * which callers fill, probe and clear through the cache methods; no query method touches it.
 * GetBaseParameter is the one pure calculation: a percentage that falls as total costs rise, with
 * costs below 25000 treated as 25000.
 */
using System;
using System.Collections.Generic;
using AltaNex.BE;
using AltaNex.DAL;

namespace AltaNex.BL
{
    [System.Security.SecurityCritical]
    internal class ConstructionComponent : IConstruction
    {

        /// <summary>
        /// Keys go in and are looked up trimmed, so "a " and "a" share one entry, but writing to
        /// this public field directly skips that trimming. The cache lives as long as this
        /// instance, and only ClearCache empties it.
        /// </summary>
        public Dictionary<string, string> _cachevalueMatrix = new Dictionary<string, string>();

        #region IConstruction Membri di

        /// <summary>
        /// Each read calls the factory again, so every searcher gets whatever context the factory
        /// hands out at that moment.
        /// </summary>
        private Chili.Opf3.ObjectContext Context
        {
            get
            {
                return ObjectContextFactory.GetObjectContext();

            }
        }

        public System.Collections.Generic.IList<AltaNex.BE.Category> GetAllCategories()
        {

            try
            {
                // A new searcher per call means no searcher state carries over between calls;
                // every query method below follows this same pattern.
                return new ConstructionSearcher(Context, ServiceFactory.Current.Isitalian).GetAllCategories();

            }
            catch (Exception ex)
            {
                // The inner exception's message is kept, or the caught exception's own when it has
                // none; the caught exception itself goes along as the inner one.
                throw new TechnicalException((ex.InnerException ?? ex).Message, ex);
            }
        }

        public void ClearCache()
        {

            // Drops every entry, so CacheValueMatrixValue throws for any key until that key is
            // added again.
            _cachevalueMatrix.Clear();

        }

        public System.Collections.Generic.IList<AltaNex.BE.FunctionalCategory> GetFunctionalCategoriesForCategory(int categoryId)
        {

            try
            {
                return new ConstructionSearcher(Context, ServiceFactory.Current.Isitalian).GetFunctionalCategoriesForCategory(categoryId);

            }
            catch (Exception ex)
            {
                // If the chosen message is null or empty, TechnicalException's own check throws
                // ArgumentException in place of the wrapped error.
                throw new TechnicalException((ex.InnerException ?? ex).Message, ex);
            }

        }

        public System.Collections.Generic.IList<AltaNex.BE.Construction> GetConstructionsForFunctionalCategory(int functionalCategoryId)
        {

            try
            {
                return new ConstructionSearcher(Context, ServiceFactory.Current.Isitalian).GetConstructionsForFunctionalCategory(functionalCategoryId);

            }
            catch (Exception ex)
            {
                throw new TechnicalException((ex.InnerException ?? ex).Message, ex);
            }




        }

        public decimal GetBaseParameter(decimal totalCosts)
        {

            // Zero, negative and small costs all take this branch, so the result is capped near
            // 20.41: 25000^0.4 is about 57.43, 10/57.43 is about 0.1741, plus 0.03 gives 0.2041,
            // times 100.
            if (totalCosts < 25000)
            {
                // Casting 100 to decimal forces decimal division; with integers alone, 3/100 would
                // be 0.
                return Math.Round((3 / (decimal)100 + 10 / (decimal)Math.Pow(25000, 0.4)) * 100, 8);

            }
            else
            {
                // Example: 100000^0.4 = 100, so 0.03 + 10/100 = 0.13, times 100 gives 13; larger
                // costs push the result down toward 3. Math.Pow works in double, so the term has
                // double precision before the cast and the 8-place rounding.
                return Math.Round((3 / (decimal)100 + 10 / (decimal)Math.Pow((double)totalCosts, 0.4)) * 100, 8);

            }

        }

        public System.Collections.Generic.IList<AltaNex.BE.Action> GetAllActionsForCategory(string catid)
        {
            try
            {
                return new ConstructionSearcher(Context, ServiceFactory.Current.Isitalian).GetAllActionsForCategory(catid);

            }
            catch (Exception ex)
            {
                throw new TechnicalException((ex.InnerException ?? ex).Message, ex);
            }
        }

        public System.Collections.Generic.IList<AltaNex.BE.Construction> GetAllConstructions()
        {
            try
            {
                return new ConstructionSearcher(Context, ServiceFactory.Current.Isitalian).GetAllConstructions();

            }
            catch (Exception ex)
            {
                throw new TechnicalException((ex.InnerException ?? ex).Message, ex);
            }
        }

        public bool CacheValueMatrixContainsKey(string key)
        {
            // A null key throws NullReferenceException from Trim rather than returning false.
            return _cachevalueMatrix.ContainsKey(key.Trim());
        }

        public string CacheValueMatrixValue(string key)
        {
            // Throws KeyNotFoundException when the trimmed key is absent, so callers test
            // CacheValueMatrixContainsKey first.
            return _cachevalueMatrix[key.Trim()];
        }

        public void AddCacheValueMatrixValue(string key, string value)
        {
            // Dictionary.Add throws ArgumentException when the trimmed key is already present, for
            // example adding "x " after "x"; test first or clear the cache.
            _cachevalueMatrix.Add(key.Trim(), value);
        }



        public System.Collections.Generic.IList<AltaNex.BE.PartialAction> GetAllPartialActions()
        {

            try
            {
                return new ConstructionSearcher(Context, ServiceFactory.Current.Isitalian).GetAllPartialActions();

            }
            catch (Exception ex)
            {
                throw new TechnicalException((ex.InnerException ?? ex).Message, ex);
            }
        }

        public string GetPartialActionDescriptionFrom(int constructionID, int actionID, string categoryId)
        {
            try
            {
                return new ConstructionSearcher(Context, ServiceFactory.Current.Isitalian).GetPartialActionDescriptionFrom(constructionID, actionID, categoryId);

            }
            catch (Exception ex)
            {
                throw new TechnicalException((ex.InnerException ?? ex).Message, ex);
            }

        }

        public System.Collections.Generic.IList<AltaNex.BE.PartialActionCategory> GetAllPartialActionCategories()
        {

            try
            {
                return new ConstructionSearcher(Context, ServiceFactory.Current.Isitalian).GetAllPartialActionCategories();

            }
            catch (Exception ex)
            {
                throw new TechnicalException((ex.InnerException ?? ex).Message, ex);
            }
        }

        public System.Collections.Generic.IList<AltaNex.BE.ActionValue> GetAllActionValues()
        {

            try
            {
                return new ConstructionSearcher(Context, ServiceFactory.Current.Isitalian).GetAllActionValues();

            }
            catch (Exception ex)
            {
                throw new TechnicalException((ex.InnerException ?? ex).Message, ex);
            }
        }

        public AltaNex.BE.PartialAction GetPartialActionFrom(int constructionID, int actionID)
        {
            try
            {
                return new ConstructionSearcher(Context, ServiceFactory.Current.Isitalian).GetPartialActionFrom(constructionID, actionID);

            }
            catch (Exception ex)
            {
                throw new TechnicalException((ex.InnerException ?? ex).Message, ex);
            }
        }

        /// <summary>
        /// Not declared on IConstruction, so code holding only the interface cannot reach it; the
        /// three arguments go to the searcher unchanged.
        /// </summary>
        public decimal GetActionFactorFor(string actioncode, decimal constructionvalue, string factorcolumn)
        {
            try
            {
                return new ConstructionSearcher(Context, ServiceFactory.Current.Isitalian).GetActionFactorFor(actioncode,constructionvalue,factorcolumn);

            }
            catch (Exception ex)
            {
                throw new TechnicalException((ex.InnerException ?? ex).Message, ex);
            }
        }

        #endregion

    }
}
