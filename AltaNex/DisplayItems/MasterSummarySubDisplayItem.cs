/*
 * Groups PartialActionSummaryDisplayItem entries under a name, forming the middle level between
 * master summaries and partial actions.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using AltaNex.BE;

namespace AltaNex.DisplayItems
{
    public class MasterSummarySubDisplayItem
    {
        string _name;
        IList<PartialActionSummaryDisplayItem> _items;

        public MasterSummarySubDisplayItem()
        {
        }

        public MasterSummarySubDisplayItem(string name, IList<PartialActionSummaryDisplayItem> items)
        {
            _name = name;
            _items = items;
        }

        /// <summary>
        /// Wraps the stored list on each read without copying; a null list makes the Collection
        /// constructor throw ArgumentNullException.
        /// </summary>
        public Collection<PartialActionSummaryDisplayItem> Details
        {
            get { return new Collection<PartialActionSummaryDisplayItem>(_items); }           
        }

        public string Name
        {
            get {  return _name;}
        }
    }

}
