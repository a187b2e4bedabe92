/*
 * Writes task progress lines to a TextWriter. Constructing a Log writes a start line, and
 * disposing it writes a closing line that uses whatever Status the caller set in between. A log
 * still at Started when disposed is written as Failed, so a caller must set Status to Succeeded
 * before disposal for success to show. Each line holds a one-character mark, the task name, the
 * status word from Format and the local time.
 */
using System;
using System.IO;
using System.Text;

namespace Agilent.B1500.Renovation
{
    public class TaskInfo
    {
        //
        // public interface -- classes, enums
        //

        public class Log : IDisposable
        {
            public Log(TextWriter writer, string task)
            {
                // Null for either argument throws before anything is written.
                if (writer == null || task == null)
                {
                    throw new ArgumentNullException();
                }

                // The fields are assigned inside the argument list, so they are set before the
                // start line is written.
                Record(this.writer = writer, this.task = task, this.status = Status.Started);
            }

            ~Log()
            {
                // The finalizer passes false, so it writes nothing; only an explicit Dispose
                // writes the closing line.
                Dispose(false);
            }


            public Status Status
            {
                get
                {
                    return this.status;
                }

                set
                {
                    this.status = value;
                }
            }

            public void Dispose()
            {
                Dispose(true);

                GC.SuppressFinalize(this);
            }

            protected virtual void Dispose(bool disposing)
            {
                if (disposing)
                {
                    // Example: setting Status to Succeeded and then disposing writes "- name
                    // succeeded: time", while leaving it at Started writes "* name FAILED: time".
                    Record(this.writer, this.task, this.status == Status.Started ? Status.Failed : this.status);
                }
            }

            //
            // private implemetation
            //

            private static void Record(TextWriter writer, string task, Status status)
            {
                StringBuilder builder = new StringBuilder();

                builder
                    .Append(Mark(status))
                    .Append(' ')
                    .Append(task)
                    .Append(' ')
                    .Append(TaskInfo.Format(status))
                    .Append(": ")
                    .Append(DateTime.Now);
                writer.WriteLine(builder);
            }

            private static string Mark(Status status)
            {
                switch (status)
                {
                case Status.Started: 
                    return "+";
        
                case Status.Succeeded: 
                    return "-";

                case Status.Failed: 
                    return "*";

                default:
                    return "?";
                }
            }

            //
            // private fields
            //

            private TextWriter              writer;
            private string                  task;
            private Status                  status;
        }

        public enum Status
        {
            Started,
            Succeeded,
            Failed
        }
        
        public static string Format(Status status)
        {
            switch (status)
            {
            case Status.Started: 
                return "started";

            case Status.Succeeded: 
                return "succeeded";

            case Status.Failed: 
                return "FAILED";

            default:
                // This is reached only for integers cast to Status that match none of its three
                // members.
                return "UNKNOWN";
            }
        }
    }
}
