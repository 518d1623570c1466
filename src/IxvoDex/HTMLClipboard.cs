/*
 * Writes an HTML fragment to a temporary file and inserts it at the current Word selection.
 * InsertHTML wraps the fragment in a minimal HTML document with StartFragment and EndFragment
 * markers through CreateHTML and GetHtmlData, then has Word import the file and deletes it.
 */
using System;
using System.IO;
using System.Text;
using Microsoft.Office.Interop.Word;

namespace IxvoDex
{
    class HTMLClipboard
    {
        #region HTML Region

        /// <summary>
        /// The fragment reaches Word through a file because Selection.InsertFile takes a path, so
        /// the HTML must be on disk before the call and is removed right after it.
        /// </summary>
        public static void InsertHTML(ThisAddIn addin, string htmlFragment)
        {
            string html = CreateHTML(htmlFragment);
            string tempPath = System.IO.Path.GetTempPath();
            string filePath;
            Guid gid = Guid.NewGuid();
            // A fresh GUID per call gives every insert its own file name, so two inserts never
            // overwrite each other's file. The file is deleted once Word has read it.
            filePath = tempPath + gid + ".html";
            using (StreamWriter writer = new StreamWriter(filePath))
            {
                writer.WriteLine(html);
            }

            Selection currentSelection = addin.Application.Selection;

            object range = System.Type.Missing;
            object placeholders = System.Type.Missing;

            object oConvert = System.Type.Missing;
            object oFormattedText = System.Type.Missing;
            // Passing Type.Missing for the optional COM arguments lets Word use its defaults: no
            // range, no confirm-conversion prompt and no link.
            currentSelection.InsertFile(filePath, ref range, ref placeholders, ref oConvert, ref oFormattedText);
            File.Delete(filePath);
        }

        private static string CreateHTML(string html)
        {
            // Create HTML clipboard data
            return GetHtmlData(html);
        }

        private static string GetHtmlData(string html)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(@"<!DOCTYPE HTML PUBLIC ""-//W3C//DTD HTML 4.0 Transitional//EN""><!--StartFragment-->");
            int startFragment = sb.Length;
            sb.Append(html);
            int endFragment = sb.Length;
            sb.Append("<!--EndFragment-->");
            return sb.ToString();
        }
        #endregion HTML Region
    }
}
