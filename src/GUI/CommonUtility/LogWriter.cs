/*
 * Appends text to a log file and mirrors it to a second TextWriter, such as the console. Each
 * overridden Write and WriteLine locks the shared Counter, writes to the file through the base
 * StreamWriter, and forwards to the mirror only when it is the outermost overridden call. Base
 * overloads may route into other overloads that are also overridden here, and without the counter
 * such text would reach the mirror once per nesting level.
 */
using System;
using System.IO;

namespace Agilent.B1500.Renovation {
	public class LogWriter : StreamWriter {
		private readonly TextWriter writer;

		private Counter writing;

		/// <summary>
		/// Append mode keeps earlier log content. ReadWrite sharing lets other readers and writers
		/// open the same file while this one is open.
		/// </summary>
		public LogWriter(string file, TextWriter writer) : base(new FileStream(file, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)) {
			if (writer == null) {
				throw new ArgumentNullException();
			}
			this.writer = writer;
			this.writing = new Counter();
		}
		/// <summary>
		/// Takes the same lock as the writes, so a flush cannot interleave with a write in
		/// progress. The file is flushed before the mirror.
		/// </summary>
		public override void Flush() {
			lock (this.writing) {
				base.Flush();
				this.writer.Flush();
			}
		}
		/// <summary>
		/// Worked example for every overload: Count starts at -1, so the outer call raises it to 0.
		/// If base.Write calls another overridden overload, that nested call sees 1, skips the
		/// mirror, and drops back to 0 when its using block ends. The outer call then sees 0 and
		/// mirrors the value exactly once. Monitor locks are re-entrant, so the nested call on the
		/// same thread does not block.
		/// </summary>
		public override void Write(char value) {
			lock (this.writing) {
				using (this.writing.CountUp()) {
					base.Write(value);
					if (this.writing.Count == 0) {	// base.Write() called once
						this.writer.Write(value);
					}
				}
			}
		}
		public override void Write(char[] value) {
			lock (this.writing) {
				using (this.writing.CountUp()) {
					base.Write(value);
					if (this.writing.Count == 0) {	// base.Write() called once
						this.writer.Write(value);
					}
				}
			}
		}
		public override void Write(string value) {
			lock (this.writing) {
				using (this.writing.CountUp()) {
					base.Write(value);
					if (this.writing.Count == 0) {	// base.Write() called once
						this.writer.Write(value);
					}
				}
			}
		}
		public override void Write(char[] value, int index, int count) {
			lock (this.writing) {
				using (this.writing.CountUp()) {
					base.Write(value, index, count);
					if (this.writing.Count == 0) {	// base.Write() called once
						this.writer.Write(value, index, count);
					}
				}
			}
		}
		public override void Write(bool value) {
			lock (this.writing) {
				using (this.writing.CountUp()) {
					base.Write(value);
					if (this.writing.Count == 0) {	// base.Write() called once
						this.writer.Write(value);
					}
				}
			}
		}
		public override void Write(decimal value) {
			lock (this.writing) {
				using (this.writing.CountUp()) {
					base.Write(value);
					if (this.writing.Count == 0) {	// base.Write() called once
						this.writer.Write(value);
					}
				}
			}
		}
		public override void Write(double value) {
			lock (this.writing) {
				using (this.writing.CountUp()) {
					base.Write(value);
					if (this.writing.Count == 0) {	// base.Write() called once
						this.writer.Write(value);
					}
				}
			}
		}
		public override void Write(int value) {
			lock (this.writing) {
				using (this.writing.CountUp()) {
					base.Write(value);
					if (this.writing.Count == 0) {	// base.Write() called once
						this.writer.Write(value);
					}
				}
			}
		}
		public override void Write(long value) {
			lock (this.writing) {
				using (this.writing.CountUp()) {
					base.Write(value);
					if (this.writing.Count == 0) {	// base.Write() called once
						this.writer.Write(value);
					}
				}
			}
		}
		public override void Write(object value) {
			lock (this.writing) {
				using (this.writing.CountUp()) {
					base.Write(value);
					if (this.writing.Count == 0) {	// base.Write() called once
						this.writer.Write(value);
					}
				}
			}
		}
		public override void Write(float value) {
			lock (this.writing) {
				using (this.writing.CountUp()) {
					base.Write(value);
					if (this.writing.Count == 0) {	// base.Write() called once
						this.writer.Write(value);
					}
				}
			}
		}
		public override void Write(uint value) {
			lock (this.writing) {
				using (this.writing.CountUp()) {
					base.Write(value);
					if (this.writing.Count == 0) {	// base.Write() called once
						this.writer.Write(value);
					}
				}
			}
		}
		public override void Write(ulong value) {
			lock (this.writing) {
				using (this.writing.CountUp()) {
					base.Write(value);
					if (this.writing.Count == 0) {	// base.Write() called once
						this.writer.Write(value);
					}
				}
			}
		}
		public override void Write(string text, object arg0) {
			lock (this.writing) {
				using (this.writing.CountUp()) {
					base.Write(text, arg0);
					if (this.writing.Count == 0) {	// base.Write() called once
						this.writer.Write(text, arg0);
					}
				}
			}
		}
		public override void Write(string text, params object[] args) {
			lock (this.writing) {
				using (this.writing.CountUp()) {
					base.Write(text, args);
					if (this.writing.Count == 0) {	// base.Write() called once
						this.writer.Write(text, args);
					}
				}
			}
		}
		public override void Write(string text, object arg0, object arg1) {
			lock (this.writing) {
				using (this.writing.CountUp()) {
					base.Write(text, arg0, arg1);
					if (this.writing.Count == 0) {	// base.Write() called once
						this.writer.Write(text, arg0, arg1);
					}
				}
			}
		}
		public override void Write(string text, object arg0, object arg1, object arg2) {
			lock (this.writing) {
				using (this.writing.CountUp()) {
					base.Write(text, arg0, arg1, arg2);
					if (this.writing.Count == 0) {	// base.Write() called once
						this.writer.Write(text, arg0, arg1, arg2);
					}
				}
			}
		}
		/// <summary>
		/// This is the only WriteLine overload overridden here. Other WriteLine overloads reach the
		/// mirror only through whichever overridden member the base class calls.
		/// </summary>
		public override void WriteLine(string value) {
			lock (this.writing) {
				using (this.writing.CountUp()) {
					base.WriteLine(value);
					if (this.writing.Count == 0) {	// base.WriteLine() called once
						this.writer.WriteLine(value);
					}
				}
			}
		}
		/// <summary>
		/// The mirror is flushed but not disposed, so a shared writer such as the console stays
		/// open; base.Dispose then closes the file.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				this.writer.Flush();	// if writer classifies as a resource, this is not safe!
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Depth of overridden calls in progress: -1 when idle, 0 inside an outermost call. CountUp
		/// returns the same instance so it can head a using block, whose Dispose undoes the
		/// increment even when a write throws.
		/// </summary>
		private class Counter : IDisposable {
			private int count;

			public Counter() {
				this.count = -1;
			}
			/// <summary>
			/// The finalizer path changes nothing, since only an explicit Dispose decrements the
			/// count.
			/// </summary>
			~Counter() {
				Dispose(false);
			}

			public int Count {
				get {return this.count;}
			}

			public void Dispose() {
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			public Counter CountUp() {
				++this.count;
				return this;
			}

			protected virtual void Dispose(bool disposing) {
				if (disposing) {
					--this.count;
				}
			}
		}
	}
}
