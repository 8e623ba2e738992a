using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Helpers the meter connections share: query-string building and the meters' error table.
    /// </summary>
    public static class CommonOps
    {
        /// <summary>
        /// The url with the query parameter name set to value (replaced when it is there already)
        /// </summary>
        public static string NameValueAddr(string url, string name, string value)
        {
            var parts = url.Split(new[] { '?' }, 2);
            var pairs = parts.Length > 1 && parts[1].Length > 0 ? parts[1].Split('&').ToList() : new List<string>();
            var pair = $"{name}={Uri.EscapeDataString(value ?? "")}";
            var at = pairs.FindIndex(p => p.Split('=')[0] == name);
            if (at >= 0)
                pairs[at] = pair;
            else
                pairs.Add(pair);
            return $"{parts[0]}?{string.Join("&", pairs)}";
        }

        /// <summary>
        /// Text for each way a request can end
        /// </summary>
        public static readonly Dictionary<ErrorCode, string> ErrStrings = new Dictionary<ErrorCode, string>
        {
            [ErrorCode.Ok] = "No error.",
            [ErrorCode.ConnectFailure] = "Unable to connect to the meter.",
            [ErrorCode.CmdFailure] = "The meter did not carry out the command.",
            [ErrorCode.ParseFailure] = "The meter reported an error.",
        };

        /// <summary>
        /// The meters' RESPCODE table (Errors JSON): what each code means and what to do about it
        /// </summary>
        public static readonly byte[] info_json = Encoding.UTF8.GetBytes(@"{""Error"":[
{""RespCode"":0,""Message"":""OK"",""Description"":""The request was carried out."",""Action"":""None""},
{""RespCode"":1,""Message"":""Unknown interface"",""Description"":""The meter has no such interface."",""Action"":""Update the meter's firmware""},
{""RespCode"":2,""Message"":""Bad request"",""Description"":""The request body could not be read."",""Action"":""Retry""},
{""RespCode"":3,""Message"":""Not logged in"",""Description"":""The request came without a valid session."",""Action"":""Connect again""},
{""RespCode"":4,""Message"":""Meter busy"",""Description"":""The meter is measuring and cannot do this now."",""Action"":""Stop the measurement and retry""},
{""RespCode"":5,""Message"":""File not found"",""Description"":""The meter has no file of that name."",""Action"":""Refresh the file list""},
{""RespCode"":6,""Message"":""Access denied"",""Description"":""The password was not accepted."",""Action"":""Check the password""}
]}");
    }
}
