/*
 * Stores a path and, on Open, hands it to Process.Start so the program associated with that file
 * opens it.
 */
using System.Diagnostics;

namespace ExpressThermo2007Pro
{
    public class OpenExcelFile
    {
        private string _filePath;

        public OpenExcelFile(string filePath)
        {
            _filePath = filePath;
        }

        public void Open()
        {
            Process.Start(_filePath);
        }
    }
}
