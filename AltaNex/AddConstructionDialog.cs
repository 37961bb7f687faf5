/*
 * A dialog that adds a construction to a caller's list or edits an existing one, through three
 * cascading lookups (category, functional category, construction) plus cost, flag and staffing
 * inputs. Setting a lookup's EditValue fires its EditValueChanging handler, which reloads the next
 * lookup's list and selects its first entry, so category drives functional categories, which drive
 * constructions, which enable or clear the facility flag. Body and measure costs are summed into
 * the total, and each total change refreshes the base-parameter label from the construction
 * service. On closing with OK, PopulateObject validates the inputs and writes them onto the
 * selected display item, exposed through current; a failure cancels the close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using AltaNex.BL;
using DevExpress.XtraEditors.Controls;
using AltaNex.DisplayItems;
using AltaNex.Properties;
using AltaNex.BE;
namespace AltaNex
{
    public partial class AddConstructionDialog : BaseDialog
    {
        /// <summary>
        /// These three lists back the category, functional-category and construction lookups; each
        /// is replaced by a new list, not cleared, on every reload and then assigned to its binding
        /// source.
        /// </summary>
        private IList<CategoryDisplayItem> _categorys;
        private IList<FunctionalCategoryDisplayItem> _functionalcategorys;
        private IList<ConstructionDisplayItem> _constructions;
        /// <summary>
        /// Items the caller already holds, used to reject duplicates by UniqueKey; null in edit
        /// mode, which skips that check and keeps the category lookup disabled after search by code
        /// is unchecked.
        /// </summary>
        private IList<ConstructionDisplayItem> _selectedconstructions;
        /// <summary>
        /// In edit mode the item passed in; after a successful OK the selected construction row
        /// with the inputs written onto it; null after a duplicate is rejected.
        /// </summary>
        private ConstructionDisplayItem _currentConstruction;

        /// <summary>
        /// Add mode: SetupForm selects category 1, whose cascade fills the functional and
        /// construction lookups with their first entries.
        /// </summary>
        public AddConstructionDialog(IList<ConstructionDisplayItem> alreadyselected)
        {
            InitializeComponent();
            SetupForm();
            SetupLanguage();
            _selectedconstructions = alreadyselected;
        }
        /// <summary>
        /// Read by the caller after the dialog closes; holds the item PopulateObject filled in, or
        /// null when it was rejected as a duplicate.
        /// </summary>
        public ConstructionDisplayItem current
        {
            get { return _currentConstruction; }
        }
        /// <summary>
        /// Edit mode: the category lookup stays disabled and _selectedconstructions stays null, so
        /// saving never checks for duplicates.
        /// </summary>
        public AddConstructionDialog(ConstructionDisplayItem construction)
        {
            InitializeComponent();
            SetupForm();
            SetupLanguage();
            _currentConstruction = construction;
            categorylookUpEdit1.Enabled = false;
            PopulateControls();
        }
        /// <summary>
        /// The lookups must be set in this order: each assignment fires the cascade that reloads
        /// the next list and selects its first entry, so a construction set before its functional
        /// category would be overwritten.
        /// </summary>
        private void PopulateControls()
        {
            categorylookUpEdit1.EditValue = _currentConstruction.CategoryID;
            functionallookUpEdit2.EditValue = _currentConstruction.Construction.FuncCatID;
            constructionlookUpEdit3.EditValue = _currentConstruction.ID;
            participatecostcheckEdit1.Checked = _currentConstruction.ParticipateCosts;
            admincheckcheckEdit2.Checked = _currentConstruction.AdministrativeCheck;
            extratextEdit1.Text = _currentConstruction.Extra;
            // Setting body and measure after total fires the sum handler, so when either changes
            // the total becomes body plus measure; body 600 and measure 400 leave 1000 whatever
            // TotalCosts held. If neither value changes, no change event fires and TotalCosts
            // stays.
            totalspinEdit1.Value = _currentConstruction.TotalCosts;
            bodyspinEdit2.Value = _currentConstruction.BodyCosts;
            measurespinEdit3.Value = _currentConstruction.MeasureCosts;
            operativespinEdit1.Value = _currentConstruction.Directors;
            geospinEdit2.Value = _currentConstruction.Geologists;
            inspectorspinEdit3.Value = _currentConstruction.Inspectors;
            threeormorefirecheckEdit2.Checked = _currentConstruction.Threeormorefire;
            // Set last because changing the construction clears this checkbox.
            facilitycheckEdit2.Checked = _currentConstruction.IsFacility;

        }
        /// <summary>
        /// Setting EditValue to 1 fires categorylookUpEdit1_EditValueChanging and starts the
        /// cascade.
        /// </summary>
        private void SetupForm()
        {
            _categorys = new List<CategoryDisplayItem>();
            foreach (Category cat in ServiceFactory.Current.ConstructionService.GetAllCategories())
                _categorys.Add(new CategoryDisplayItem(cat));
            categorybindingSource1.DataSource = _categorys;
            categorylookUpEdit1.EditValue = 1;
        }
        private void SetupLanguage()
        {
            // Only a language other than "it" replaces the designer's Italian captions with
            // resource strings.
            if (Settings.Default.Language != "it") { Text = Resources.ManageConstructions;
                groupControl1.Text = Resources.maindata;
                checkEdit1.Text = Resources.searchbycode;
                labelControl1.Text = Resources.category;
                labelControl2.Text = Resources.description;
                labelControl3.Text = Resources.code;
                labelControl4.Text = Resources.notes;
                labelControl6.Text = Resources.bodycalc;
                labelControl7.Text = Resources.measurecalc;
                labelControl5.Text = Resources.SingleConstructionCost;
                labelControl8.Text = Resources.baseparameter;
                participatecostcheckEdit1.Text = Resources.participatecosts;
                admincheckcheckEdit2.Text = Resources.admincheck;
                xtraTabPage2.Text = Resources.workdirection;
                threeormorefirecheckEdit2.Text = Resources.threeormorefire;
                labelControl9.Text = Resources.numberoperative;
                labelControl10.Text = Resources.numbergeo;
                labelControl11.Text = Resources.numberinspector;
                facilitycheckEdit2.Text = Resources.facility;

            }
        }
        /// <summary>
        /// Reloads the functional categories for the incoming category ID and selects the first
        /// one, or 0 when there is none; that assignment in turn reloads the constructions.
        /// e.NewValue is unboxed as int.
        /// </summary>
        private void categorylookUpEdit1_EditValueChanging(object sender, ChangingEventArgs e)
        {
            _functionalcategorys = new List<FunctionalCategoryDisplayItem>();
            foreach (FunctionalCategory cat in ServiceFactory.Current.ConstructionService.GetFunctionalCategoriesForCategory((int)e.NewValue))
                _functionalcategorys.Add(new FunctionalCategoryDisplayItem(cat));
            this.funct_categbindingSource1.DataSource = _functionalcategorys;
            functionallookUpEdit2.EditValue = (_functionalcategorys.Count > 0) ? _functionalcategorys[0].ID : 0;
        }

        /// <summary>
        /// Chains the cascade: a new functional category reloads the construction list.
        /// </summary>
        private void functionallookUpEdit2_EditValueChanging(object sender, ChangingEventArgs e)
        {
            RefreshConstructions((int)e.NewValue);
        }
        /// <summary>
        /// A null ID lists every construction, as search by code needs; otherwise only those of
        /// that functional category. The first construction is then selected, or 0 for an empty
        /// list, which fires constructionlookUpEdit3_EditValueChanging.
        /// </summary>
        private void RefreshConstructions(int? functionalID)
        {
            _constructions = new List<ConstructionDisplayItem>();
            if (functionalID.HasValue)
                foreach (Construction cons in
                    ServiceFactory.Current.ConstructionService.GetConstructionsForFunctionalCategory(functionalID.Value))
                    _constructions.Add(new ConstructionDisplayItem(cons));
            else
                foreach (Construction cons in
                    ServiceFactory.Current.ConstructionService.GetAllConstructions())
                    _constructions.Add(new ConstructionDisplayItem(cons));

            this.constructionbindingSource2.DataSource = _constructions;
            this.constructionlookUpEdit3.EditValue = (_constructions.Count  > 0) ? _constructions[0].ID : 0;
        }

        /// <summary>
        /// Only an OK close validates; false from PopulateObject cancels the close so the user can
        /// correct the inputs, and any other result closes without touching the item.
        /// </summary>
        private void AddConstructionDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (base.DialogResult == DialogResult.OK)
            {
                e.Cancel = !PopulateObject();
            }
        }

        /// <summary>
        /// Returns true after writing all inputs onto the selected item. A missing value is
        /// signalled by ArgumentNullException, whose ParamName is looked up in the resource manager
        /// to name the field in the message.
        /// </summary>
        private bool PopulateObject()
        {
            try
            {
                // A total of zero or less counts as missing; the message uses the resource string
                // keyed "Total".
                if(totalspinEdit1.Value <= 0)
                    throw new ArgumentNullException("Total");
                // Body and measure are optional, but once either is set they must add up to the
                // total: body 300 and measure 200 with total 500 passes, total 450 fails. With
                // both at 0 any positive total is accepted.
                if ((measurespinEdit3.Value > 0 || bodyspinEdit2.Value > 0) && (totalspinEdit1.Value != (measurespinEdit3.Value + bodyspinEdit2.Value)))
                {
                    UITools.ShowErrorMessage(Resources.error_constructionvaluesincorrect);
                    return false;
                }
                // Takes the display item of the selected row and writes the inputs onto it, so the
                // returned object is that list item. An empty list leaves no row selected.
                _currentConstruction = constructionlookUpEdit3.GetSelectedDataRow() as ConstructionDisplayItem;
                if (_currentConstruction == null)
                    throw new ArgumentNullException("construction");
                _currentConstruction.Extra = extratextEdit1.Text;
                _currentConstruction.IsFacility = facilitycheckEdit2.Checked;
                // Duplicate check against the caller's list by UniqueKey; runs only in add mode,
                // since the edit constructor leaves the list null.
                if (_selectedconstructions != null)
                    foreach (ConstructionDisplayItem exists in _selectedconstructions)
                    {
                        if (_currentConstruction.UniqueKey == exists.UniqueKey)
                        {
                            // Cleared so current reports nothing for a rejected duplicate.
                            _currentConstruction = null;
                            UITools.ShowErrorMessage(Resources.error_constructionalreadyselected);
                            return false;
                        }
                    }
                _currentConstruction.AdministrativeCheck = admincheckcheckEdit2.Checked;
                _currentConstruction.TotalCosts = totalspinEdit1.Value;
                _currentConstruction.MeasureCosts = measurespinEdit3.Value;
                _currentConstruction.Extra = extratextEdit1.Text;
                _currentConstruction.ParticipateCosts = participatecostcheckEdit1.Checked;
                _currentConstruction.BodyCosts = bodyspinEdit2.Value;
                _currentConstruction.Directors = operativespinEdit1.Value;
                _currentConstruction.Geologists = geospinEdit2.Value;
                _currentConstruction.Inspectors = inspectorspinEdit3.Value;
                _currentConstruction.Threeormorefire = threeormorefirecheckEdit2.Checked;
                _currentConstruction.IsFacility = facilitycheckEdit2.Checked;
            }
            catch (ArgumentNullException paramnullex)
            {
                // ArgumentNullException derives from ArgumentException, so this handler must come
                // first or C# rejects the later catch as unreachable.
                UITools.ShowErrorMessage(string.Format(Resources.error_MandatoryFieldNotCompiled, UITools.GetResourceManager().GetString(paramnullex.ParamName)));
                return false;
            }
            catch (ArgumentException paramex)
            {
                // Any other ArgumentException raised in the try block; its ParamName names the
                // field reported as invalid.
                UITools.ShowErrorMessage((string.Format(Resources.error_FieldValueNotValid, UITools.GetResourceManager().GetString(paramex.ParamName))));
                return false;
            }
            return true;
        }

        private void totalspinEdit1_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            // Search by code disables the category cascade and lists every construction.
            // Unchecking reloads the list from the current functional category; the category stays
            // locked when editing.
            if (checkEdit1.Checked)
            {
                categorylookUpEdit1.Enabled = false;
                functionallookUpEdit2.Enabled = false;
                RefreshConstructions(null);
            }
            else
            {
                categorylookUpEdit1.Enabled = _selectedconstructions != null;
                functionallookUpEdit2.Enabled = true;
                RefreshConstructions((int)functionallookUpEdit2.EditValue);
            }
        }

        /// <summary>
        /// Hidden in the designer. Derives body from the other two: total 1000 minus measure 400
        /// gives body 600, which in turn fires the sum handler and recomputes the total.
        /// </summary>
        private void refreshsimpleButton1_Click(object sender, EventArgs e)
        {
            bodyspinEdit2.Value = totalspinEdit1.Value - measurespinEdit3.Value;
        }

        /// <summary>
        /// Hidden in the designer, as is the button below; both recompute the total as body plus
        /// measure.
        /// </summary>
        private void refreshsimpleButton2_Click(object sender, EventArgs e)
        {
            totalspinEdit1.Value = bodyspinEdit2.Value + measurespinEdit3.Value;
        }

        private void refreshsimpleButton3_Click(object sender, EventArgs e)
        {
            totalspinEdit1.Value = bodyspinEdit2.Value + measurespinEdit3.Value;
        }

        private void AddConstructionDialog_Load(object sender, EventArgs e)
        {

        }

        private void labelControl5_Click(object sender, EventArgs e)
        {

        }

        private void labelControl8_Click(object sender, EventArgs e)
        {

        }

        private void participatecostcheckEdit1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void baseparamlabelControl9_Click(object sender, EventArgs e)
        {

        }

        private void categorylookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void bodyspinEdit2_EditValueChanging(object sender, ChangingEventArgs e)
        {
            
        }

        private void measurespinEdit3_EditValueChanging(object sender, ChangingEventArgs e)
        {
            
        }

        /// <summary>
        /// Wired to both body and measure, so editing either rewrites the total: body 300 plus
        /// measure 200 sets 500, which fires the base-parameter update.
        /// </summary>
        private void bodyspinEdit2_EditValueChanged(object sender, EventArgs e)
        {
            totalspinEdit1.Value = measurespinEdit3.Value + bodyspinEdit2.Value;
        }

        /// <summary>
        /// Refreshes the base-parameter label on every total change, skipping a null value. The
        /// value is turned into text and parsed back to decimal with the current culture; the
        /// service result is shown followed by " %".
        /// </summary>
        private void totalspinEdit1_EditValueChanged_1(object sender, EventArgs e)
        {
            var editval = totalspinEdit1.EditValue;
            if (editval == null)
                return;
            decimal val = Decimal.Parse(editval.ToString());
            baseparamlabelControl9.Text = ServiceFactory.Current.ConstructionService.GetBaseParameter(val).ToString() + " %";
        }

        private void facilitycheckEdit2_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Every construction change unchecks the facility flag; only the two IDs below enable it,
        /// so any other construction is saved with IsFacility false. e.NewValue is unboxed as int.
        /// </summary>
        private void constructionlookUpEdit3_EditValueChanging(object sender, ChangingEventArgs e)
        {
            int constructionid = (int)e.NewValue;
            if (constructionid == 18 || constructionid == 19  ) // arredamento
            {
                facilitycheckEdit2.Enabled = true;
                facilitycheckEdit2.Checked = false;
            }
            else
            {
                facilitycheckEdit2.Enabled = false;
                facilitycheckEdit2.Checked = false;
            }
        }
    }
}
