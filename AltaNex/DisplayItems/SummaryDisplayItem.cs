/*
 * Computes the cost summary of one construction within a functional category from its
 * ActionDisplayItem entries, using the same lazy, cached calculation as
 * PartialActionSummaryDisplayItem. Callers fill ActionDisplayItems and then read any computed
 * property; the first read runs RefreshActionItemsValues once. Unlike the partial-action summary,
 * six listed action codes are skipped entirely, so they count neither in the name list, the sum
 * nor the reduced-action flag. Construction-derived values are read through the wrapped
 * ConstructionDisplayItem.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace AltaNex.DisplayItems
{
    public class SummaryDisplayItem
    {
        /// <summary>
        /// Null after the parameterless constructor; every construction-derived getter and the
        /// refresh then fail.
        /// </summary>
        private ConstructionDisplayItem _construction;
        /// <summary>
        /// Percentage of earnings charged as duties.
        /// </summary>
        private decimal _keyparam;

        private String actionname;
        private decimal? actionsum;
        private decimal? respective;
        private decimal? duties;
        private decimal? earnings ;

        /// <summary>
        /// Set only by a refresh; hasreducedactions returns false until a computed getter has run.
        /// </summary>
        bool hasreducedaction;

        /// <summary>
        /// Fill before the first computed read; later additions are not reflected because results
        /// are cached.
        /// </summary>
        public List<ActionDisplayItem> ActionDisplayItems = new List<ActionDisplayItem>();

        
        public SummaryDisplayItem(){ }

        public SummaryDisplayItem(ConstructionDisplayItem c, decimal keyparam)
        {
            _construction = c;
            _keyparam = keyparam;
        }

        public string FunctionalCategoryName
        {
            get;
            set;
        }

        public string FunctionalCategoryNameReport
        {
            get;
            set;
        } 

        public string CODE
        {
            get { return _construction.UniqueKey; }
        }

        public Collection<ActionDisplayItem> Details
        {
            get { return new Collection<ActionDisplayItem>(ActionDisplayItems); }
        }

        public decimal TotalCosts
        {
            get { return _construction.TotalCosts; }
            
        }

        public decimal Factor
        {
            get { return _construction.Factor; }
        }

        public decimal BaseParameter
        {
            get { return _construction.BaseParameter; }
        }

        public string MainCategoryName
        {
            get { return _construction.CategoryNameLang;}
        }

        public string ActionsName
        {
            get {
                // With no counted items actionname stays null, so every read refreshes again
                // without changing the result.
                if(actionname == null)
                {
                    RefreshActionItemsValues();
                    return actionname;
                }
                else
                    return actionname; 
            }
        }

        /// <summary>
        /// Example: items "QaI.03" (factor 4) and "X" (factor 2) give actionsum 2 and ActionsName
        /// "X, ", because the listed code is skipped.
        /// </summary>
        private void RefreshActionItemsValues()
        {
            const int perc = 100;
            actionsum = 0.0M;
            foreach (ActionDisplayItem item in ActionDisplayItems)
            {
                // Codes are trimmed and compared case-sensitively; a skipped item's
                // CalculatedFactor is not updated.
                if (!item.Code.Trim().Equals("QaI.03") && !item.Code.Trim().Equals("QbI.19")
                   && !item.Code.Trim().Equals("QbII.26") && !item.Code.Trim().Equals("QbIII.08") && !item.Code.Trim().Equals("QbIII.10") && !item.Code.Trim().Equals("QcI.13"))
                {
                    if (item.Code.Trim().Equals("QdI.04"))
                    {
                        hasreducedaction = true;
                    }
                    actionname = actionname + item.Code + ", ";
                    // The column is selected by this construction's UniqueKey.
                    string s = item.columnvalues[_construction.UniqueKey];
                    // The "na" resource marks a value that adds nothing; any other text must parse
                    // as a decimal in the current culture or decimal.Parse throws.
                    if (!s.Equals(Properties.Resources.na))
                    {
                        item.CalculatedFactor = decimal.Parse(s);
                        actionsum += item.CalculatedFactor;
                    }
                }
            }
            // Example: actionsum 2, Factor 1.5, BaseParameter 10, TotalCosts 2000 give earnings
            // 2*1.5*10*2000/100 = 600; keyparam 10 gives duties 60 and respective 660.
            earnings =  actionsum * Factor * BaseParameter * TotalCosts / perc ;
            duties = earnings * _keyparam / perc;
            respective = duties + earnings;
        }

        public decimal Actionsum
        {
            get { 
                if(actionsum == null )
                {
                    RefreshActionItemsValues();
                    return actionsum.Value;
                }
                else
                    return actionsum.Value;
            }
        }
        
        public decimal Earnings
        {
            get { 
                if(earnings==null)
                {
                    RefreshActionItemsValues();
                    return earnings.Value;
                }
                else
                    return earnings.Value;
            }
        }

        public decimal Duties
        {
            get { 
                if(duties==null)
                {
                    RefreshActionItemsValues();
                    return duties.Value;
                }
                else
                    return duties.Value;
            }
        }

        public decimal Respectives
        {
            get { 
                if(respective==null)
                {
                    RefreshActionItemsValues();
                    return respective.Value;
                }
                else
                    return respective.Value;
            }
        }

        /// <summary>
        /// Must be called after a computed getter, otherwise it reports false.
        /// </summary>
        internal bool hasreducedactions()
        {
            return hasreducedaction;
        } 
    }

}
