/*
 * Wraps one BE.Action for display and tracks which named columns are enabled on its row. For some
 * columns it also keeps a PartialAction, stored by column name. addremoveColumn switches a column
 * on or off. When it switches a column on, it asks the construction service for a partial action
 * built from the given id and the action's ID. The column is marked nonstandard only when that
 * lookup returns one. The parameterless constructor leaves columnvalues and _columnPartialActions
 * null, so they must be assigned before addremoveColumn, cloning or the partial-action helpers are
 * used. Name and category text follow Settings.Default.Language and fall back to the base text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AltaNex.BL;
using AltaNex.BE;
using AltaNex.Properties;

namespace AltaNex.DisplayItems 
{
	public class ActionDisplayItem 
	{
		private BE.Action _action;
		
		public List<String> columns { get; set; }
		public List<String> nonstandardcolumns { get; set; }

		/// <summary>
		/// A column that is already present is removed, and if it was nonstandard its partial
		/// action is dropped too. Otherwise the column is added. If the lookup returns null or
		/// throws, the column stays enabled as a standard one.
		/// </summary>
		public void addremoveColumn(String column,int id) 
		{
			if (columns.Contains(column))
			{
				columns.Remove(column);
				if (nonstandardcolumns.Contains(column))
				{
					RemovePartialAction(column);
				}
				nonstandardcolumns.Remove(column);
			}
			else 
			{
				columns.Add(column);
				// A partial action already stored for the column, for example one copied in by the
				// cloning constructor, is reused without calling the service.
				if (!hasColumnPartialAction(column) )
				{
					try 
					{
						PartialAction pa =   ServiceFactory.Current.ConstructionService.GetPartialActionFrom(id, _action.ID);
						if (pa != null) 
						{
							AddPartialAction(column,pa);
							nonstandardcolumns.Add(column);
						}
					}
					catch {}
				}
				

			}
		}

		/// <summary>
		/// Keeps only the given column: source [A,B,C], column B gives [B]. Other columns are
		/// already in the copy, so addremoveColumn removes them and never looks up id -1.
		/// </summary>
		public ActionDisplayItem(ActionDisplayItem toclone,string column) 
		{
			columns = new List<string>(toclone.columns);
			nonstandardcolumns = new List<string>(toclone.nonstandardcolumns);
			_action = toclone._action;
			columnvalues = new Dictionary<string, string>(toclone.columnvalues);
			_columnPartialActions = new Dictionary<string, PartialAction>(toclone._columnPartialActions);
			// This loops over toclone.columns rather than columns because addremoveColumn removes
			// from columns, and changing a List while enumerating it throws.
			foreach (String c in toclone.columns) 
			{
				if (!c.Equals(column) ) //se è una colonna diversa
				{
					addremoveColumn(c, -1);
				}
			}

		}
		
		public ActionDisplayItem()
		{
			columns = new List<string>();
			nonstandardcolumns = new List<string>();
		}

		public BE.Action Action 
		{
			get { return this._action; }
			set { this._action = value; }
		}

		 /// <summary>
		 /// This returns 0 only when no action has been set, which can happen only through the
		 /// parameterless constructor.
		 /// </summary>
		 public int ID 
		{
 			 get  
			 { 
				 if(this._action == null)
					 return 0;
				 return _action.ID; 
			 }
		}

        public ActionDisplayItem(BE.Action action)
        {
            if (action == null)
                throw new ArgumentNullException("action");
            this.columns = new List<string>();
			this.nonstandardcolumns = new List<string>();
			_columnPartialActions = new Dictionary<string, PartialAction>();
			this.columnvalues =   new Dictionary<string, string>();
            this._action = action;
        }

		public string Name
		{
			get
			{
				// German text is used only when the language is "de" and DescriptionDE is
				// non-empty; in every other case Description is returned.
				if (Settings.Default.Language == "de" && !string.IsNullOrEmpty(_action.DescriptionDE))
					return _action.DescriptionDE;
				else
					return _action.Description;
			}
		}

		public string Code
		{
			get { return _action.CODE.Trim(); }
		}

		public string CategoryNameLang
		{
			get
			{
				// "de" selects CategoryNameDE and any other language selects CategoryNameIT. In
				// both cases an empty or null value falls back to CategoryName.
				if (Settings.Default.Language == "de")
				{
					if (!string.IsNullOrEmpty(_action.CategoryNameDE))
						return _action.CategoryNameDE;
					else
						return _action.CategoryName;
				}
				else
				{
					if (!string.IsNullOrEmpty(_action.CategoryNameIT))
						return _action.CategoryNameIT;
					else
						return _action.CategoryName;
				}
			}
		}

		public String CategoryName
		{
			get
			{
				return _action.CategoryName;
			}
		}

		public String CategoryNameOTHER
		{
			get { return _action.CategoryNameOTHER; }
		}
		

		public bool IsRowColumnEnabled(string column)
		{
			return columns.Contains(column);
		}

		public bool NoColumnSelected()
		{
			return columns.Count == 0;
		}

		public bool HasColumn(String column)
		{
			return columns.Contains(column);
		}
		public decimal  CalculatedFactor { get; set; }
		public Dictionary<String, String> columnvalues { get; set; }
		public Dictionary<String, PartialAction> _columnPartialActions { get; set; }

		/// <summary>
		/// A missing column gives null instead of the KeyNotFoundException the indexer would throw.
		/// </summary>
		internal PartialAction getColumnPartialAction(string column) 
		{
			if (this._columnPartialActions.ContainsKey(column) ) 
			{
				return _columnPartialActions[column];
			}
			return null;
		}

		internal void RemovePartialAction(string column) 
		{
			if (this._columnPartialActions.ContainsKey(column)) 
			{
				_columnPartialActions.Remove(column);
			}
		}

		/// <summary>
		/// Any existing entry is removed first, because Dictionary.Add throws on a duplicate key,
		/// so a second call replaces the stored partial action.
		/// </summary>
		internal void AddPartialAction(string column, PartialAction partialAction) 
		{
			if (_columnPartialActions.ContainsKey(column)) 
			{
				_columnPartialActions.Remove(column);
			}
			this._columnPartialActions.Add(column, partialAction);
		}

		internal bool hasColumnPartialAction(string column) 
		{
			return this._columnPartialActions.ContainsKey(column);
		}
	}

}
