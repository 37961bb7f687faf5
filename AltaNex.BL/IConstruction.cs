/*
 * Contract through which callers reach the construction catalogue. It offers list queries for
 * categories, functional categories, constructions, actions, partial actions and action values,
 * plus a base-parameter calculation and a string cache whose keys ConstructionComponent trims.
 */
using System;
using System.Collections.Generic;

using AltaNex.BE;

namespace AltaNex.BL
{
    public interface IConstruction
    {
        System.Collections.Generic.IList<AltaNex.BE.Category> GetAllCategories();

        void ClearCache();

        System.Collections.Generic.IList<AltaNex.BE.FunctionalCategory> GetFunctionalCategoriesForCategory(int categoryId);

        System.Collections.Generic.IList<AltaNex.BE.Construction> GetConstructionsForFunctionalCategory(int functionalCategoryId);

        decimal GetBaseParameter(decimal totalCosts);

        System.Collections.Generic.IList<AltaNex.BE.Action> GetAllActionsForCategory(string catid);

        System.Collections.Generic.IList<AltaNex.BE.Construction> GetAllConstructions();

        /// <summary>
        /// Call this before CacheValueMatrixValue, since in ConstructionComponent that lookup
        /// throws for a missing key.
        /// </summary>
        bool CacheValueMatrixContainsKey(string key);

        string CacheValueMatrixValue(string key);

        /// <summary>
        /// In ConstructionComponent, a key that is a duplicate after trimming throws.
        /// </summary>
        void AddCacheValueMatrixValue(String key, String value);


        System.Collections.Generic.IList<AltaNex.BE.PartialAction> GetAllPartialActions();

        string GetPartialActionDescriptionFrom(int constructionID, int actionID, string categoryId);

        AltaNex.BE.PartialAction GetPartialActionFrom(int constructionID, int actionID);

        System.Collections.Generic.IList<AltaNex.BE.PartialActionCategory> GetAllPartialActionCategories();

        System.Collections.Generic.IList<AltaNex.BE.ActionValue> GetAllActionValues();
    }
}
