using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Core;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace BrireTo.SDK.BraviRa.Utilities
{
	public class DbTools
	{
		IWelnoVo _conn;

		public DbTools(IWelnoVo connection)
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
