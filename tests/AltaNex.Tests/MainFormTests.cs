/*
 * Drives the main window over the sample data through its own methods: adding, replacing and
 * deleting works, ticking action cells, reading the phase summary and the partial action tree,
 * switching language and handling messages from later instances. Work builds a display item from
 * the catalogue construction with a given code and costs. Cell finds an action row by its code and
 * takes a work column, where columns from index 3 on hold one work each in the order added. Fee
 * restates the expected earnings, and message boxes are answered through MessageBoxes.Answer.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AltaNex.BL;
using AltaNex.DisplayItems;
using AltaNex.Properties;
using AltaNex.SingleInstancing;
using Xunit;

namespace AltaNex.Tests
{
    /// <summary>
    /// The main window over the sample data of ingen.sql, driven through its own methods. Shares
    /// the value cache and the data context with ConstructionServiceTests, so runs in their collection.
    /// </summary>
    [Collection("ConstructionService")]
    public class MainFormTests
    {
        private static MainForm NewForm(params ConstructionDisplayItem[] works)
        {
            // Shows the form first, then adds each work in order, so the first work is column 3 of
            // the actions grid and the second column 4.
            MainForm form = new MainForm(new string[0]);
            form.Show();
            foreach (ConstructionDisplayItem work in works)
                form.AddConstruction(work);
            return form;
        }

        private static ConstructionDisplayItem Work(string code, decimal costs, string extra = null)
        {
            // Takes the catalogue construction with that code and marks it as taking part in the
            // costs; extra is the text shown after the code in the column header, as in E.05 bis
            // below.
            ConstructionDisplayItem work = new ConstructionDisplayItem(
                ServiceFactory.Current.ConstructionService.GetAllConstructions().First(c => c.CODE == code));
            work.TotalCosts = costs;
            work.ParticipateCosts = true;
            work.Extra = extra;
            return work;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        private static DataGridViewCell Cell(MainForm form, string action, int column)
        {
            return Find<DataGridView>(form, "actionsGrid").Rows.Cast<DataGridViewRow>()
                .First(r => ((ActionDisplayItem)r.Tag).Code == action).Cells[column];
        }

        /// <summary>
        /// The factor a cell shows after its tick mark.
        /// </summary>
        private static decimal Value(MainForm form, string action, int column)
        {
            // Cell text is a four-character tick mark, [x] or [ ] with its space, followed by the
            // factor, so Substring(4) leaves only the number.
            return decimal.Parse(((string)Cell(form, action, column).Value).Substring(4));
        }

        private static void Tick(MainForm form, string action, int column)
        {
            // Goes through ToggleAction with the grid row index, so the form updates the cell the
            // same way a user's toggle does.
            form.ToggleAction(Cell(form, action, column).RowIndex, column);
        }

        private static decimal Fee(decimal factorsum, decimal factor, decimal costs)
        {
            // Factor sum times the work's factor times the base parameter, a percentage, times
            // costs over 100. Example: 0.17 and 0.65 at 500000 give 0.1105 times the parameter at
            // 500000 times 5000.
            return factorsum * factor * ServiceFactory.Current.ConstructionService.GetBaseParameter(costs) * costs / 100;
        }

        [Fact]
        public void AddingEditingAndDeletingWorksUpdatesTheGrids()
        {
            using (MainForm form = NewForm(Work("E.05", 500000), Work("V.02", 100000)))
            {
                DataGridView actions = Find<DataGridView>(form, "actionsGrid");
                Assert.Equal(2, Find<DataGridView>(form, "worksGrid").Rows.Count);
                // A work without extra text is headed by its code and a trailing space.
                Assert.Equal(new[] { "E.05 ", "V.02 " }, actions.Columns.Cast<DataGridViewColumn>().Skip(3).Select(c => c.HeaderText));
                Tick(form, "QdI.01", 3);
                // At 500000 QdI.01 is in its lower band, whose factor for this work is 0.08.
                Assert.Equal(0.08m, Value(form, "QdI.01", 3));

                // The new costs fall in the next band of QdI.01: the cached value must not stay.
                form.ReplaceConstruction(0, "E.05 ", Work("E.05", 2000000));
                Assert.Equal(0.06m, Value(form, "QdI.01", 3));
                // Adding the extra text renames the header to E.05 bis while the tick stays, since
                // the work keeps its column.
                form.ReplaceConstruction(0, "E.05 ", Work("E.05", 2000000, "bis"));
                Assert.Equal("E.05 bis", actions.Columns[3].HeaderText);
                Assert.StartsWith("[x] ", (string)Cell(form, "QdI.01", 3).Value);

                ToolStripItem delete = Find<ToolStrip>(form, "toolStrip1").Items["deleteToolStripButton"];
                // Answering No returns the confirmation text and leaves both works in place.
                Assert.Equal(Resources.qst_DeleteConstruction, MessageBoxes.Answer(DialogResult.No, delete.PerformClick));
                Assert.Equal(2, Find<DataGridView>(form, "worksGrid").Rows.Count);
                // Yes removes the work's column and row, and the action rows no longer refer to
                // its column name.
                MessageBoxes.Answer(DialogResult.Yes, delete.PerformClick);
                Assert.Equal(new[] { "V.02 " }, actions.Columns.Cast<DataGridViewColumn>().Skip(3).Select(c => c.HeaderText));
                Assert.Single(Find<DataGridView>(form, "worksGrid").Rows);
                Assert.False(((ActionDisplayItem)Cell(form, "QdI.01", 3).OwningRow.Tag).HasColumn("E.05 bis"));
            }
        }

        [Fact]
        public void CellsShowTheFactorOfTheWorksCategoryAndThePartialActionColour()
        {
            using (MainForm form = NewForm(Work("U.03", 100000), Work("E.05", 100000)))
            {
                // The same action shows a different factor for each work, since U.03 and E.05 have
                // different main categories.
                Assert.Equal(0.2m, Value(form, "QaI.01", 3));
                Assert.Equal(0.045m, Value(form, "QaI.01", 4));
                // An action without a value for the work shows the not-available text, unticked.
                Assert.Equal("[ ] " + Resources.na, Cell(form, "QaI.03", 3).Value);

                Tick(form, "QbIII.01", 4);
                Assert.StartsWith("[x] ", (string)Cell(form, "QbIII.01", 4).Value);
                // Ticking colours the cell with its partial action's colour; ticking again clears
                // both the tick and the colour.
                Assert.Equal(ColorTranslator.FromHtml("#4F81BD"), Cell(form, "QbIII.01", 4).Style.BackColor);
                Tick(form, "QbIII.01", 4);
                Assert.StartsWith("[ ] ", (string)Cell(form, "QbIII.01", 4).Value);
                Assert.Equal(Color.Empty, Cell(form, "QbIII.01", 4).Style.BackColor);
            }
        }

        [Fact]
        public void PhaseSummaryAddsTheTickedFactorsAndWarnsOfTheReducedAction()
        {
            using (MainForm form = NewForm(Work("E.05", 500000)))
            {
                Find<TabControl>(form, "tabControl1").SelectedIndex = 2;
                // Duties at 4 make each summary's Duties 4 percent of its earnings, as asserted
                // below.
                Find<NumericUpDown>(form, "dutiesNumericUpDown").Value = 4;
                Tick(form, "QbIII.01", 3);
                Tick(form, "QbIII.07", 3);
                Tick(form, "QbIII.08", 3);
                // The warning stays hidden after the three design actions and shows once QdI.04 is
                // ticked.
                Assert.False(Find<Label>(form, "reducedLabel").Visible);
                Tick(form, "QdI.04", 3);

                SummaryDisplayItem[] summaries = Find<DataGridView>(form, "summaryGrid").Rows.Cast<DataGridViewRow>()
                    .Select(r => (SummaryDisplayItem)r.DataBoundItem).ToArray();
                // One summary row for each phase with ticked actions.
                Assert.Equal(2, summaries.Length);
                // QbIII.08 is left out of the phase's sum.
                Assert.Equal(0.17m, summaries[0].Actionsum);
                // Earnings use the phase sum with E.05's factor 0.65 at costs 500000.
                Assert.Equal(Fee(0.17m, 0.65m, 500000), summaries[0].Earnings);
                Assert.Equal(summaries[0].Earnings * 4 / 100, summaries[0].Duties);
                Assert.Equal(0.04m, summaries[1].Actionsum);
                Assert.True(Find<Label>(form, "reducedLabel").Visible);
            }
        }

        [Fact]
        public void PartialActionTreeGroupsTheWorksByCategoryAndPartialAction()
        {
            using (MainForm form = NewForm(Work("E.05", 500000), Work("E.10", 200000)))
            {
                Tick(form, "QbIII.01", 3);
                Tick(form, "QbIII.07", 3);
                Tick(form, "QbIII.01", 4);

                // Top nodes are the partial action categories, then their partial actions, then
                // one node per work whose Tag holds its summary.
                TreeNodeCollection categories = Find<TreeView>(form, "partialTreeView").Nodes;
                Assert.Equal(2, categories.Count);
                // The hospitals' executive design is an exception: plant design, not architecture.
                Assert.Equal(2, categories[0].Nodes.Count);
                PartialActionSummaryDisplayItem hospital = (PartialActionSummaryDisplayItem)categories[0].Nodes[1].Nodes[0].Tag;
                Assert.Equal("E.10 ", hospital.CODE);
                // The exception's node holds E.10 alone, earning 0.07 with factor 1.2 at 200000.
                Assert.Equal(Fee(0.07m, 1.2m, 200000), hospital.Earnings);
                PartialActionSummaryDisplayItem safety = (PartialActionSummaryDisplayItem)categories[1].Nodes[0].Nodes.Cast<TreeNode>().Single().Tag;
                // The only other tick, QbIII.07 for E.05, is the single safety entry, with
                // Respectives from 0.1.
                Assert.Equal(Fee(0.1m, 0.65m, 500000), safety.Respectives);
            }
        }

        [Fact]
        public void ChoosingTheOtherLanguageSavesItAndClosesTheWindowOnlyOnYes()
        {
            using (MainForm form = NewForm())
            {
                ToolStripItem italian = ((ToolStripDropDownButton)Find<ToolStrip>(form, "toolStrip1").Items["languageToolStripDropDownButton"]).DropDownItems["italianToolStripMenuItem"];
                try
                {
                    // No keeps the saved language and the open window.
                    Assert.Equal(Resources.qst_ChangeLanguage, MessageBoxes.Answer(DialogResult.No, italian.PerformClick));
                    Assert.Equal("de", Settings.Default.Language);
                    Assert.False(form.IsDisposed);
                    MessageBoxes.Answer(DialogResult.Yes, italian.PerformClick);
                    // Reload rereads the saved settings, so Italian must have been written, not
                    // only set in memory.
                    Settings.Default.Reload();
                    Assert.Equal("it", Settings.Default.Language);
                    Assert.True(form.IsDisposed);
                }
                finally
                {
                    // Restores German and saves it, so later runs start in the same language.
                    Settings.Default.Language = "de";
                    Settings.Default.Save();
                }
            }
        }

        [Fact]
        public void MessagesRestoreTheWindowUnlessTheyHoldAs()
        {
            // Not shown: without a window manager only a window never mapped keeps the state set.
            using (MainForm form = new MainForm(new string[0]))
            {
                // Reading Handle creates the native window without mapping it.
                Assert.NotEqual(System.IntPtr.Zero, form.Handle);
                form.WindowState = FormWindowState.Minimized;
                // A message holding /as leaves the window minimized; DoEvents handles pending
                // window messages before the check.
                form.OnMessageReceived(new MessageEventArgs(new[] { "/as" }));
                Application.DoEvents();
                Assert.Equal(FormWindowState.Minimized, form.WindowState);
                // Any other argument restores the window to Normal.
                form.OnMessageReceived(new MessageEventArgs(new[] { "project.anx" }));
                Application.DoEvents();
                Assert.Equal(FormWindowState.Normal, form.WindowState);
            }
        }
    }
}
