/*
 * Forwards trace output to an optional TextBox and, once a log is opened, appends it to a text
 * file through one StreamWriter. Text for the box goes to the box's own thread. CloseLog flushes
 * and closes the writer and turns file logging off.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ZalleNo
{
	public static class StaticGlobals
	{
		public static Boolean ForceEnumeration = false;
	}

	public class TraceOverride : System.Diagnostics.TraceListener
	{
		private TextBox outputBox = null;

		FileInfo fi = null;
		StreamWriter sw = null;
		private Boolean logger = false;

		public TraceOverride(Boolean log)
		{
			if (log)
			{
				OpenLog();
			}
		}

		public TraceOverride(Boolean dbgLog, TextBox textBox)
		{
			outputBox = textBox;

			if (dbgLog)
			{
				OpenLog();
			}
		}

		public TraceOverride(string logFileName)
		{
			OpenLog(logFileName);
		}

		/// <summary>
		/// Opens trace.log relative to the current working directory; AppendText creates the file
		/// if it is missing and writes after any existing content.
		/// </summary>
		void OpenLog()
		{
			fi = new FileInfo("trace.log");

			if (fi != null)
			{
				sw = fi.AppendText();
				logger = true;
			}
		}

		void OpenLog(string logFileName)
		{
			fi = new FileInfo(logFileName);

			if (fi != null)
			{
				sw = fi.AppendText();
				logger = true;
			}
		}
		
		public override void Write(string strMessage)
		{
			if (outputBox != null)
			{
				AppendBox(strMessage);
			}

			if (logger)
				WriteLog(strMessage);
		}

		/// <summary>
		/// Trace text may come from a worker thread: it is appended on the box's own thread.
		/// </summary>
		void AppendBox(string text)
		{
			if (outputBox.InvokeRequired)
				outputBox.BeginInvoke(new Action<string>(outputBox.AppendText), text);
			else
				outputBox.AppendText(text);
		}

		/// <summary>
		/// Write and WriteLine both end up here, so each Write call ends its own line in the file;
		/// null messages are skipped.
		/// </summary>
		void WriteLog(string strMessage)
		{
			if (strMessage != null)
				sw.WriteLine(strMessage);
		}
		
		public override void WriteLine(string strMessage)
		{
			if (outputBox != null)
			{
				AppendBox(String.Format("{0}\r\n\n", strMessage));
			}

			if (logger)
				WriteLog(strMessage);
		}

		public void CloseLog()
		{
			if (fi != null && sw != null)
			{
				sw.Flush();
				sw.Close();
				// The writer is not reopened, so later messages reach only the box, if one was
				// given.
				logger = false;
			}
		}
	}
}
