#region Using Directives

using System;
using System.Configuration;
using System.IO;

#endregion

namespace TelraVia.Utility
{
    /// <summary>
    /// Handles logging of events
    /// </summary>
    public class VelvimexLogger
    {
        #region Private Static Members
        /// <summary>
        /// the maximum file size
        /// </summary>
        private const long MAX_FILE_SIZE = 1000000;
        /// <summary>
        /// the current length of the file
        /// </summary>
        private static long _currentLength = 0;
        /// <summary>
        /// the stream writer
        /// </summary>
        private static StreamWriter _writer = null;
        /// <summary>
        /// the value to determine if logging is enabled
        /// </summary>
        private static bool _useLogging = false;
        /// <summary>
        /// guards the writer and the length counter
        /// </summary>
        private static readonly object _syncRoot = new object();
        #endregion
        #region Static Constructors
        /// <summary>
        /// static constructor create the writer
        /// </summary>
        static VelvimexLogger()
        {
            // Runs once per process, before the first use. An exception thrown here makes the type
            // unusable for the rest of the process.
            CreateWriter();
        }
        #endregion
        #region Private Static Methods
        /// <summary>
        /// create the writer
        /// </summary>
        private static void CreateWriter()
        {
            try
            {
                // A missing useLogging setting makes Equals throw a null reference, which is
                // raised from the static constructor.
                string loggingDirectory = ConfigurationManager.AppSettings.Get("loggingDirectory");
                string useLogging = ConfigurationManager.AppSettings.Get("useLogging");
                _useLogging = useLogging.Equals("true") ? true : false;
                if (_useLogging)
                {
                    // The date and time plus a GUID make each rotated file name distinct, even
                    // when two files are created in the same second.
                    string fileName = DateTime.Now.ToString("yyyy.dd.MM.HH.mm.ss") + "_" + Guid.NewGuid().ToString() + ".log";
                    // Ensures the directory ends with a separator before the file name is
                    // appended.
                    if (!loggingDirectory.EndsWith("\\"))
                    {
                        loggingDirectory = loggingDirectory + "\\";
                    }
                    fileName = loggingDirectory + fileName;
                    if (!Directory.Exists(loggingDirectory))
                    {
                        //create the directory if it doesn't exist
                        Directory.CreateDirectory(loggingDirectory);
                    }
                    _writer = File.CreateText(fileName);
                    // Flushing on every write keeps the file current even if the process ends
                    // without closing the writer.
                    _writer.AutoFlush = true;
                }
                // The counter is reset both on first creation and after each rotation.
                _currentLength = 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region Public Static Methods
        /// <summary>
        /// log a value
        /// </summary>
        /// <param name="value"></param>
        public static void Log(string value)
        {
            if (_useLogging)
            {
                lock (_syncRoot)
                {
                    // The size is checked before writing, so a file can grow past the limit by one
                    // entry.
                    CheckFileSize();
                    _writer.WriteLine(value);
                    // This counts characters, not bytes, and leaves out line terminators, so it only
                    // approximates the size on disk.
                    _currentLength = _currentLength + value.Length;
                }
            }
        }
        /// <summary>
        /// log an exception
        /// </summary>
        /// <param name="ex"></param>
        public static void LogError(Exception ex)
        {
            Log("---------------------------------");
            Log("--- Error Error Error Error -----");
            // Only the message is written; the stack trace and inner exceptions are not.
            Log(ex.Message);
            Log("--- Error Error Error Error -----");
            Log("---------------------------------");
        }
        /// <summary>
        /// check that the logging file is within size restrictions
        /// </summary>
        private static void CheckFileSize()
        {
            // Once past the limit, the current file is closed and logging carries on in a new
            // file.
            if (_currentLength > MAX_FILE_SIZE)
            {
                _writer.Flush();
                _writer.Close();
                _writer = null;
                //create a new logging file
                CreateWriter();
            }
        }
        #endregion
    }
}
