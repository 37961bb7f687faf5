/*
 * Groups MasterSummarySubDisplayItem entries under a name, forming the top level above the
 * sub-level and partial-action summaries.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using AltaNex.BE;

namespace AltaNex.DisplayItems
{
    public class MasterSummaryDisplayItem
    {
        string _name;
        IList<MasterSummarySubDisplayItem> _items;

        public MasterSummaryDisplayItem()
        {
        }

        public MasterSummaryDisplayItem(string name, IList<MasterSummarySubDisplayItem> items)
        {
            _name = name;
            _items = items;
        }

        /// <summary>
        /// Wraps the stored list on each read without copying; a null list, left by the
        /// parameterless constructor, makes Collection throw ArgumentNullException.
        /// </summary>
        public Collection<MasterSummarySubDisplayItem> Details
        {
            get { return new Collection<MasterSummarySubDisplayItem>(_items); }           
        }

        public string Name
        {
            get {  return _name;}
        }
    }

}
