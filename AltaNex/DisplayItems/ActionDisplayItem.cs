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
		private BE.Action _categ;
		
		public List<String> columns { get; set; }
		public List<String> nonstandardcolumns { get; set; }

		/// <summary>
		/// Toggles a column. Removing drops its partial action; adding looks one up only if none is
		/// cached, marking the column nonstandard only when found.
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
				if (!hasColumnPartialAction(column) )
				{
					// A failed lookup leaves the column enabled as a standard column.
					try 
					{
						PartialAction pa =   ServiceFactory.Current.ConstructionService.GetPartialActionFrom(id, _categ.ID);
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
		/// Keeps only the index column: source [A,B,C], index B gives [B]. Other columns are
		/// already in the copy, so addremoveColumn removes them and never looks up id -1.
		/// </summary>
		public ActionDisplayItem(ActionDisplayItem toclone,string index) 
		{
			columns = new List<string>(toclone.columns);
			nonstandardcolumns = new List<string>(toclone.nonstandardcolumns);
			_categ = toclone._categ;
			columnvalues = new Dictionary<string, string>(toclone.columnvalues);
			_columnPartialActions = new Dictionary<string, PartialAction>(toclone._columnPartialActions);
			// Enumerates the source's list so removals from this copy do not break the loop.
			foreach (String c in toclone.columns) 
			{
				if (!c.Equals(index) ) //se è una colonna diversa
				{
					addremoveColumn(c, -1);
				}
			}

		}
		
		/// <summary>
		/// Leaves columnvalues and _columnPartialActions null; set them before calling the column
		/// methods.
		/// </summary>
		public ActionDisplayItem()
		{
			columns = new List<string>();
			nonstandardcolumns = new List<string>();
		}

		public BE.Action Category 
		{
			get { return this._categ; }
			set { this._categ = value; }
		}

		 public int ID 
		{
 			 get  
			 { 
				 if(this._categ == null)
					 return 0;
				 return _categ.ID; 
			 }
		}

        public ActionDisplayItem(BE.Action cat)
        {
            if (cat == null)
                throw new ArgumentNullException("atdisp");
            this.columns = new List<string>();
			this.nonstandardcolumns = new List<string>();
			_columnPartialActions = new Dictionary<string, PartialAction>();
			this.columnvalues =   new Dictionary<string, string>();
            this._categ = cat;
        }

		/// <summary>
		/// German only when chosen and non-empty; every other language gets Description.
		/// </summary>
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

		public string Code
		{
			get { return _categ.CODE.Trim(); }
		}

		public string CategoryNameLang
		{
			get
			{
				if (Settings.Default.Language == "de")
				{
					if (!string.IsNullOrEmpty(_categ.CategoryNameDE))
						return _categ.CategoryNameDE;
					else
						return _categ.CategoryName;
				}
				else
				{
					if (!string.IsNullOrEmpty(_categ.CategoryNameIT))
						return _categ.CategoryNameIT;
					else
						return _categ.CategoryName;
				}
			}
		}

		public String CategoryName
		{
			get
			{
				return _categ.CategoryName;
			}
		}

		public String CategoryNameOTHER
		{
			get { return _categ.CategoryNameOTHER; }
		}
		

		public bool IsRowColumnEnabled(string column)
		{
			return columns.Contains(column);
		}

		public bool NoColumnSelected()
		{
			return columns.Count == 0;
		}

		public bool HasColumn(String p)
		{
			return columns.Contains(p);
		}
		public decimal  CalculatedFactor { get; set; }
		public Dictionary<String, String> columnvalues { get; set; }
		public Dictionary<String, PartialAction> _columnPartialActions { get; set; }

		internal PartialAction getColumnPartialAction(string p) 
		{
			if (this._columnPartialActions.ContainsKey(p) ) 
			{
				return _columnPartialActions[p];
			}
			return null;
		}

		internal void RemovePartialAction(string p) 
		{
			if (this._columnPartialActions.ContainsKey(p)) 
			{
				_columnPartialActions.Remove(p);
			}
		}

		/// <summary>
		/// Replaces an existing entry, since Dictionary.Add throws on a duplicate key.
		/// </summary>
		internal void AddPartialAction(string p, PartialAction partialAction) 
		{
			if (_columnPartialActions.ContainsKey(p)) 
			{
				_columnPartialActions.Remove(p);
			}
			this._columnPartialActions.Add(p, partialAction);
		}

		internal bool hasColumnPartialAction(string p) 
		{
			return this._columnPartialActions.ContainsKey(p);
		}
	}

}
