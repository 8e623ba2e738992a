/*
 * Pairs a table name with a DbTools helper, which callers supply through the write-only DbTools
 * property.
 */
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Core;
using Newtonsoft.Json.Linq;

namespace BrireTo.SDK.BraviRa.Utilities
{
	public class DbTable
	{
		string _name;
		DbTools _dbTools;
		public DbTools DbTools { set { _dbTools = value; } }
		public DbTable(string name, IConnection conn)
		{

		}
	}
}
