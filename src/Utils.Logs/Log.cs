/*
 * Log entries are appended to a file as single lines through one shared instance, and a lock keeps
 * concurrent writes from interleaving.
 */
namespace Utils.Logs
{
    using System;
    using System.IO;

    public enum LogType
    {
        Information,
        Error
    }

    /// <summary>
    ///     Appends one dated line to the log file beside the program.
    /// </summary>
    public class Log
    {
        public static readonly Log Instance = new Log();

        public string FilePath { get; set; } = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "Phoenix.log" );

        public void Write( Exception exception, object sender, LogType type )
        {
            // The exception's full text is logged, including its stack trace and any inner
            // exceptions.
            this.Write( exception.ToString(), sender, type );
        }

        public void Write( string message, object sender, LogType type )
        {
            lock ( this )
            {
                // Each line holds the local time, the type in brackets, the sender's full type
                // name, a colon and the message; a null sender leaves the name empty. The file is
                // created if it does not exist.
                File.AppendAllText( this.FilePath, DateTime.Now.ToString( "yyyy-MM-dd HH:mm:ss" ) + " [" + type + "] " + sender?.GetType().FullName + ": " + message + Environment.NewLine );
            }
        }
    }
}
