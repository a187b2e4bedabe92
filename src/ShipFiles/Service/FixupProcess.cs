/*
 * Runs an external program as a child process and returns its exit code, writing its directory,
 * program, arguments and captured standard error to a shared logger. The public constructor turns
 * a path into a full directory plus a file name. The protected constructor builds the start info
 * with quoted, escaped arguments. Execute starts the program, drains standard error before waiting
 * for it to exit, and marks the task succeeded only on exit code zero. Dispose closes the last
 * started process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Agilent.B1500.Renovation
{
    public class FixupProcess : IDisposable
    {
        // Properties

        public string FileName
        {
            get { return this.info.FileName; }
        }

        // Constructors 

        public FixupProcess(string path, string[] args, TextWriter logger)
            : this(Path.GetDirectoryName(Path.GetFullPath(path)),
                   Path.GetFileName(path), args, logger)
        {
            return;
        }

        protected FixupProcess(string directory, string file, string[] args, TextWriter logger)
        {
            // A null args array is allowed and produces an empty argument string.
            if (directory == null || file == null || logger == null)
            {
                throw new ArgumentNullException();
            }

            this.info = new ProcessStartInfo();
            this.info.WorkingDirectory = directory;
            // Path.Combine keeps an absolute file as it is and resolves a relative one against the
            // working directory.
            this.info.FileName = Path.GetFullPath(Path.Combine(this.info.WorkingDirectory, file));
            this.info.Arguments = CreateArguments(args);
            this.info.CreateNoWindow = false;

            // Process requires shell execution to be off before any stream can be redirected.
            this.info.UseShellExecute = false;
            this.info.RedirectStandardInput = false;
            this.info.RedirectStandardOutput = false;
            // Only standard error is captured; standard output still goes to the console.
            this.info.RedirectStandardError = true;

            this.process = null;
            this.logger = logger;
        }

        // Destructor 

        ~FixupProcess()
        {
            this.Dispose(false);
        }

        // Public Methods 

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public bool TestProgramExistence()
        {
            return File.Exists(this.info.FileName);
        }

        public int Execute()
        {
            // Locking the shared start info serializes concurrent Execute calls, because each call
            // overwrites the process field.
            lock (this.info)
            {
                try
                {
                    this.process = Process.Start(this.info);
                    using (TaskInfo.Log log = new TaskInfo.Log(this.logger, this.GetTaskName()))
                    {
                        this.logger.WriteLine("\tDirectory: " + this.info.WorkingDirectory);
                        this.logger.WriteLine("\tProgram:   " + this.info.FileName);
                        this.logger.WriteLine("\tArguments: " + this.info.Arguments);

                        // Standard error is read to the end before WaitForExit, so a child that
                        // fills the pipe buffer cannot block both processes.
                        this.logger.WriteLine(this.process.StandardError.ReadToEnd());
                        this.process.WaitForExit();

                        if (this.process.ExitCode == 0)
                        {
                            log.Status = TaskInfo.Status.Succeeded;
                        }
                        else
                        {
                            this.logger.WriteLine("\tExit Code: " + this.process.ExitCode);
                        }
                    }

                    return this.process.ExitCode;
                }
                catch (SystemException e)
                {
                    // A missing or unstartable program raises a Win32Exception, which is a
                    // SystemException, so it is wrapped together with the program path.
                    throw new FixupProcessException(this.info.FileName, e);
                }
            }
        }

        // Protected Methods 

        protected virtual void Dispose(bool disposing)
        {
            // The finalizer passes false, so the process handle is closed only by an explicit
            // Dispose.
            if (disposing && this.process != null)
            {
                this.process.Close();
            }
        }

        protected virtual string GetTaskName()
        {
            return this.info.FileName;
        }

        protected static string GetBinaryDirectory(string directory)
        {
            if (directory == null)
            {
                throw new ArgumentNullException();
            }

            // For example, "bin" becomes the Program Files folder followed by
            // Agilent\B1500\EasyEXPERT\bin.
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Agilent");

            path = Path.Combine(path, "B1500");
            path = Path.Combine(path, "EasyEXPERT");

            return Path.Combine(path, directory);
        }

        // Constants 

        public const string DirPathOption = "/dirpath:";

        // Private Methods 

        private static string CreateArguments(string[] args)
        {
            if (args == null)
            {
                return string.Empty;
            }

            StringBuilder builder = new StringBuilder();

            // Null entries are skipped, and each other entry is quoted and followed by a space
            // that the final Trim removes. For example, {"a b", null, "c"} gives "a b" "c" with
            // the quotes included.
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] != null)
                {
                    builder.Append('"');
                    builder.Append(EscapeArgument(args[i]));
                    builder.Append('"');
                    builder.Append(' ');
                }
            }

            return builder.ToString().Trim();
        }

        private static string EscapeArgument(string arg)
        {
            // Backslashes before a quote are doubled and the quote is escaped, so a\"b becomes
            // a\\\"b. Trailing backslashes are doubled so they do not escape the closing quote, so
            // c:\d\ becomes c:\d\\.
            string escaped = Regex.Replace(arg, @"(\\*)""", @"$1$1\""");
            return Regex.Replace(escaped, @"(\\+)$", "$1$1");
        }

        // Private Fields 

        private ProcessStartInfo info;
        private Process process;
        private TextWriter logger;
    }
}
