/*
 * Writes Excel file bytes, given raw or as base64, to a folder, and reads a worksheet back as a
 * DataTable through the ACE OLE DB provider. Both save methods return the full saved path, or an
 * empty string when any input is empty.
 */
using System;
using System.Linq;

namespace DALTATO.Utilities
{
   public static  class ExcelFile
    {
        #region Export Excel File

        public static string SaveExcelFileFromBase64(string base64Data, string saveFolderPath, string saveFileName)
        {
            if (string.IsNullOrEmpty(base64Data) || string.IsNullOrEmpty(saveFolderPath) || string.IsNullOrEmpty(saveFileName))
                return string.Empty;
            // Invalid base64 throws FormatException here rather than returning empty.
            return SaveExcelFileFromByteArray(System.Convert.FromBase64String(base64Data), saveFolderPath, saveFileName);
        }

        public static string SaveExcelFileFromByteArray(byte[] bytesArray, string saveFolderPath, string saveFileName)
        {
            if (bytesArray == null || !bytesArray.Any() || string.IsNullOrEmpty(saveFolderPath) || string.IsNullOrEmpty(saveFileName))
                return string.Empty;
            // The folder and name are joined with "/" whatever separator the folder already ends
            // with.
            var fullPath = saveFolderPath + @"/" + saveFileName;
            if (System.IO.File.Exists(fullPath))
            {
                // If file found, delete it     
                System.IO.File.Delete(fullPath);
            }
            // Any existing file has already been removed, so the bytes go to a new file that no
            // other process can open until Close.
            var stream = new System.IO.FileStream(fullPath, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None);
            stream.Write(bytesArray, 0, bytesArray.Length);
            stream.Close();
            return fullPath;
        }

        /// <summary>
        /// Needs the ACE OLE DB 12.0 provider on the machine. The "$" after the sheet name selects
        /// the whole worksheet, and doubling "]" keeps a bracket in the name from ending the quoted
        /// identifier. The result is the DataSet table named after the sheet.
        /// </summary>
        public static System.Data.DataTable ReadExcelFile(string fullFileName,string workSheetName)
        {
            //Create connection string to the Excel work book
            var excelConnection = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fullFileName + "; Extended Properties=Excel 12.0;";

            //Create OleDbDataAdapter to fetch data from Excel
            var dataAdapter = new System.Data.OleDb.OleDbDataAdapter("SELECT * FROM [" + workSheetName.Replace("]", "]]") + "$]", excelConnection);
            var ds = new System.Data.DataSet();
            dataAdapter.Fill(ds, workSheetName);
            return ds.Tables[workSheetName];
        }
        #endregion
    }
}
