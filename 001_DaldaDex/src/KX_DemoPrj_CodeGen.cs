using System;
using System.Collections.Generic;
using System.IO;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Writes the input files of the demo projects into the project folder.
    /// </summary>
    public static class KX_DemoPrj_CodeGen
    {
        /// <summary>
        /// Writes the lines to a CSV file of that name in the project folder; a name without an
        /// extension gets ".CSV", the name the level reader then opens (e.g. "OGL" gives OGL.CSV).
        /// </summary>
        public static void WriteToFileCSV(string xFileName, List<string> xLines)
        {
            try
            {
                if (Path.GetExtension(xFileName) == "") { xFileName += ".CSV"; }
                File.WriteAllLines(CQBVar.Path.xProj + "\\" + xFileName, xLines);
            }
            catch (Exception) { }
        }
    }
}
