/*
 * Appends timestamped, indented lines to a trace file under the temp folder, only while that file
 * already existed when the class loaded or when InitLogFile last ran. StartBlock and EndBlock
 * bracket a named block with header and footer lines through one shared static block name, and all
 * writes go through Message.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace FENVINEX.Basement
{
    public static class Trace
    {
        public static readonly string LogDirectory = Path.Combine(Path.GetTempPath(), "PriceMatcherLog");
        public static readonly string LogFile = Path.Combine(LogDirectory, "basement.trace.log");

        private static string _currentBlockName = string.Empty;
        private static readonly object _logFileBlocker = new object();
        /// <summary>
        /// Logging is switched on only by the file's presence, so creating the file by hand enables
        /// it after InitLogFile is called.
        /// </summary>
        private static bool _logToFile = File.Exists(LogFile);

        public static void InitLogFile()
        {
            _logToFile = File.Exists(LogFile);
        }

        public static void StartBlock(string blockName)
        {
            // trace begin ATTENTION: singleton is assumed - so, two threads can call StartBlock simultaneously, and it can be disaster
            _currentBlockName = blockName;
            Message("---" + Application.ProductName + " trace begin");
            Message("---" + blockName);
        }

        public static void Message(string messageText)
        {
            // When disabled, nothing is written and the folder is not created.
            if (!_logToFile) return;

            try
            {
                // ATTENTION: singleton is assumed - so, two threads can write log file simultaneously, and it can be disaster
                lock (_logFileBlocker)
                {
                    if (!Directory.Exists(LogDirectory))
                    {
                        Directory.CreateDirectory(LogDirectory);
                    }
                    // The file is opened and closed for each message, so every line reaches disk
                    // at once.
                    using (TextWriter textWriter = File.Exists(LogFile) ? File.AppendText(LogFile) : File.CreateText(LogFile))
                    {
                        // Indent is Debug.IndentLevel times Debug.IndentSize spaces, e.g. level 2
                        // and size 4 give 8 spaces.
                        string tab = string.Empty;
                        // ReSharper disable LoopCanBePartlyConvertedToQuery
                        for (int i = 0; i < Debug.IndentLevel * Debug.IndentSize; i++)
                        {
                            tab += " ";
                        }
                        // ReSharper restore LoopCanBePartlyConvertedToQuery
                        textWriter.WriteLine(DateTime.Now.ToString(CultureInfo.InvariantCulture) + ": " + tab + messageText);
                    }
                }
            }
            catch (Exception)
            {
                // ignore internal
            }
        }

        public static void EndBlock()
        {
            // An EndBlock with no open block writes nothing.
            if (string.IsNullOrEmpty(_currentBlockName)) return;

            Message("---" + _currentBlockName);
            Message("--- trace end");

            // Clearing the name makes a repeated EndBlock a no-op.
            _currentBlockName = string.Empty;
        }

    }
}
