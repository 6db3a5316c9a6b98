/*
 * Builds two Markdown image lists from the files in the assets folder under the current directory,
 * one in Directory.GetFiles order and one reversed, then inserts each into its template file at
 * the {0} placeholder and writes README.md and SORTED-README.md.
 */
using System;
using System.IO;
using System.Linq;

namespace relative_path_getter
{
    class Program
    {
        const string InputPath = "assets";
        const string FormatPath = "Format.txt";
        const string SortedFormatPath = "SortedFormat.txt";
        const string OutputPath = "README.md";
        const string SortedOutputPath = "SORTED-README.md";

        static string OutputFullPath => Path.Combine(Directory.GetCurrentDirectory(), OutputPath);

        static void Main(string[] args)
        {
            if (File.Exists(OutputFullPath)) File.Delete(OutputFullPath);

            string unsortedFileList = string.Empty;
            string sortedFileList = string.Empty;
            string path = Path.Combine(Directory.GetCurrentDirectory(), InputPath);

            var files = Directory.GetFiles(path);

            foreach (var file in files)
            {
                unsortedFileList += $"![](./{InputPath}/{Path.GetFileName(file)})\n";
            }

            // LINQ's Reverse yields a new sequence, so the files array and the first list's order
            // stay unchanged.
            foreach (var file in files.Reverse())
            {
                sortedFileList += $"![](./{InputPath}/{Path.GetFileName(file)})\n";
            }

            // Templates are string.Format patterns, so a literal brace in either template must be
            // doubled or this throws FormatException.
            unsortedFileList = string.Format(File.ReadAllText(FormatPath), unsortedFileList);
            sortedFileList = string.Format(File.ReadAllText(SortedFormatPath), sortedFileList);

            File.WriteAllText(OutputFullPath, unsortedFileList);
            File.WriteAllText(SortedOutputPath, sortedFileList);
        }
    }
}
