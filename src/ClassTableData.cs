using System.Collections.Generic;

namespace QuickAudio
{
	#region --- Class ClassTableData ---
	/// <summary>
	/// Class to handle table data.
	/// </summary>
	public class ClassTableData
	{
		#region --- variables ---
		// table data as a list of rows
		private List<List<string>>? m_sllData;

		// current ranges
		private int m_iColumns;
		/// <summary>
		/// Both counts mirror the list's shape: m_iRows equals m_sllData.Count after SetRanges,
		/// DeleteRow and InsertRow. IsInsideRanges still bounds-checks against the actual list and
		/// row counts rather than these fields.
		/// </summary>
		private int m_iRows;
		#endregion

		#region --- constructor ---
		/// <summary>
		/// Initializes an empty instance of this class.
		/// </summary>
		public ClassTableData()
		{
			// start with an empty table
			Clear();
		}

		/// <summary>
		/// Initializes a new instance of this class with the given ranges.
		/// </summary>
		/// <param name="iColumns">Column range for the table</param>
		/// <param name="iRows">Row range for the table</param>
		public ClassTableData(int iColumns, int iRows)
		{
			// start with an empty table
			Clear();

			// apply ranges
			SetRanges(iColumns, iRows);
		}
		#endregion

		#region --- Method Clear ---
		/// <summary>
		/// Clears the table data.
		/// </summary>
		public void Clear()
		{
			// clear list and ranges
			m_sllData = null;
			// After Clear the list is null, so GetData returns "" and SetData returns false for
			// every cell. The next SetRanges builds a fresh table instead of resizing.
			m_iColumns = 0;
			// Zero rows and columns make the resize branches of SetRanges start from nothing. A
			// constructor that calls Clear and then SetRanges always takes the fresh-list branch.
			m_iRows = 0;
		}
		#endregion
		#region --- Method GetData ---
		/// <summary>
		/// Gets row-data from internal data structure.
		/// </summary>
		/// <param name="iColumn">Destination column</param>
		/// <param name="iRow">Destination row</param>
		/// <returns>Data from the row as a <c>string</c></returns>
		public string GetData(int iColumn, int iRow)
		{
			// check if call is inside the ranges
			if (IsInsideRanges(iColumn, iRow) == false)
			{
				// return an empty string
				return "";
			}	// End of if

			// return requested row
			return m_sllData[iRow][iColumn];
		}
		#endregion
		#region --- Method SetData ---
		/// <summary>
		/// Sets a value at the requested position.
		/// </summary>
		/// <param name="iColumn">Destination column</param>
		/// <param name="iRow">Destination row</param>
		/// <param name="sValue">The value to set</param>
		/// <returns><c>true</c> if data has been set</returns>
		public bool SetData(int iColumn, int iRow, string sValue)
		{
			// check if call is inside the ranges
			if (IsInsideRanges(iColumn, iRow) == false)
			{
				// return false
				return false;
			}	// End of if

			// set data
			m_sllData[iRow][iColumn] = sValue;

			// return 
			return true;
		}
		#endregion

		#region --- Method SetRanges ---
		/// <summary>
		/// Sets new row and columns.
		/// </summary>
		/// <param name="iColumns">New column range for the table</param>
		/// <param name="iRows">New rows range for the table</param>
		public void SetRanges(int iColumns, int iRows)
		{
			// declares row
			List<string> slRow;

			// check if selection is in ranges or doe we need a fresh list
			if (m_sllData == null)
            {
				// initialize with new range
				m_sllData = new List<List<string>>();

				// fill with new values
				for (int i = 0; i < iRows; i++)
				{
					// initialize end empty row
					slRow = CreateEmptyRow(iColumns);

					// add new row to table
					m_sllData.Add(slRow);
				}	// End of for

				// adjust ranges
				m_iColumns = iColumns;
				// Fresh table: both counts are taken as given. A row or column range of zero
				// leaves an empty list, because the fill loops never run.
				m_iRows = iRows;

				// done, return
				return;
			}	// End of if      

			// check new row range first
			if (iRows > m_iRows)
			{
				// fill rest of slection with values
				for (int i = m_iRows; i < iRows; i++)
				{
					// initialize end empty row
					slRow = CreateEmptyRow(m_iColumns);

					// add new row to table
					m_sllData.Add(slRow);
				}	// End of for

				// adjust ranges
				m_iRows = iRows;
			}   // End of if

			// check for less rows
			if (iRows < m_iRows)
			{
				// cover every row
				for (int i = m_iRows - 1; i >= iRows; i--)
                {
					// check if we are still in the list ranges
                    if (m_sllData.Count > i)
                    {
						// remove row
						m_sllData.RemoveAt(i);
                    }   // End of if
                }	// End of for

				// adjust ranges
				m_iRows = iRows;
			}   // End of if
         
			// check for more columns
			if (iColumns > m_iColumns)
			{
				// cover all rows
				for (int i = 0; i < m_iRows; i++)
				{
					// cover the rest of the columns with empty strings
					for (int j = m_iColumns; j < iColumns; j++)
					{
						// append an empty string as column item
						m_sllData[i].Add("");
					}	// End of for
				}	// End of for

				// adjust ranges
				m_iColumns = iColumns;
			}   // End of if

			// check for less columns
			if (iColumns < m_iColumns)
			{
				// cover every row
				for (int i = 0; i < m_iRows; i++)
				{
					// cover every column
					for (int j = m_iColumns - 1; j >= iColumns; j--)
					{
						// check if we are still in the list ranges
						if (m_sllData[i].Count > j)
						{
							// remove column item
							m_sllData[i].RemoveAt(j);
						}	// End of if
					}	// End of for
				}	// End of for

				// adjust ranges
				m_iColumns = iColumns;
			}	// End of if   
		}
		#endregion
		#region --- Method DeleteRow ---
		/// <summary>
		/// Deletes a row from internal structure.
		/// </summary>
		/// <param name="iRow">Destination row</param>
		/// <returns><c>true</c> if row has been deleted</returns>
		public bool DeleteRow(int iRow)
		{
			// check for empty list
            if (m_sllData == null)
            {
				// return false
				return false;
            }	// End of if

			// check for ranges
			if (iRow < m_sllData.Count && iRow >= 0)
			{
				// remove row from list
				m_sllData.RemoveAt(iRow);

				// adjust ranges
				m_iRows = m_sllData.Count;

				// return 
				return true;
			}	// End of if

			// return false
			return false;
		}
		#endregion
		#region --- Method InsertRow ---
		/// <summary>
		/// Inserts a new row with empty strings.
		/// </summary>
		/// <param name="iRow">Destination row</param>
		/// <returns><c>true</c> if row has been inserted</returns>
		public bool InsertRow(int iRow)
		{
			// declares row
			List<string> slRow;

			// check for empty list
			if (m_sllData == null)
			{
				// return false
				return false;
			}	// End of if

			// check for ranges
			if (iRow < m_sllData.Count && iRow >= 0)
			{
				// initialize end empty row
				slRow = CreateEmptyRow(m_iColumns);

				// insert row at the requested position
				m_sllData.Insert(iRow, slRow);

				// adjust ranges
				m_iRows = m_sllData.Count;

				// return 
				return true;
			}   // End of if

			// return false
			return false;
		}
		#endregion

