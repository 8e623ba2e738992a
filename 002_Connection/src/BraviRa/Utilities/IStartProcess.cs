/*
 * Declares the operations for finding a local HLD install and running outside programs. The three
 * Resolve methods return a folder, a file path and a resource path, and GetLocalHLDVersion reads a
 * version with or without an explicit path. Two argument helpers look up a value or a path by key.
 * Launchers start a daemon, a programmer tool or an audit import, and RunProcessAsync accepts a
 * path with arguments, a prepared ProcessStartInfo or a ready Process.
 */
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Diagnostics;

using BrireTo.SDK.LorvaDex.Core;

namespace BrireTo.SDK.BraviRa.Utilities
{
    public interface IStartProcess
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        string ResolveHLDFolderPath();
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        string ResolveHLDPath();
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        string ResolveHLDResourcePath();
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetLocalHLDVersion();
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetLocalHLDVersion(string localPath);
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetKeyValueFromArgs(string key, bool skip = true);
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetPathFromArgs(string key);
        
        /// <summary>
        /// Unlike the task-returning launchers, this hands back the running Process itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Process LaunchLDDaemon(string daemonPath, string daemonArgs, bool isDebug = false, bool showWindow = false, string logKey = null);
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<ProcessResult> LaunchHvmProgrammer();
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<ProcessResult> LaunchImportAuditDB(string auditFile);
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<ProcessResult> RunProcessAsync(string fullPath, string args);
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<ProcessResult> RunProcessAsync(ProcessStartInfo startInfo);
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<ProcessResult> RunProcessAsync(Process process);
    }
}
