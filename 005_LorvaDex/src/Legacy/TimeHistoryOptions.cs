using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using BrireTo.SDK.LorvaDex.Interface;
using Newtonsoft.Json;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    public class TimeHistoryOptions
    {
        public List<int> MetricsOrderMapping;
        public List<int> MetricsArrayIndexes;
        public List<(int id, string name)> MetricsAllOrdered;
        private static readonly stTHOptionInfo_t[] _thOptions;

        public static stTHOptionInfo_t[] THOptions => _thOptions;

        public static IPersistenceManager Cache
        {
            set => _cache = value;
        }

        public const int NUM_TH_COLUMNS = 0x010E;
        private static IPersistenceManager _cache;

    }

    public class THMapperObject
    {
        public int Map;
        public int Order;

        public THMapperObject(int map, int order)
        {
            Map = map;
            Order = order;
        }
    }
}
