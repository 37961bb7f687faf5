/*
 * Keeps the project's works in a list bound to the works grid, and the phase actions as rows of
 * the actions grid, where each work adds one column of tickable cells showing that action's factor
 * for the work. Adding, editing or deleting a work clears the service's value cache, works out
 * every action-work factor again, rebuilds the work columns, then redraws the cells and summaries;
 * ticking a cell only redraws the cells and summaries. The summaries group each work's ticked
 * actions by phase into the summary grid, and by partial action category into a three-level tree,
 * both using the duties percentage from the numeric box. The single-instance calls restore and
 * activate the window, or leave it minimized for /as.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AltaNex.BE;
using AltaNex.BL;
using AltaNex.DisplayItems;
using AltaNex.Properties;
using AltaNex.SingleInstancing;

namespace AltaNex
{
    /// <summary>
    /// The main window: the works of the project, the actions ticked for each work and the fees
    /// per phase and per partial action.
    /// </summary>
    public partial class MainForm : BaseForm, ISingleInstanceEnforcer
    {
        /// <summary>
        /// The phases whose actions are listed (PHASE ids).
        /// </summary>
        private const string Phases = "1,2,3,4,5,6";

        /// <summary>
        /// The same list object becomes worksBindingSource's data source in SetupForm; its order is
        /// the order of the work columns in actionsGrid from index 3 on.
        /// </summary>
        private List<ConstructionDisplayItem> _constructions = new List<ConstructionDisplayItem>();
        /// <summary>
        /// One item per actionsGrid row, holding that action's factor text per work key in
        /// columnvalues and the works it is ticked for.
        /// </summary>
        private List<ActionDisplayItem> _actions = new List<ActionDisplayItem>();
        /// <summary>
        /// Every ACTION_VALUES row, read once in SetupForm and scanned by ActionValueFor.
        /// </summary>
        private IList<ActionValue> _actionValues;

        /// <summary>
        /// The arguments are not read here: App hands them to OnMessageReceived on Load.
        /// </summary>
        public MainForm(string[] args)
        {
            // InitializeComponent must run first, because SetupLanguage and SetupForm both write
            // to the controls it creates.
            InitializeComponent();
            SetupLanguage();
            SetupForm();
        }

        private void SetupForm()
        {
            IConstruction service = ServiceFactory.Current.ConstructionService;
            // _actions and the grid rows are filled in the same loop, so both keep the same order.
            _actionValues = service.GetAllActionValues();
            foreach (BE.Action action in service.GetAllActionsForCategory(Phases))
            {
                ActionDisplayItem item = new ActionDisplayItem(action);
                _actions.Add(item);
                // Rows.Add returns the new row's index; the row's Tag carries the item, so
                // ToggleAction and RefreshActionCells can get the action back from a row.
                actionsGrid.Rows[actionsGrid.Rows.Add(item.Code, item.Name, item.CategoryNameLang)].Tag = item;
            }
            // The binding source wraps the _constructions list itself, so later changes to the
            // list only show once WorksChanged calls ResetBindings.
            worksBindingSource.DataSource = _constructions;
        }

        private void SetupLanguage()
        {
            // The designer texts are Italian; for any other setting, the resource strings replace
            // them.
            if (Settings.Default.Language != "it")
            {
                editToolStripButton.Text = Resources.edit;
                deleteToolStripButton.Text = Resources.delete;
                languageToolStripDropDownButton.Text = Resources.language;
                aboutToolStripButton.Text = Resources.about;
                exitToolStripButton.Text = Resources.exit;
                worksTabPage.Text = Resources.projectactions;
                phaseTabPage.Text = Resources.summaryforphase;
                partialTabPage.Text = Resources.summaryforsector;
                codeColumn.HeaderText = Resources.code;
                nameColumn.HeaderText = Resources.name;
                categoryColumn.HeaderText = Resources.category;
                totalColumn.HeaderText = Resources.Total;
                baseParameterColumn.HeaderText = Resources.baseparameter;
                actionCodeColumn.HeaderText = Resources.code;
                actionNameColumn.HeaderText = Resources.description;
                summaryCodeColumn.HeaderText = Resources.code;
                summaryRespectivesColumn.HeaderText = Resources.respectives;
                reducedLabel.Text = Resources.Reducedwarning;
            }
        }

        #region works

        internal void AddConstruction(ConstructionDisplayItem c)
        {
            _constructions.Add(c);
            WorksChanged();
        }

        /// <summary>
        /// Puts c in place of the work at index, moving its ticks from oldkey to c's key.
        /// </summary>
        internal void ReplaceConstruction(int index, string oldkey, ConstructionDisplayItem c)
        {
            // Each action drops its factor text for the old key; for an action ticked under the
            // old key, the tick is moved with addremoveColumn, the call a cell click makes: once
            // with the old key and ID, then once with the new key and ID.
            foreach (ActionDisplayItem action in _actions)
            {
                action.columnvalues.Remove(oldkey);
                if (action.HasColumn(oldkey))
                {
                    // This reads the old work's ID, so it has to run before the list slot is
                    // overwritten below.
                    action.addremoveColumn(oldkey, _constructions[index].ID);
                    action.addremoveColumn(c.UniqueKey, c.ID);
                }
            }
            _constructions[index] = c;
            WorksChanged();
        }

        internal void DeleteConstruction(int index)
        {
            // The work is read before RemoveAt, because its key and ID are needed to clear its
            // factor texts and ticks from every action.
            ConstructionDisplayItem c = _constructions[index];
            foreach (ActionDisplayItem action in _actions)
            {
                action.columnvalues.Remove(c.UniqueKey);
                if (action.HasColumn(c.UniqueKey))
                    action.addremoveColumn(c.UniqueKey, c.ID);
            }
            _constructions.RemoveAt(index);
            WorksChanged();
        }

        private void WorksChanged()
        {
            // The cache is cleared first so that RefreshValues works out every factor again;
            // otherwise an edited work that keeps its UniqueKey but changes its costs or category
            // would reuse its old cached text.
            ServiceFactory.Current.ConstructionService.ClearCache();
            RefreshValues();
            worksBindingSource.ResetBindings(false);
            // The first three columns (code, description, phase) stay; all work columns are
            // dropped and rebuilt, one per work in list order, each tagged with its work.
            while (actionsGrid.Columns.Count > 3)
                actionsGrid.Columns.RemoveAt(3);
            foreach (ConstructionDisplayItem c in _constructions)
            {
                DataGridViewColumn column = new DataGridViewTextBoxColumn();
                column.HeaderText = c.UniqueKey;
                column.Tag = c;
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                actionsGrid.Columns.Add(column);
            }
            // RefreshActionCells reads columnvalues for every work column, so RefreshValues has to
            // run before it.
            RefreshActionCells();
            RefreshSummaries();
        }

        #endregion

        #region actions and values

        /// <summary>
        /// Fills columnvalues with every action's factor for every work, each worked out once
        /// until the cache is cleared.
        /// </summary>
        private void RefreshValues()
        {
            IConstruction service = ServiceFactory.Current.ConstructionService;
            foreach (ActionDisplayItem action in _actions)
                foreach (ConstructionDisplayItem c in _constructions)
                {
                    // As an example, action ID 7 and work key E.01 give the key "7 E.01"; the
                    // service keeps the text under that key until the next ClearCache.
                    string key = action.ID + " " + c.UniqueKey;
                    if (!service.CacheValueMatrixContainsKey(key))
                        service.AddCacheValueMatrixValue(key, ActionValueFor(action, c));
                    action.columnvalues[c.UniqueKey] = service.CacheValueMatrixValue(key);
                }
        }

        /// <summary>
        /// The factor of the action's ACTION_VALUES row whose band holds the work's costs, from
        /// the column of the work's category; the na text when none or zero.
        /// </summary>
        private string ActionValueFor(ActionDisplayItem action, ConstructionDisplayItem c)
        {
            foreach (ActionValue value in _actionValues)
            {
                // The first row in _actionValues order wins. Its trimmed CODE must equal the
                // action's code, and either it has no band (Limit null or 0) or LowerLimit <=
                // TotalCosts < Limit. With LowerLimit 100000 and Limit 200000, costs of 150000
                // match, while costs of 200000 fall through to the next band.
                if (value.CODE.Trim() == action.Code && (value.Limit == null || value.Limit == 0 ||
                    (value.LowerLimit <= c.TotalCosts && c.TotalCosts < value.Limit)))
                {
                    // Index 0 holds 0, so category IDs 1 to 8 pick BUILDING through URBAN in this
                    // order.
                    decimal[] factors = { 0, value.BUILDING, value.STRUCTURE_1, value.FACTORY_1, value.TRAFFIC,
                        value.HYDRO, value.TLC, value.ENVIRONMENT, value.URBAN };
                    // A CategoryID of 9 or more gives 0, and a zero factor shows as the na text.
                    // For example, CategoryID 1 with BUILDING 0.08 returns 0.08, written in the
                    // current culture's format.
                    decimal factor = c.CategoryID < factors.Length ? factors[c.CategoryID] : 0;
                    return factor == 0 ? Resources.na : factor.ToString();
                }
            }
            // When no row matches at all, the na text is returned as well.
            return Resources.na;
        }

        internal void ToggleAction(int row, int column)
        {
            // Column tags are the works set in WorksChanged, and row tags are the actions set in
            // SetupForm. The factor texts do not depend on ticks, so RefreshValues is not needed
            // here.
            ConstructionDisplayItem c = (ConstructionDisplayItem)actionsGrid.Columns[column].Tag;
            ((ActionDisplayItem)actionsGrid.Rows[row].Tag).addremoveColumn(c.UniqueKey, c.ID);
            RefreshActionCells();
            RefreshSummaries();
        }

        private void RefreshActionCells()
        {
            foreach (DataGridViewRow row in actionsGrid.Rows)
            {
                ActionDisplayItem action = (ActionDisplayItem)row.Tag;
                for (int i = 3; i < actionsGrid.Columns.Count; i++)
                {
                    string key = ((ConstructionDisplayItem)actionsGrid.Columns[i].Tag).UniqueKey;
                    // An example cell text is "[x] 0.08" when ticked, or "[ ] " followed by the na
                    // text when unticked with no factor.
                    row.Cells[i].Value = (action.HasColumn(key) ? "[x] " : "[ ] ") + action.columnvalues[key];
                    // Keys in nonstandardcolumns get their partial action's HTML color;
                    // Color.Empty lets every other cell use the grid's default.
                    row.Cells[i].Style.BackColor = action.nonstandardcolumns.Contains(key)
                        ? ColorTranslator.FromHtml(action.getColumnPartialAction(key).Color) : Color.Empty;
                }
            }
        }

        #endregion

        #region summaries

        private void RefreshSummaries()
        {
            IConstruction service = ServiceFactory.Current.ConstructionService;
            // The duties percentage from the numeric box is handed to every summary item built
            // below.
            decimal keyparam = dutiesNumericUpDown.Value;
            List<SummaryDisplayItem> summaries = new List<SummaryDisplayItem>();
            bool reduced = false;
            // There is one summary row per work and phase: the work's ticked actions are grouped
            // by FuncCatID with phases in ascending order, so a work with nothing ticked adds no
            // row.
            foreach (ConstructionDisplayItem c in _constructions)
                foreach (IGrouping<int, ActionDisplayItem> phase in _actions.Where(a => a.HasColumn(c.UniqueKey)).GroupBy(a => a.Action.FuncCatID).OrderBy(g => g.Key))
                {
                    SummaryDisplayItem summary = new SummaryDisplayItem(c, keyparam);
                    // The phase name is taken from the group's first action.
                    summary.FunctionalCategoryName = phase.First().CategoryNameLang;
                    // A new ActionDisplayItem is built from each action and this work's key.
                    summary.ActionDisplayItems.AddRange(phase.Select(a => new ActionDisplayItem(a, c.UniqueKey)));
                    // Reading a sum runs the calculation that sets the reduced-action flag.
                    _ = summary.Actionsum;
                    // The warning label shows when any one summary has reduced actions.
                    reduced |= summary.hasreducedactions();
                    summaries.Add(summary);
                }
            summaryBindingSource.DataSource = summaries;
            reducedLabel.Visible = reduced;

            // The tree is cleared before rebuilding; otherwise each refresh would add a second
            // copy of it.
            partialTreeView.Nodes.Clear();
            // Within a category, subs and works are keyed by partial action description and shared
            // across all works, while items is rebuilt for each work. Each description therefore
            // gets one sub, and under it one item per work that has at least one ticked action
            // carrying that description.
            foreach (PartialActionCategory category in service.GetAllPartialActionCategories())
            {
                List<MasterSummarySubDisplayItem> subs = new List<MasterSummarySubDisplayItem>();
                Dictionary<string, List<PartialActionSummaryDisplayItem>> works = new Dictionary<string, List<PartialActionSummaryDisplayItem>>();
                foreach (ConstructionDisplayItem c in _constructions)
                {
                    Dictionary<string, PartialActionSummaryDisplayItem> items = new Dictionary<string, PartialActionSummaryDisplayItem>();
                    foreach (ActionDisplayItem action in _actions.Where(a => a.HasColumn(c.UniqueKey)))
                    {
                        string description = PartialActionDescription(c, action, category);
                        // An action with no partial action of this category for this work, or
                        // whose lookup failed, is left out.
                        if (description == null)
                            continue;
                        if (!works.ContainsKey(description))
                        {
                            works[description] = new List<PartialActionSummaryDisplayItem>();
                            // The list is handed to the sub when the sub is created; the items for
                            // this work and later works are added to it afterwards.
                            subs.Add(new MasterSummarySubDisplayItem(description, works[description]));
                        }
                        if (!items.ContainsKey(description))
                        {
                            items[description] = new PartialActionSummaryDisplayItem(c, keyparam);
                            items[description].PartialActionName = description;
                            works[description].Add(items[description]);
                        }
                        items[description].ActionDisplayItems.Add(new ActionDisplayItem(action, c.UniqueKey));
                    }
                }
                // With German selected, the DE description is used when it is not empty, and the
                // default one otherwise. A category with no matching action still gets a node,
                // with no children.
                MasterSummaryDisplayItem master = new MasterSummaryDisplayItem(
                    Settings.Default.Language == "de" && !string.IsNullOrEmpty(category.DescriptionDE) ? category.DescriptionDE : category.Description, subs);
                TreeNode masterNode = partialTreeView.Nodes.Add(master.Name);
                masterNode.Tag = master;
                foreach (MasterSummarySubDisplayItem sub in master.Details)
                {
                    TreeNode subNode = masterNode.Nodes.Add(sub.Name);
                    subNode.Tag = sub;
                    foreach (PartialActionSummaryDisplayItem item in sub.Details)
                        subNode.Nodes.Add(string.Format("{0}: {1:N2} + {2:N2} = {3:N2}", item.CODE.Trim(), item.Earnings, item.Duties, item.Respectives)).Tag = item;
                }
            }
            partialTreeView.ExpandAll();
        }

        /// <summary>
        /// Null when the action has no partial action of that category for the work.
        /// </summary>
        private static string PartialActionDescription(ConstructionDisplayItem c, ActionDisplayItem action, PartialActionCategory category)
        {
            try
            {
                // Any exception from the lookup becomes null, which the caller treats as no
                // partial action.
                return ServiceFactory.Current.ConstructionService.GetPartialActionDescriptionFrom(c.ID, action.ID, category.ID.ToString());
            }
            catch
            {
                return null;
            }
        }

        #endregion

        #region event handlers

        private void addToolStripButton_Click(object sender, EventArgs e)
        {
            // The dialog is given the current works list; its current item is added only when the
            // dialog ends with OK.
            AddConstructionDialog dialog = new AddConstructionDialog(_constructions);
            if (dialog.ShowDialog(this) == DialogResult.OK)
                AddConstruction(dialog.current);
        }

        private void editToolStripButton_Click(object sender, EventArgs e)
        {
            // Position is the selected works row, or -1 when the list is empty; an out-of-range
            // position does nothing.
            int index = worksBindingSource.Position;
            if (index < 0 || index >= _constructions.Count)
                return;
            // The key is taken before the dialog opens, so it stays the key that the ticks and
            // factor texts are stored under even if the dialog changes the item it is given.
            string oldkey = _constructions[index].UniqueKey;
            AddConstructionDialog dialog = new AddConstructionDialog(_constructions[index]);
            if (dialog.ShowDialog(this) == DialogResult.OK)
                ReplaceConstruction(index, oldkey, dialog.current);
        }

        private void deleteToolStripButton_Click(object sender, EventArgs e)
        {
            int index = worksBindingSource.Position;
            // The question is asked only for a valid row, because && stops at the first false
            // test.
            if (index >= 0 && index < _constructions.Count &&
                UITools.ShowQuestionMessage(Resources.qst_DeleteConstruction, MessageBoxButtons.YesNo) == DialogResult.Yes)
                DeleteConstruction(index);
        }

        /// <summary>
        /// The data layer takes the language once, at the start: a change is saved and the program closed.
        /// </summary>
        private void languageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Tag is the language code set in the designer, either it or de.
            string language = (string)((ToolStripItem)sender).Tag;
            // Choosing the current language, or answering No, changes nothing.
            if (language != Settings.Default.Language &&
                UITools.ShowQuestionMessage(Resources.qst_ChangeLanguage, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Settings.Default.Language = language;
                Settings.Default.Save();
                Close();
            }
        }

        private void aboutToolStripButton_Click(object sender, EventArgs e)
        {
            new AboutForm().ShowDialog(this);
        }

        private void exitToolStripButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void actionsGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row, and columns 0 to 2 are code, description and phase,
            // so only work cells toggle.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 3)
                ToggleAction(e.RowIndex, e.ColumnIndex);
        }

        private void dutiesNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Only the summaries use the duties value, so the cells and factors are left as they
            // are.
            RefreshSummaries();
        }

        #endregion

        #region ISingleInstanceEnforcer Members

        /// <summary>
        /// Called on a remoting thread, and by App on Load; "/as" among the arguments leaves the
        /// window minimized (a later start has already called OnNewInstanceCreated).
        /// </summary>
        public void OnMessageReceived(MessageEventArgs e)
        {
            string[] args = e.Message as string[];
            // BeginInvoke runs the change on the form's thread. A message that is not a string
            // array counts as having no arguments and brings the window forward.
            BeginInvoke(new MethodInvoker(delegate
            {
                if (args != null && Array.IndexOf(args, "/as") >= 0)
                    WindowState = FormWindowState.Minimized;
                else
                    BringForward();
            }));
        }

        public void OnNewInstanceCreated(EventArgs e)
        {
            // This is queued to the form's thread in the same way as OnMessageReceived.
            BeginInvoke(new MethodInvoker(BringForward));
        }

        #endregion

        private void BringForward()
        {
            // Activate alone does not change WindowState, so a minimized window is restored first.
            if (WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Normal;
            Activate();
        }

        protected override void WndProc(ref Message m)
        {
            // The message number comes from App; after it is handled, the message still goes on to
            // base.WndProc for the default handling.
            if (m.Msg == (int)App.BringToFrontMessage)
                BringForward();
            base.WndProc(ref m);
        }
    }
}
