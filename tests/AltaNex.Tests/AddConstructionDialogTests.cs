/*
 * Each test opens AddConstructionDialog, finds its lookups, spin edits, checks and labels by name,
 * and sets them the way code or a user would. It then compares the lists and values the dialog
 * shows with what the shared construction service returns. PressOk closes the dialog through
 * MessageBoxes.Answer, so any error box is answered and its text comes back. The last test covers
 * BaseDialog on its own: the question it asks on closing and the result it leaves.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AltaNex.BE;
using AltaNex.BL;
using AltaNex.DisplayItems;
using AltaNex.Properties;
using DevExpress.XtraEditors;
using Xunit;

namespace AltaNex.Tests
{
    /// <summary>
    /// The add and edit dialog over the sample data of ingen.sql, driven through its controls. Runs
    /// alone: it reads the shared service, and Mono's Windows Forms breaks (SIGSEGV in cairo) when
    /// windows are drawn from two threads at once.
    /// </summary>
    [Collection("ConstructionService")]
    public class AddConstructionDialogTests
    {
        /// <summary>
        /// Read again on each use from ServiceFactory.Current, so expected values come from
        /// whatever service is current when the assertion runs.
        /// </summary>
        private static IConstruction Service
        {
            get { return ServiceFactory.Current.ConstructionService; }
        }

        /// <summary>
        /// The chosen works are copied into a new list; with no arguments that list is empty, so no
        /// work counts as already chosen. Callers dispose the dialog with using.
        /// </summary>
        private static AddConstructionDialog Open(params ConstructionDisplayItem[] chosen)
        {
            AddConstructionDialog dialog = new AddConstructionDialog(new List<ConstructionDisplayItem>(chosen));
            dialog.Show();
            return dialog;
        }

        /// <summary>
        /// Searches nested controls too and takes the first match. A missing name throws
        /// IndexOutOfRangeException on the empty array, and a control of another type throws
        /// InvalidCastException.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Reads the IDs of the items the lookup's Refill added. Any item that is not a
        /// ConstructionDisplayItem is cast to FunctionalCategoryDisplayItem, so this only suits the
        /// functional and construction lookups.
        /// </summary>
        private static int[] Shown(Form form, string lookup)
        {
            return Find<LookUpEdit>(form, lookup).Items.Cast<object>()
                .Select(i => i is ConstructionDisplayItem ? ((ConstructionDisplayItem)i).ID : ((FunctionalCategoryDisplayItem)i).ID).ToArray();
        }

        /// <summary>
        /// Presses OK as the button does (a dialog result of OK, then closing) and gives the error
        /// message shown, or null.
        /// </summary>
        private static string PressOk(AddConstructionDialog dialog)
        {
            // DialogResult is set before Close, as the OK button does. The last test shows that
            // closing without it asks whether to save instead of checking the inputs.
            return MessageBoxes.Answer(DialogResult.OK, () => {
                dialog.DialogResult = DialogResult.OK;
                dialog.Close();
            });
        }

        [Fact]
        public void OpensOnCategoryOneWithItsListsFilled()
        {
            using (AddConstructionDialog dialog = Open())
            {
                // The dialog is expected to select the first entry in each list, so the expected
                // functional category is the first one of category 1.
                int functional = Service.GetFunctionalCategoriesForCategory(1)[0].ID;
                Assert.Equal(1, Find<LookUpEdit>(dialog, "categorylookUpEdit1").EditValue);
                Assert.Equal(Service.GetFunctionalCategoriesForCategory(1).Select(c => c.ID), Shown(dialog, "functionallookUpEdit2"));
                Assert.Equal(functional, Find<LookUpEdit>(dialog, "functionallookUpEdit2").EditValue);
                int[] constructions = Service.GetConstructionsForFunctionalCategory(functional).Select(c => c.ID).ToArray();
                Assert.Equal(constructions, Shown(dialog, "constructionlookUpEdit3"));
                Assert.Equal(constructions[0], Find<LookUpEdit>(dialog, "constructionlookUpEdit3").EditValue);
            }
        }

        [Fact]
        public void ChangingCategoryOrFunctionalCategoryRefillsTheListsBelow()
        {
            using (AddConstructionDialog dialog = Open())
            {
                LookUpEdit category = Find<LookUpEdit>(dialog, "categorylookUpEdit1");
                // Picked in the list, as the user does.
                category.SelectedIndex = category.Items.Cast<CategoryDisplayItem>().ToList().FindIndex(c => c.ID == 3);
                // Setting SelectedIndex goes through LookUpEdit.OnSelectedIndexChanged, which sets
                // EditValue and raises its change events. If no category had ID 3, FindIndex would
                // give -1 and nothing would change.
                IList<FunctionalCategory> functionals = Service.GetFunctionalCategoriesForCategory(3);
                Assert.Equal(functionals.Select(c => c.ID), Shown(dialog, "functionallookUpEdit2"));
                Assert.Equal(Service.GetConstructionsForFunctionalCategory(functionals[0].ID).Select(c => c.ID), Shown(dialog, "constructionlookUpEdit3"));

                // Here EditValue is set directly, as code would. The construction list must
                // follow, with its first item selected.
                Find<LookUpEdit>(dialog, "functionallookUpEdit2").EditValue = functionals[1].ID;
                IList<Construction> constructions = Service.GetConstructionsForFunctionalCategory(functionals[1].ID);
                Assert.Equal(constructions.Select(c => c.ID), Shown(dialog, "constructionlookUpEdit3"));
                // GetSelectedDataRow returns the listed item whose ValueMember value equals
                // EditValue, or null if none does.
                Assert.Equal(constructions[0].ID, ((ConstructionDisplayItem)Find<LookUpEdit>(dialog, "constructionlookUpEdit3").GetSelectedDataRow()).ID);
            }
        }

        [Fact]
        public void SearchByCodeListsEveryConstruction()
        {
            using (AddConstructionDialog dialog = Open())
            {
                // Searching by code lists every construction and disables the category lookup;
                // unchecking brings back the per-category lists.
                Find<CheckEdit>(dialog, "checkEdit1").Checked = true;
                Assert.Equal(Service.GetAllConstructions().Select(c => c.ID), Shown(dialog, "constructionlookUpEdit3"));
                Assert.False(Find<LookUpEdit>(dialog, "categorylookUpEdit1").Enabled);
                Find<CheckEdit>(dialog, "checkEdit1").Checked = false;
                Assert.Equal(Service.GetConstructionsForFunctionalCategory(1).Count, Shown(dialog, "constructionlookUpEdit3").Length);
            }
        }

        [Fact]
        public void PartsMakeTheTotalAndTheTotalTheBaseParameter()
        {
            using (AddConstructionDialog dialog = Open())
            {
                // Value goes through SpinEdit.ChangeTo, which raises EditValueChanged. The dialog
                // must sum the parts, 60000 + 40000 = 100000, into the total and show
                // GetBaseParameter(100000) followed by " %".
                Find<SpinEdit>(dialog, "bodyspinEdit2").Value = 60000;
                Find<SpinEdit>(dialog, "measurespinEdit3").Value = 40000;
                Assert.Equal(100000m, Find<SpinEdit>(dialog, "totalspinEdit1").Value);
                Assert.Equal(Service.GetBaseParameter(100000) + " %", Find<LabelControl>(dialog, "baseparamlabelControl9").Text);
            }
        }

        [Fact]
        public void OnlyTheFurnitureWorksEnableTheFurnitureCheck()
        {
            using (AddConstructionDialog dialog = Open())
            {
                CheckEdit facility = Find<CheckEdit>(dialog, "facilitycheckEdit2");
                LookUpEdit construction = Find<LookUpEdit>(dialog, "constructionlookUpEdit3");
                Assert.False(facility.Enabled);
                // In this sample data, functional category 3 enables the check and category 1 does
                // not.
                Find<LookUpEdit>(dialog, "functionallookUpEdit2").EditValue = 3;
                Assert.True(facility.Enabled);
                facility.Checked = true;
                // Picks whichever of 18 and 19 is not current. LookUpEdit raises nothing when the
                // value stays the same, and only a real change should clear the check while
                // leaving it enabled.
                construction.EditValue = (int)construction.EditValue == 18 ? 19 : 18;
                Assert.True(facility.Enabled);
                Assert.False(facility.Checked);
                Find<LookUpEdit>(dialog, "functionallookUpEdit2").EditValue = 1;
                Assert.False(facility.Enabled);
            }
        }

        [Fact]
        public void OkReturnsTheChosenWorkWithItsInputs()
        {
            using (AddConstructionDialog dialog = Open())
            {
                // Not every field is set here, so the expected ParticipateCosts true, Directors 1
                // and Inspectors 1 come from the dialog's own starting values.
                Find<LookUpEdit>(dialog, "constructionlookUpEdit3").EditValue = 2;
                Find<SpinEdit>(dialog, "bodyspinEdit2").Value = 60000;
                Find<SpinEdit>(dialog, "measurespinEdit3").Value = 40000;
                Find<TextEdit>(dialog, "extratextEdit1").Text = "bis";
                Find<CheckEdit>(dialog, "admincheckcheckEdit2").Checked = true;
                Find<SpinEdit>(dialog, "geospinEdit2").Value = 3;

                Assert.Null(PressOk(dialog));
                ConstructionDisplayItem work = dialog.current;
                // The expected total, 100000, is the two parts 60000 + 40000 summed by the dialog.
                // Geologists 3 is the value spun in above.
                Assert.Equal(new object[] { 2, 100000m, 60000m, 40000m, "bis", true, true, 1m, 3m, 1m },
                    new object[] { work.ID, work.TotalCosts, work.BodyCosts, work.MeasureCosts, work.Extra, work.AdministrativeCheck,
                        work.ParticipateCosts, work.Directors, work.Geologists, work.Inspectors });
            }
        }

        [Fact]
        public void ZeroTotalOrNoWorkIsRefusedAndTheDialogStaysOpen()
        {
            using (AddConstructionDialog dialog = Open())
            {
                // A freshly opened dialog has a total of 0, which is refused first, with Total
                // named in the message.
                Assert.Equal(string.Format(Resources.error_MandatoryFieldNotCompiled, Resources.Total), PressOk(dialog));
                Assert.True(dialog.Visible);
                // 0 is what a category without functional categories leaves: no work is listed.
                Find<LookUpEdit>(dialog, "functionallookUpEdit2").EditValue = 0;
                // A total of 1000 gets past the total check, so the missing work is what the
                // dialog reports next.
                Find<SpinEdit>(dialog, "totalspinEdit1").Value = 1000;
                Assert.Equal(string.Format(Resources.error_MandatoryFieldNotCompiled, Resources.construction), PressOk(dialog));
                Assert.True(dialog.Visible);
            }
        }

        [Fact]
        public void PartsNotAddingUpToTheTotalAreRefused()
        {
            using (AddConstructionDialog dialog = Open())
            {
                Find<SpinEdit>(dialog, "bodyspinEdit2").Value = 60000;
                // The total is set after the body part, so the parts give 60000 + 0 and the total
                // is 90000, and they do not match.
                Find<SpinEdit>(dialog, "totalspinEdit1").Value = 90000;
                Assert.Equal(Resources.error_constructionvaluesincorrect, PressOk(dialog));
                Assert.True(dialog.Visible);
            }
        }

        [Fact]
        public void AnAlreadyChosenWorkIsRefused()
        {
            // Built from the first construction of functional category 1, the work the tests
            // expect to be selected on opening, so pressing OK finds it already in the chosen
            // list.
            ConstructionDisplayItem chosen = new ConstructionDisplayItem(Service.GetConstructionsForFunctionalCategory(1)[0]) { Extra = "" };
            using (AddConstructionDialog dialog = Open(chosen))
            {
                Find<SpinEdit>(dialog, "totalspinEdit1").Value = 1000;
                Assert.Equal(Resources.error_constructionalreadyselected, PressOk(dialog));
                Assert.True(dialog.Visible);
                // A refused OK leaves current unset.
                Assert.Null(dialog.current);
            }
        }

        [Fact]
        public void EditShowsTheStoredValuesWithTheCategoryLocked()
        {
            ConstructionDisplayItem work = new ConstructionDisplayItem(Service.GetAllConstructions().First(c => c.ID == 10))
            {
                TotalCosts = 100000, BodyCosts = 70000, MeasureCosts = 30000, Extra = "lotto 2", Geologists = 2, Inspectors = 4, Directors = 1
            };
            // The edit constructor fills the controls without Show being called.
            using (AddConstructionDialog dialog = new AddConstructionDialog(work))
            {
                Assert.False(Find<LookUpEdit>(dialog, "categorylookUpEdit1").Enabled);
                // Edit mode must select the work's own category and functional category, and
                // construction 10.
                Assert.Equal(new object[] { work.CategoryID, work.Construction.FuncCatID, 10 },
                    new[] { "categorylookUpEdit1", "functionallookUpEdit2", "constructionlookUpEdit3" }.Select(n => Find<LookUpEdit>(dialog, n).EditValue));
                Assert.Equal(new[] { 100000m, 70000m, 30000m, 2m, 4m },
                    new[] { "totalspinEdit1", "bodyspinEdit2", "measurespinEdit3", "geospinEdit2", "inspectorspinEdit3" }.Select(n => Find<SpinEdit>(dialog, n).Value));
                Assert.Equal("lotto 2", Find<TextEdit>(dialog, "extratextEdit1").Text);
            }
        }

        [Fact]
        public void ClosingWithoutOkAsksWhetherToSave()
        {
            // Without an argument, closing asks the save question. Answering Cancel keeps the
            // dialog open; answering Yes closes it with a result of OK.
            using (BaseDialog dialog = new BaseDialog())
            {
                dialog.Show();
                Assert.Equal(Resources.qst_SaveMessage, MessageBoxes.Answer(DialogResult.Cancel, dialog.Close));
                Assert.True(dialog.Visible);
                MessageBoxes.Answer(DialogResult.Yes, dialog.Close);
                Assert.False(dialog.Visible);
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            // Constructed with true, the dialog closes without asking, so Answer sees no message
            // and returns null.
            using (BaseDialog dialog = new BaseDialog(true))
            {
                dialog.Show();
                Assert.Null(MessageBoxes.Answer(DialogResult.Cancel, dialog.Close));
                Assert.False(dialog.Visible);
            }
        }
    }
}
