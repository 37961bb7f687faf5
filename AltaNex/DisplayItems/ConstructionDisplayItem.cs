/*
 * Wraps a Construction for display and cost summaries, combining values read from the entity with
 * cost figures and flags the caller assigns. UniqueKey builds a text key that the summary items
 * use as their CODE and as the column key for action values. BaseParameter is recomputed by the
 * construction service from TotalCosts on every read, so TotalCosts must be set first. Name and
 * CategoryNameLang follow Settings.Default.Language.
 */
using System;
using AltaNex.BE;
using AltaNex.Properties;
using AltaNex.BL;

namespace AltaNex.DisplayItems
{
    [Serializable]
    public class ConstructionDisplayItem
    {
        private Construction _construction;
        public Construction Construction
        {
            get { return _construction; }
            set { _construction = value; }
        }

        /// <summary>
        /// Example: CODE "B12", IsFacility true, Extra "x" gives "B12 (A/E) x"; with Extra null the
        /// key is "B12 (A/E) ", because concatenation treats null as empty.
        /// </summary>
        public string UniqueKey
        {
            get { return CODE + " " + (IsFacility ? "(A/E) " : "") + this.Extra; }
        }

        public string CODE
        {
            get { return _construction.CODE; }
        }

        /// <summary>
        /// Only ID tolerates a missing construction; CODE, Name, Factor and the category properties
        /// read _construction directly.
        /// </summary>
        public int ID
        {
            get
            {
                if (_construction == null)
                    return 0;
                return _construction.ID;
            }
        }

        public ConstructionDisplayItem() { }
        public ConstructionDisplayItem(Construction construction)
        {
            if (construction == null)
                throw new ArgumentNullException("construction");

            _construction = construction;
        }

        public string Name
        {
            get
            {
                if (Settings.Default.Language == "de" && !string.IsNullOrEmpty(_construction.DescriptionDE))
                    return _construction.DescriptionDE;
                else
                    return _construction.Description;
            }
        }

        public bool IsFacility { get; set; }

        public string Extra { get; set; }

        public bool ParticipateCosts { get; set; }

        public decimal TotalCosts { get; set; }

        /// <summary>
        /// Example: TotalCosts 5000 with ParticipateCosts false yields 0, so non-participating
        /// constructions add nothing to the main view total.
        /// </summary>
        public decimal TotalCostsMainView
        {
            get
            {
                if (this.ParticipateCosts)
                    return this.TotalCosts;
                return decimal.Zero;
            }
        }

        public bool AdministrativeCheck { get; set; }

        public decimal Factor
        {
            get { return _construction.FACTOR; }
        }

        /// <summary>
        /// Not cached: each read calls the service again with the current TotalCosts.
        /// </summary>
        public decimal BaseParameter
        {
            get
            {
                return ServiceFactory.Current.ConstructionService.GetBaseParameter(this.TotalCosts);
            }
        }

        /// <summary>
        /// "de" gets the German category name; every other language gets the Italian one. Both fall
        /// back to MainCategoryName when empty.
        /// </summary>
        public string CategoryNameLang
        {
            get
            {
                if (Settings.Default.Language == "de")
                {
                    if (!string.IsNullOrEmpty(_construction.MainCategoryNameDE))
                        return _construction.MainCategoryNameDE;
                    else
                        return _construction.MainCategoryName;
                }
                else
                {
                    if (!string.IsNullOrEmpty(_construction.MainCategoryNameIT))
                        return _construction.MainCategoryNameIT;
                    else
                        return _construction.MainCategoryName;
                }
            }
        }

        /// <summary>
        /// Ignores the language setting and always returns the base category name.
        /// </summary>
        public string CategoryName
        {
            get
            {
                return _construction.MainCategoryName;
            }
        } 

        public string CategoryNameOTHER
        {
            get{
                return _construction.MainCategoryNameOTHER;
            }
        }
        
        public int CategoryID
        {
            get {
                return _construction.MainCategoryId;
            }
        }

        public System.Decimal BodyCosts
        {
            get;
            set;
        }

        public System.Decimal Directors
        {
            get;
            set;
        }

        public System.Decimal Geologists
        {
            get;
            set;
        }

        public System.Decimal Inspectors
        {
            get;
            set;
        }

        public decimal MeasureCosts
        {
            get;
            set;
        }

        public bool Threeormorefire
        {
            get;
            set;
        }
    }
}
