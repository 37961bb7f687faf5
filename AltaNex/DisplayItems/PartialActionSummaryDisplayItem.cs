/*
 * Computes the cost summary of one construction's partial action from its ActionDisplayItem
 * entries. Callers fill ActionDisplayItems, then read ActionsName, Actionsum, Earnings, Duties or
 * Respectives. The first such read runs RefreshActionItemsValues, which joins the action codes,
 * sums each action's factor from this construction's column, and derives earnings, duties and
 * their total. Later reads return the cached values, so items added afterwards are not reflected.
 * TotalCosts, Factor, BaseParameter and names come from the wrapped ConstructionDisplayItem.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace AltaNex.DisplayItems
{
    public class PartialActionSummaryDisplayItem
    {
        /// <summary>
        /// Null after the parameterless constructor, in which case every construction-derived
        /// getter and the refresh fail.
        /// </summary>
        private ConstructionDisplayItem _construction;
        /// <summary>
        /// Percentage applied to earnings to get duties.
        /// </summary>
        private decimal _keyparam;

        private String actionname;
        private decimal? actionsum;
        private decimal? respective;
        private decimal? duties;
        private decimal? earnings;

        /// <summary>
        /// Set only during a refresh, so it stays false until a computed getter has run.
        /// </summary>
        bool hasreduced;

        /// <summary>
        /// Must be filled before the first computed value is read, since results are cached
        /// afterwards.
        /// </summary>
        public List<ActionDisplayItem> ActionDisplayItems = new List<ActionDisplayItem>();

        public PartialActionSummaryDisplayItem() { }

        public PartialActionSummaryDisplayItem(ConstructionDisplayItem c,decimal keyparam )
        {
            _construction = c;
            _keyparam = keyparam;
        }

        public string PartialActionName
        {
            get;
            set;
        }

        public string PartialActionNameReport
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
            get { return _construction.CategoryNameLang; }
        }

        public string ActionsName
        {
            get { 
                // With no items actionname stays null, so each read refreshes again; this is
                // harmless because nothing is appended.
                if(actionname==null)
                {
                    RefreshActionItemsValues();
                    return actionname;
                }
                else
                    return actionname; 
            }
        }

        /// <summary>
        /// Example: factors 2 and 3 give actionsum 5; with Factor 1.2, BaseParameter 10 and
        /// TotalCosts 1000, earnings are 5*1.2*10*1000/100 = 600; keyparam 8 gives duties 48 and
        /// respective 648.
        /// </summary>
        private void RefreshActionItemsValues()
        {
            const int perc = 100;

            actionsum = 0.0M;
            foreach (ActionDisplayItem item in ActionDisplayItems)
            {
                // Compared after trimming and case-sensitively.
                if(item.Code.Trim().Equals("QdI.04"))
                {
                    hasreduced = true;
                }
                // Leaves a trailing separator, e.g. "A, B, ".
                actionname = actionname + item.Code + ", ";
                // Values are looked up by the construction's UniqueKey, so each action holds one
                // column per construction.
                string s = item.columnvalues[_construction.UniqueKey];
                // An entry equal to the "na" resource adds nothing to the sum and leaves
                // CalculatedFactor unchanged; any other text must parse as a decimal in the
                // current culture or decimal.Parse throws.
                if(!s.Equals(Properties.Resources.na))
                {
                    item.CalculatedFactor = decimal.Parse(s);
                    actionsum += item.CalculatedFactor; 
                }

            }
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
        /// Reflects state only after one of the computed getters has triggered a refresh.
        /// </summary>
        internal bool hasreducedactions()
        {
            return hasreduced;
        }
    }
}
