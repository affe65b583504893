// Stands in for Tacticsoft's TableView for Unity UI: ReloadData asks the data source for every row's cell (no virtualisation) and parents the cells, in row order, under the table's own transform; cells of the last build go to a reuse pool (made inactive) that GetReusableCell hands out by reuseIdentifier.
using System.Collections.Generic;
using UnityEngine;

namespace Tacticsoft {
	public interface ITableViewDataSource {
		int GetNumberOfRowsForTableView(TableView tableView);
		float GetHeightForRowInTableView(TableView tableView, int row);
		TableViewCell GetCellForRowInTableView(TableView tableView, int row);
	}

	public class TableViewCell : MonoBehaviour {
		/// <summary>Cells with the same identifier share a reuse pool; null counts as "".</summary>
		public string reuseIdentifier;
	}

	public class TableView : MonoBehaviour {
		ITableViewDataSource source;
		bool reloadPending;
		readonly List<TableViewCell> cells = new List<TableViewCell>();
		readonly Dictionary<string, List<TableViewCell>> pool = new Dictionary<string, List<TableViewCell>>();

		/// <summary>Setting it asks for a reload on the table's next Update (or the next ReloadData, whichever comes first).</summary>
		public ITableViewDataSource dataSource {
			get { return source; }
			set {
				source = value;
				reloadPending = true;
			}
		}

		/// <summary>How far the content is scrolled down; 0 is the top. Only kept: the stand-in lays every row out.</summary>
		public float scrollY { get; set; }

		/// <summary>The cells of the last build by row (null where the data source gave none). For tests.</summary>
		public IList<TableViewCell> builtCells {
			get { return cells.AsReadOnly(); }
		}

		/// <summary>
		/// Pools the cells built before, then builds every row: each cell returned by the data source
		/// is parented under this transform, made active, put last among the children and placed
		/// below the previous row (localPosition.y = minus the sum of the heights above it).
		/// </summary>
		public void ReloadData() {
			reloadPending = false;
			foreach (TableViewCell old in cells) {
				if (old != null) {
					old.gameObject.SetActive(false);
					poolFor(old.reuseIdentifier).Add(old);
				}
			}
			cells.Clear();
			if (source == null) {
				return;
			}
			int rows = source.GetNumberOfRowsForTableView(this);
			float top = 0f;
			for (int row = 0; row < rows; row++) {
				float height = source.GetHeightForRowInTableView(this, row);
				TableViewCell cell = source.GetCellForRowInTableView(this, row);
				cells.Add(cell);
				if (cell != null) {
					foreach (List<TableViewCell> list in pool.Values) {
						list.Remove(cell);
					}
					cell.transform.SetParent(transform, false);
					cell.transform.SetAsLastSibling();
					Vector3 p = cell.transform.localPosition;
					cell.transform.localPosition = new Vector3(p.x, 0f - top, p.z);
					cell.gameObject.SetActive(true);
				}
				top += height;
			}
		}

		/// <summary>A pooled cell with this identifier, taken out of the pool; null when none is pooled.</summary>
		public TableViewCell GetReusableCell(string reuseIdentifier) {
			List<TableViewCell> list = poolFor(reuseIdentifier);
			while (list.Count > 0) {
				TableViewCell cell = list[list.Count - 1];
				list.RemoveAt(list.Count - 1);
				if (cell != null) {
					return cell;
				}
			}
			return null;
		}

		void Update() {
			if (reloadPending) {
				ReloadData();
			}
		}

		List<TableViewCell> poolFor(string reuseIdentifier) {
			string id = reuseIdentifier ?? "";
			List<TableViewCell> list;
			if (!pool.TryGetValue(id, out list)) {
				list = new List<TableViewCell>();
				pool[id] = list;
			}
			return list;
		}
	}
}
