/*
 * Lazily creates one shared instance and watches the output of processes through its event
 * handlers. Each non-empty output line goes to the static job manager, when one has been set, with
 * a newline appended. When HLD capture is on, the first line from a process opens a log file for
 * it and later lines are written there. The Exited handler then closes and forgets that file.
 */
using System;
using System.IO;
using System.Diagnostics;
using BrireTo.SDK.LorvaDex.Core;
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Interface;
using System.Collections.Generic;
using BrireTo.SDK.BraviRa.Interface;
using BrireTo.SDK.BraviRa.JobManagement;

namespace BrireTo.SDK.BraviRa.Utilities
{
	public sealed partial class StartProcess : IStartProcess
    {
		Dictionary<Process, StreamWriter> _hldLogs;
		bool _captureHldOutput;
		bool _useDebugPaths;
		string _rootFolder;

		#region Singleton
		/// <summary>
		/// The true argument makes Lazy thread-safe, so concurrent first reads of Instance build
		/// only one StartProcess.
		/// </summary>
		private static readonly Lazy<IStartProcess> _instance = new Lazy<IStartProcess>(() => new StartProcess(), true);
		public static IStartProcess Instance => _instance.Value;
		#endregion Singleton

		static IJobManager _JobManager;
		public static IJobManager JobManager { set { _JobManager = value; } }

		private StartProcess()
		{
			#region Production Settings
			_rootFolder = VersionTracking.RootFolderName;
			_useDebugPaths = false;
			#endregion Production Settings
		}

		/// <summary>
		/// Closing the writer here flushes the process's log, and removing the key keeps a finished
		/// Process from holding its writer.
		/// </summary>
		private void Result_Exited(object sender, EventArgs e)
		{
			if (sender != null)
			{
				var process = sender as Process;
				if (_hldLogs != null)
				{
					if (_hldLogs.ContainsKey(process))
					{
						var file = _hldLogs[process];
						file.Close();
						_hldLogs.Remove(process);
					}
				}
			}
		}
		private void Result_ErrorDataReceived(object sender, DataReceivedEventArgs e)
		{
		}

		private void Result_OutputDataReceived(object sender, DataReceivedEventArgs e)
		{
			if(!string.IsNullOrEmpty(e.Data))
			{
				if (sender != null)
				{
					var process = sender as Process;

					if(process != null)
					{
						if (_JobManager != null)
						{
							_JobManager.HandleResults(e.Data + Environment.NewLine);
						}
						if (_captureHldOutput)
						{
							if (_hldLogs == null)
								_hldLogs = new Dictionary<Process, StreamWriter>();
							if (!_hldLogs.ContainsKey(process))
							{
								var hldfolder = "";
								// An empty root folder name puts logs directly under
								// DocumentsPath/hld rather than DocumentsPath/root/hld.
								if (_rootFolder == string.Empty)
									hldfolder = DeviceSettings.DocumentsPath + "/" + "hld";
								else
									hldfolder = DeviceSettings.DocumentsPath + "/" + _rootFolder + "/" + "hld";

								if (!Directory.Exists(hldfolder))
									Directory.CreateDirectory(hldfolder);

								var filename = "hld_" + Thread.Thread_Id.ToString() + ".log";
								try
								{
									var fullpath = Path.Combine(hldfolder, filename);
									_hldLogs.Add(process, File.CreateText(fullpath));
								}
								catch (Exception exc)
								{
									Debug.WriteLine("Error creating HLD log for process " + process.Id + " " + exc.Message);
								}
							}
							// If creating the file failed, no writer was added for this process,
							// so the line is dropped rather than written.
							if (_hldLogs.ContainsKey(process))
								_hldLogs[process].WriteLine(e.Data);
						}
					}
				}
			}
		}
	}
}
