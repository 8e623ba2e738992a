/*
 * Groups processes, added by id or by handle with a success flag, and offers Close, Dispose and a
 * HandleResults step that takes output text.
 */
using BrireTo.SDK.LorvaDex.Utilities;
using System;

namespace BrireTo.SDK.BraviRa.Interface
{
    public interface IJobManager 
    {
        bool AddProcess(int processId);
        bool AddProcess(IntPtr processHandle);


        void Close();

        void HandleResults(string output);

        void Dispose();

        LogType Logging { get; }
    }
}
