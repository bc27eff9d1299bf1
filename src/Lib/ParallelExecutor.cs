/*
 * Carries failures from parallel tasks: an event-args type holding the task's context and
 * exception, and an exception type for task errors. CancelLog starts false, and a handler can set
 * it.
 */
using System;
using System.Web;

namespace WeldeMex.PriteRel.Lib
{
	public class ParallelExecutorErrorEventArgs : System.EventArgs
	{
		private object context;
		private bool cancelLog;
		private Exception exception;

		public ParallelExecutorErrorEventArgs(object context, Exception exception)
		{
			this.context = context;
			this.exception = exception;
			cancelLog = false;
		}

		public object Context
		{
			get { return context; }
		}
		public Exception Exception
		{
			get { return exception; }
		}
		/// <summary>
		/// Handlers set this to true to ask that the error not be logged.
		/// </summary>
		public bool CancelLog
		{
			get { return cancelLog; }
			set
			{
				if (cancelLog != value)
					cancelLog = value;
			}
		}
	}

	public class ParallelTaskException : Exception
	{
		public ParallelTaskException() { }
		public ParallelTaskException(string message) : base(message) { }
		public ParallelTaskException(string message, Exception innerExcecption) : base(message, innerExcecption) { }

	}
}
