/*
 * Adds JSON request helpers to IConnection: GetAsync issues one GET and parses the reply, and
 * GetFileAsync copies a device file into a stream one block at a time. GetFileAsync first asks
 * DEVICE/DISK/XFR for a block count and a key, then fetches the blocks in order while a dedicated
 * thread drains a shared ConcurrentQueue into the stream. A TaskCompletionSource serves as the
 * shared stop signal: the fetch loop completes it with a result when done, and either side cancels
 * it on failure, after which a recorded write error is rethrown with its original stack trace.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using System.Runtime.ExceptionServices;
using Newtonsoft.Json.Linq;
using BrireTo.SDK.LorvaDex.Exceptions;

namespace BrireTo.SDK.LorvaDex.Extension
{
    public static class ConnectionExtensions
    {
        public async static Task<JObject> GetAsync(this IConnection conn, string path, byte[] buffer = null)
        {
            JsonResponse resp = await conn.GetResponseAsync<byte[]>("GET", path, buffer);
            JObject json = resp.ResponseAsJson();

            return json;
        }

        public static Task<JObject> GetFileAsync(this IConnection conn, Stream source, string remoteName, VerbatimTransferFileType type)
        {
            // Task.Run moves the whole transfer off the caller's context.
            return Task.Run(async() =>
            {
                string query = "?T=" + type.ToString() +
                            "&F=" + remoteName +
                            "&V=2&BO=0&C=RWD&AO=0";

                JsonResponse resp = await conn.GetResponseAsync("GET", "DEVICE/DISK/XFR" + query);
                JObject json = resp.ResponseAsJson();
                // BlkCount sets the number of block requests, and Key is appended after ';' to
                // each of them.
                int blockCount = (int)json["BlkCount"];
                int key = (int)json["Key"];

                ConcurrentQueue<byte[]> buffers = new ConcurrentQueue<byte[]>();
                TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();
                Exception writeError = null;

                ThreadStart writeStreamThread = delegate ()
                { 
                  try
                  {
                    // The writer loops without sleeping until the signal completes, writing every
                    // packet it can dequeue.
                    while(!tcs.Task.IsCompleted) 
                    {
                        while(buffers.TryDequeue(out byte[] packet))
                        {
                            source.Write(packet, 0, packet.Length);
                        }
                    }

                    // After a normal finish, packets queued between the last drain and completion
                    // are still written; after a cancellation they are dropped.
                    while (tcs.Task.Status == TaskStatus.RanToCompletion && buffers.TryDequeue(out byte[] rest))
                    {
                        source.Write(rest, 0, rest.Length);
                    }
                  }
                  catch (Exception ex)
                  {
                    // Recording the error and cancelling the signal makes the fetch loop throw at
                    // its next check.
                    writeError = ex;
                    tcs.TrySetCanceled();
                  }
                };

                try
                {
                    var writer = new Thread(writeStreamThread);
                    writer.Start();
                    for (int i = 0; i < blockCount; ++i)
                    {
                        int tempBlockIndex = i;
                        byte[] buffTemp = new byte[0];
                        byte[] buffer = null;

                        Func<Task> writeFilePacket = async () =>
                        {
                            int queued = buffers.Count;

                            // With more than nine packets queued, the fetcher spins until the
                            // queue drops below ten or the signal completes.
                            if (queued > 9)
                                while (!tcs.Task.IsCompleted)
                                    if (buffers.Count < 10)
                                        break;

                            if (tcs.Task.IsCompleted)
                                throw new OperationCanceledException();

                            // Every block except the last gets a 520-byte buffer and the last gets
                            // 272 bytes; with BlkCount 3, for example, blocks 0 and 1 use 520 and
                            // block 2 uses 272.
                            if (tempBlockIndex < blockCount - 1)
                            {
                                buffTemp = new byte[520];
                            }
                            else
                            {
                                buffTemp = new byte[272];
                            }

                            JsonResponse xferResp = await conn.GetResponseAsync<byte[]>("GET", "DEVICE/DISK/XFR/" + tempBlockIndex + query + ";" + key, buffTemp);
                            if (xferResp.Success)
                            {
                                // The first 256 bytes of the block buffer are decoded as ASCII and
                                // parsed for the Result code: 0 queues the payload, 402 skips this
                                // block without queuing anything, and any other code throws.
                                JObject results = xferResp.ResponseAsJson(Encoding.ASCII.GetString(buffTemp, 0, 256));
                                int resultCode = (int)results["Result"];
                                if (resultCode == 0)
                                {
                                    buffer = xferResp.ResponseAsBytes();

                                    if(buffer != null)
                                        buffers.Enqueue(buffer);
                                }
                                else if(resultCode == 402)
                                {
                                    return;
                                }
                                else
                                {
                                    throw new LDException(0, null);
                                }
                            }
                            else
                            {
                                throw new LDException(xferResp.Result.Error, null);
                            }
                        };

                        await writeFilePacket();
                    }
                    // Completing the signal with a result lets the writer flush the rest of the
                    // queue before Join returns.
                    tcs.TrySetResult(true);
                    writer.Join();
                    if (writeError != null)
                        ExceptionDispatchInfo.Capture(writeError).Throw();
                }
                catch
                {
                    // On any failure the writer is told to stop, and a recorded write error is
                    // rethrown in place of the fetch exception.
                    tcs.TrySetCanceled();
                    if (writeError != null)
                        ExceptionDispatchInfo.Capture(writeError).Throw();
                    throw;
                }

                // Returns the setup reply, not the file data, which has already been written to
                // the stream.
                return json;
            });
        }
    }
}
