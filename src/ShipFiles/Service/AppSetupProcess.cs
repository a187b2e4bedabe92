/*
 * Runs AppSetup.exe from the directory GetBinaryDirectory returns for "Service", passing the root
 * directory and an application test index file as arguments.
 */
using System.IO;

namespace Agilent.B1500.Renovation
{
    public class AppSetupProcess : FixupProcess
    {
        // Static Fields 

        public static readonly string Directory;
        public static readonly string Program;

        // Static Constructor 

        static AppSetupProcess()
        {
            // The static constructor sets these fields before any instance is built, so the base
            // constructor call can read them.
            Directory = GetBinaryDirectory("Service");
            Program = "AppSetup.exe";
        }

        // Constructors 

        public AppSetupProcess(string root)
            : this(root, TextWriter.Null)
        {
            return;
        }

        /// <summary>
        /// Only the root varies, and it is appended to the inherited DirPathOption prefix; the
        /// one-argument constructor passes TextWriter.Null here.
        /// </summary>
        public AppSetupProcess(string root, TextWriter logger)
            : base(Directory, Program, new string[] {
                                                        DirPathOption + root,
                                                        @"/L:..\Application Tests\index.txt",
                                                    },
                   logger)
        {
            return;
        }

        /// <summary>
        /// Overrides the base class task name with a fixed label.
        /// </summary>
        protected override string GetTaskName()
        {
            return "Application Library Update";
        }
    }
}
