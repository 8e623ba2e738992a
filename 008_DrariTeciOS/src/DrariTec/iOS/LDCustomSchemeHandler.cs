/*
 * Answers the web view's custom-scheme requests from local files. It strips the scheme prefix,
 * turns the rest into a file path, reads the whole file, and sends the response, the data and the
 * finish call in that order. Any failure along the way, including a null request, is logged and
 * reported to WebKit as a file-does-not-exist error.
 */
using System;
using System.Diagnostics;
using System.IO;
using Foundation;
using WebKit;
using System.Runtime.CompilerServices;

namespace DrariTec.iOS
{
    public class LDCustomSchemeHandler : 
        NSObject,
        IWKUrlSchemeHandler
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Export("webView:startURLSchemeTask:")]
        public void StartUrlSchemeTask(WKWebView webView, IWKUrlSchemeTask urlSchemeTask)
        {
            try
            {
                // A null anywhere in this chain leaves urlString null, so the Contains call below
                // throws and the task fails.
                var urlString = urlSchemeTask?.Request?.Url?.ToString()?.Replace("ldatlas://", "");

                string fileLocation;
                if (urlString.Contains("content:"))
                {
                    //old app (has content:<path>)
                    fileLocation = urlString.Replace("content:", ""); 
                }
                else
                {
                    try
                    {
                        //new app uses (file:///appDataLocation/path)
                        //convert URL to file path url string
                        var fileUrl = new Uri(urlString);
                        //convert URL to file path
                        fileLocation = fileUrl.AbsolutePath;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine($"{ex}");
                        var file = urlString.Replace("file:///", "");
                        fileLocation = file;
                    }
                }

                //get NSData from file
                var fileData = NSData.FromFile(fileLocation);
                if (fileData == null)
                {
                   throw new FileNotFoundException(urlString);
                }

                //create NSUrl response
                var passThroughRequest = urlSchemeTask?.Request;
                if (passThroughRequest == null)
                {
                    throw new FileNotFoundException(urlString);
                }

                // The MIME type and encoding are null, and the expected length is the file's byte
                // count.
                var resourceData = new NSUrlResponse(passThroughRequest.Url, null, (nint)fileData.Length, null);

                //send response/data
                urlSchemeTask.DidReceiveResponse(resourceData);
                urlSchemeTask.DidReceiveData(fileData);
                urlSchemeTask.DidFinish();
            }
            catch (Exception ex)
            {
                Debug.WriteLine($"{ex}");
                urlSchemeTask?.DidFailWithError(new NSError(NSError.NSUrlErrorDomain, (nint)(long)NSUrlError.FileDoesNotExist, null));
            }
        }

        /// <summary>
        /// StartUrlSchemeTask finishes each task before returning, so nothing is left to stop here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Export("webView:stopURLSchemeTask:")]
        public void StopUrlSchemeTask(WKWebView webView, IWKUrlSchemeTask urlSchemeTask)
        {
        }
    }
}
