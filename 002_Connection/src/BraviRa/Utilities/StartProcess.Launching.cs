using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Core;

namespace BrireTo.SDK.BraviRa.Utilities
{
	public sealed partial class StartProcess
	{
		/// <summary>
		/// Folder that relative daemon paths start from (the program's folder)
		/// </summary>
		public static string RootPath { get; set; } = AppContext.BaseDirectory;

		public string ResolveHLDFolderPath() => Path.Combine(RootPath, "Daemons");

		public string ResolveHLDPath() => Path.Combine(ResolveHLDFolderPath(), "HLD", "HLD.exe");

		public string ResolveHLDResourcePath() => Path.Combine(ResolveHLDFolderPath(), "HLD", "Resources");

		public string GetLocalHLDVersion() => GetLocalHLDVersion(Path.Combine(ResolveHLDFolderPath(), "HLD"));

		/// <summary>
		/// The version written in the folder's version.txt; empty when there is none
		/// </summary>
		public string GetLocalHLDVersion(string localPath)
		{
			var file = Path.Combine(localPath, "version.txt");
			return File.Exists(file) ? File.ReadAllText(file).Trim() : string.Empty;
		}

		/// <summary>
		/// The value of "-key=value" among the program's arguments (the program's own name skipped)
		/// </summary>
		public string GetKeyValueFromArgs(string key, bool skip = true)
		{
			var args = Environment.GetCommandLineArgs().Skip(skip ? 1 : 0);
			var arg = args.FirstOrDefault(a => a.StartsWith($"-{key}=", StringComparison.OrdinalIgnoreCase));
			return arg?.Substring(key.Length + 2);
		}

		public string GetPathFromArgs(string key)
		{
			var value = GetKeyValueFromArgs(key);
			return value == null ? null : Path.GetFullPath(value.Trim('"'));
		}

		/// <summary>
		/// Starts a daemon (a path relative to <see cref="RootPath"/>); its output goes to the job manager
		/// </summary>
		public Process LaunchLDDaemon(string daemonPath, string daemonArgs, bool isDebug = false, bool showWindow = false, string logKey = null)
		{
			var path = Path.IsPathRooted(daemonPath) ? daemonPath : Path.Combine(RootPath, daemonPath);
			_captureHldOutput = isDebug;
			var process = new Process
			{
				StartInfo = new ProcessStartInfo(path, daemonArgs)
				{
					UseShellExecute = false,
					CreateNoWindow = !showWindow,
					RedirectStandardOutput = true,
					RedirectStandardError = true,
					WorkingDirectory = Path.GetDirectoryName(path),
				},
				EnableRaisingEvents = true,
			};
			process.OutputDataReceived += Result_OutputDataReceived;
			process.ErrorDataReceived += Result_ErrorDataReceived;
			process.Exited += Result_Exited;
			process.Start();
			process.BeginOutputReadLine();
			process.BeginErrorReadLine();
			_JobManager?.AddProcess(process.Id);
			return process;
		}

		public Task<ProcessResult> LaunchHvmProgrammer() => RunProcessAsync(Path.Combine(ResolveHLDFolderPath(), "HvmProgrammer", "HvmProgrammer.exe"), string.Empty);

		public Task<ProcessResult> LaunchImportAuditDB(string auditFile) => RunProcessAsync(Path.Combine(ResolveHLDFolderPath(), "ImportAuditDB", "ImportAuditDB.exe"), $"\"{auditFile}\"");

		public Task<ProcessResult> RunProcessAsync(string fullPath, string args) => RunProcessAsync(new ProcessStartInfo(fullPath, args));

		public Task<ProcessResult> RunProcessAsync(ProcessStartInfo startInfo)
		{
			startInfo.UseShellExecute = false;
			startInfo.RedirectStandardOutput = true;
			startInfo.RedirectStandardError = true;
			return RunProcessAsync(new Process { StartInfo = startInfo });
		}

		/// <summary>
		/// Runs the process to its end; its exit code and what it wrote
		/// </summary>
		public async Task<ProcessResult> RunProcessAsync(Process process)
		{
			var output = new StringBuilder();
			var error = new StringBuilder();
			process.OutputDataReceived += (s, e) => { if (e.Data != null) output.AppendLine(e.Data); };
			process.ErrorDataReceived += (s, e) => { if (e.Data != null) error.AppendLine(e.Data); };
			if (!process.Start())
				return new ProcessResult { Completed = false };
			process.BeginOutputReadLine();
			process.BeginErrorReadLine();
			await process.WaitForExitAsync().ConfigureAwait(false);
			return new ProcessResult { Completed = true, ExitCode = process.ExitCode, Output = output.ToString(), Error = error.ToString() };
		}
	}

	/// <summary>
	/// The program's version and the folder it keeps its files in
	/// </summary>
	public static class VersionTracking
	{
		public static string RootFolderName { get; set; } = string.Empty;
	}

	/// <summary>
	/// Where the device keeps the user's documents
	/// </summary>
	public static class DeviceSettings
	{
		public static string DocumentsPath { get; set; } = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
	}
}
