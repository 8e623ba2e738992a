/*
 * Builds one shared static table describing each time history column, which the manager and the
 * records read for column totals and band counts. The static constructor gives every column a
 * count of 1 and its own position as its order, then widens the two octave band columns.
 */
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

        /// <summary>
        /// The setter writes a static field, so the value is shared by every user of the class.
        /// </summary>
        public static IPersistenceManager Cache
        {
            set => _cache = value;
        }

        /// <summary>
        /// 0x010E is 270 columns. This is also the table length and the default float value count.
        /// </summary>
        public const int NUM_TH_COLUMNS = 0x010E;

        // One column per option; the octave band columns hold a value per band.
        static TimeHistoryOptions()
        {
            _thOptions = new stTHOptionInfo_t[NUM_TH_COLUMNS];
            for (int i = 0; i < NUM_TH_COLUMNS; i++)
            {
                _thOptions[i].id = (THOptionId) i;
                _thOptions[i].Cnt = 1;
                _thOptions[i].order = i;
            }
            _thOptions[(int) THOptionId.THSpl11OctaveOba].Cnt = 11;
            _thOptions[(int) THOptionId.THSpl13OctaveOba].Cnt = 33;
        }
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
