using System;
using AltaNex.BE;
using AltaNex.Properties;
using AltaNex.BL;

namespace AltaNex.DisplayItems
{
    /// <summary>
    /// Display wrapper for one construction work, holding the costs and options entered for it
    /// besides the work's own data.
    /// </summary>
    [Serializable]
    public class ConstructionDisplayItem
    {
        private Construction _categ;
        public Construction Construction
        {
            get { return _categ; }
            set { _categ = value; }
        }

        /// <summary>
        /// Used as the column key into ActionDisplayItem.columnvalues, so two entries for the same
        /// code differ only by the "(A/E) " marker and Extra. Changing the format breaks those
        /// lookups.
        /// </summary>
        public string UniqueKey
        {
            get { return CODE + " " + (IsFacility ? "(A/E) " : "") + this.Extra; }
        }

        public string CODE
        {
            get { return _categ.CODE; }
        }

        /// <summary>
        /// Gives 0 when no construction is set; the other members read it without this check.
        /// </summary>
        public int ID
        {
            get
            {
                if (_categ == null)
                    return 0;
                return _categ.ID;
            }
        }

        public ConstructionDisplayItem() { }
        public ConstructionDisplayItem(Construction cat)
        {
            if (cat == null)
                throw new ArgumentNullException("atdisp");

            _categ = cat;
        }

        public string Name
        {
            get
            {
                if (Settings.Default.Language == "de" && !string.IsNullOrEmpty(_categ.DescriptionDE))
                    return _categ.DescriptionDE;
                else
                    return _categ.Description;
            }
        }

        public bool IsFacility { get; set; }

        public string Extra { get; set; }

        public bool ParticipateCosts { get; set; }

        public decimal TotalCosts { get; set; }

        /// <summary>
        /// Only works flagged as taking part in costs count toward the main view; the rest show
        /// zero while keeping TotalCosts.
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
            get { return _categ.FACTOR; }
        }

        /// <summary>
        /// Worked out again on every read from the current TotalCosts, so it follows any later
        /// change to the costs.
        /// </summary>
        public decimal BaseParameter
        {
            get
            {
                return ServiceFactory.Current.ConstructionService.GetBaseParameter(this.TotalCosts);
            }
        }

        /// <summary>
        /// The German or Italian category name is chosen by whether the setting is "de". Either one
        /// falls back to MainCategoryName when empty.
        /// </summary>
        public string CategoryNameLang
        {
            get
            {
                if (Settings.Default.Language == "de")
                {
                    if (!string.IsNullOrEmpty(_categ.MainCategoryNameDE))
                        return _categ.MainCategoryNameDE;
                    else
                        return _categ.MainCategoryName;
                }
                else
                {
                    if (!string.IsNullOrEmpty(_categ.MainCategoryNameIT))
                        return _categ.MainCategoryNameIT;
                    else
                        return _categ.MainCategoryName;
                }
            }
        }

        /// <summary>
        /// Always the default name, whatever the language setting.
        /// </summary>
        public string CategoryName
        {
            get
            {
                return _categ.MainCategoryName;
            }
        } 

        public string CategoryNameOTHER
        {
            get{
                return _categ.MainCategoryNameOTHER;
            }
        }
        
        public int CategoryID
        {
            get {
                return _categ.MainCategoryId;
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
