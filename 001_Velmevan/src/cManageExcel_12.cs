/*
 * Copies a DataGridView into a new, visible Excel workbook through COM interop. Column headers go
 * on the first row and cell values below them. Excel is left open under the user's control.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;


namespace Velmevan
{
    public class cManageExcel_12
    {
        public static void ExportDataGridViewTo_Excel12(DataGridView myDataGridView)
        {
            Microsoft.Office.Interop.Excel.Application myObjExcelApp = null;
            Microsoft.Office.Interop.Excel.Workbook myObjExcelWorkBook = null;
            Microsoft.Office.Interop.Excel.Sheets myObjExcelSheets = null;
            Microsoft.Office.Interop.Excel.Worksheet myObjExcelWorkSheet = null;
            Microsoft.Office.Interop.Excel.Range range = null;
            object m_objBook = Type.Missing;


            myObjExcelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();

            // Make Excel Object visible
            myObjExcelApp.Visible = true;

            // Control Excel object by User
            myObjExcelApp.UserControl = true;

            // Add a workbook
            myObjExcelWorkBook = myObjExcelApp.Workbooks.Add(m_objBook);

            // Get all worksheets
            myObjExcelSheets = myObjExcelApp.Worksheets;
            myObjExcelWorkSheet = (Microsoft.Office.Interop.Excel.Worksheet)myObjExcelSheets.get_Item("Sheet1");

            // Export Columns 
            for (int i = 0; i < myDataGridView.Columns.Count; i++)
            {
                range = (Microsoft.Office.Interop.Excel.Range)myObjExcelWorkSheet.Cells[1, i + 1];
                range.Value2 = myDataGridView.Columns[i].HeaderText;
            }

            // Export Data 
            for (int j = 0; j < myDataGridView.Rows.Count - 1; j++)
            {
                // The outer loop stops at Rows.Count - 1, so the grid's last row is not written;
                // when AllowUserToAddRows is on, that is the empty new-entry row. For example,
                // three data rows plus that row give Rows.Count 4 and fill Excel rows 2 to 4.
                for (int i = 0; i < myDataGridView.Columns.Count; i++)
                {
                    // Excel cells are 1-based, hence i + 1 and j + 2. Grid cell [0,0] lands in
                    // Excel row 2, column 1, under its header.
                    range = (Microsoft.Office.Interop.Excel.Range)myObjExcelWorkSheet.Cells[j + 2, i + 1];
                    // Value2 receives the cell's value object rather than the grid's formatted
                    // display text.
                    range.Value2 = myDataGridView[i, j].Value;
                }
            }

            // Clean up: House Keeping Sessions
            myObjExcelWorkBook = null;
            // Dropping the references and forcing a collection lets the COM wrappers be released,
            // while the visible Excel window stays open.
            myObjExcelApp = null;

            GC.Collect();
        }
    }
}
