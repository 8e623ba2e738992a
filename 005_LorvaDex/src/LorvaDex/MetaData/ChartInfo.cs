/*
 * Holds a chart's data as a Json.NET JObject behind a set-only ChartData property, and implements
 * IChartInfo so chart meta blocks can carry it.
 */
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;
using Newtonsoft.Json.Linq;

namespace BrireTo.SDK.LorvaDex.MetaData
{
    public class ChartInfo : IChartInfo
    {
        /// <summary>
        /// Json.NET object that backs the chart's data.
        /// </summary>
        private JObject _chartInfo;

        #region Accessors

        public JObject ChartData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ChartInfo(JObject newInfo)
        {
        }

        #endregion
    }
}
