/*
 * Runs named functions over one connection: RunFunction hands the name and JSON body to the
 * connection's MakeJsonRequest and returns its response unchanged.
 */
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Core;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace BrireTo.SDK.BraviRa.Utilities
{
	public class DbTools
	{
		IConnection _conn;

		public DbTools(IConnection connection)
		{
			_conn = connection;
		}
		public async Task<JsonResponse> RunFunction(string func, JObject body)
		{
			var jsonResponse = await _conn.MakeJsonRequest(func, body);
			return jsonResponse;
		}
	}
}