		#region --- Method CopyTo ---
		/// <summary>
		/// Copies a table.
		/// </summary>
		/// <param name="tDestination">Destination table for data</param>
		/// <returns><c>true</c> if data has beend copied</returns>
		public bool CopyTo(ClassTableData tDestination)
		{
			// check for data
			if (m_sllData == null)
			{
				// return false because no data is present
				return false;
			}	// End of if

			// clear destination table data
			tDestination.m_sllData = new List<List<string>>(m_sllData.Count);

			// copy data
			// Note: We need to create new instances, otherwise tDestination.m_sllData
			//	     and m_sllData will point to the same objects (so elements of both lists will refere to the same element and not to new one, having the same data.
			foreach (var slRow in m_sllData)
			{
				// add a new row to the destination data
				tDestination.m_sllData.Add(new List<string>(slRow));
			}	// End of foreach

			// copy ranges
			tDestination.m_iColumns = m_iColumns;
			// The destination takes the source's shape, and its previous rows are discarded. Each
			// row is a new list, so later SetData or SetRanges calls on one table leave the other
			// untouched. The strings themselves are shared, but strings are immutable.
			tDestination.m_iRows = m_iRows;

			// return true because no error has been encountered
			return true;
		}
		#endregion
		#region --- Method AppendTo ---
		/// <summary>
		/// Copies a table to the end of the destination table.
		/// </summary>
		/// <param name="tDestination">Destination table for data</param>
		/// <returns><c>true</c> if data has beend appended</returns>
		public bool AppendTo(ClassTableData tDestination)
		{
			// check for data
			if (m_sllData == null || tDestination.m_sllData == null)
			{
				// return false because no data is present
				return false;
			}	// End of if

			// copy data
			// Note: We need to create new instances, otherwise tDestination.m_sllData
			//	     and m_sllData will point to the same objects (so elements of both lists will refere to the same element and not to new one, having the same data.
			foreach (var slRow in m_sllData)
			{
				// add a new row to the destination data
				tDestination.m_sllData.Add(new List<string>(slRow));
			}	// End of foreach

			// adjust ranges
			tDestination.m_iColumns = System.Math.Max(tDestination.m_iColumns, m_iColumns);
			// Rows are appended after the destination's existing ones, so its row count grows by
			// the source's count; for example, 4 existing rows plus 3 appended gives 7, matching
			// the list Count.
			tDestination.m_iRows += m_iRows;

			// return true because no error has been encountered
			return true;
		}
		#endregion

		#region --- utilities ---
		#region --- Method IsInsideRanges ---
		/// <summary>
		/// Checks if the values are inside the list ranges.
		/// </summary>
		/// <param name="iColumn">Destination column</param>
		/// <param name="iRow">Destination row</param>
		/// <returns><c>true</c> if call is inside ranges</returns>
		private bool IsInsideRanges(int iColumn, int iRow)
		{
			// check for empty list
			if (m_sllData == null || iRow >= m_sllData.Count || iRow < 0)
			{
				// return false
				return false;
			}	// End of if

			// check if the values are part of the list (inside the ranges)
			if (iColumn >= m_sllData[iRow].Count || iColumn < 0)
			{
				// return false
				return false;
			}	// End of if

			// return 
			return true;
		}
		#endregion
		#region --- Method CreateEmptyRow ---
		/// <summary>
		/// Create an empty row for an internal matrix (list of lists).
		/// </summary>
		/// /// <param name="iColumns">Numbe rof columns</param>
		/// <returns>New empty row</returns>
		private List<string> CreateEmptyRow(int iColumns)
		{
			// initialize end empty row
			List<string> slRow = new(iColumns);

			// create row with empty strings
			for (int j = 0; j < iColumns; j++)
			{
				// append an empty string as column item
				slRow.Add("");
			}	// End of for

			// return new row
			return slRow;
		}
		#endregion
		#endregion
	}
	#endregion
}
