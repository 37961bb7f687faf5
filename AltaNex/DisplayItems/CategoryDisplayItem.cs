/*
 * Wraps a FunctionalCategory or a Category entity for display, exposing its ID and a name picked
 * by the configured UI language. Both classes work the same way. The entity comes from the
 * constructor or from the Category setter. ID falls back to 0 while nothing is wrapped. Name
 * returns the German description when the language setting is "de" and that text is non-empty, and
 * the default description otherwise.
 */
using System;
using AltaNex.BE;
using AltaNex.Properties;

namespace AltaNex.DisplayItems
{
    class FunctionalCategoryDisplayItem
    {
        private FunctionalCategory _categ;

        /// <summary>
        /// Leaves _categ null; assign Category before reading Name, which reads _categ without a
        /// null check.
        /// </summary>
        public FunctionalCategoryDisplayItem()
        {

        }

        public FunctionalCategory Category
        {
            get { return _categ; }
            set { _categ = value; }
        } 

        public int ID
        {
            get
            {
                // Returning 0 lets the item be bound or compared before an entity is assigned.
                if (_categ == null)
                    return 0;

                return _categ.ID;
            }
        }

        public FunctionalCategoryDisplayItem(FunctionalCategory cat)
        {
            if (cat == null)
                throw new ArgumentNullException("cat");

            _categ = cat;
        }

        public string Name
        {
            get
            {
                // Example: language "de" with an empty DescriptionDE falls through to Description;
                // any other language always gets Description.
                if (Settings.Default.Language == "de" && !string.IsNullOrEmpty(_categ.DescriptionDE))
                    return _categ.DescriptionDE;
                else
                    return _categ.Description;
            }
        }
    }

    class CategoryDisplayItem
    {
        private Category _categ;

        public CategoryDisplayItem()
        {

        }

        public Category Category
        {
            get { return _categ; }
            set { _categ = value; }
        } 
        
        public int ID
        {
            get
            {
                if (_categ == null)
                    return 0;

                return _categ.ID;
            }
        }

        public CategoryDisplayItem(Category cat)
        {
            if (cat == null)
                throw new ArgumentNullException("cat");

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
    }
}
