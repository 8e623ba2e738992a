/*
 * Fills ILDRecord.DisplayableMetricMap once per process by reflecting over ILDRecord's properties.
 * Each getter tagged with ILDRecordMetricInfoAttribute becomes a float-returning delegate, filed
 * under the attribute's meter type and metric key. The lock and the _loading and _loaded flags
 * make later or concurrent calls return without touching the map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public static class DisplayableMetricHelpers
    {
        private static bool _loaded = false;
        private static bool _loading = false;
        private static object _lock = new object();

        [MethodImpl(MethodImplOptions.NoInlining)] 
        public static void LoadDisplayableMetrics()
        {
            lock (_lock)
            {
                // Once a load has completed, later calls return here without reloading.
                if (_loading || _loaded)
                    return;

                _loading = true;
                var type = typeof(ILDRecord);
                LoadMetricLookupEntries(type, ILDRecord.DisplayableMetricMap);

                _loaded = true;
                _loading = false;
            }
        }

        #region Private Members

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LoadMetricLookupEntries<T>(Type type, Dictionary<T, Dictionary<string, Func<ILDRecord, float>>> map)
        {
            var interfaceType = typeof(ILDRecord);
            foreach (var p in type.GetProperties())
            {
                // only consider properties of interface members that are decorated with the ILDRecordMetricInfoAttribute
                var actual = p.GetMethod;
                // Skips properties whose getter is declared on another type, so only members of
                // ILDRecord itself contribute.
                if (actual.DeclaringType != interfaceType)
                {
                    continue;
                }

                var attributes = actual.GetCustomAttributes<ILDRecordMetricInfoAttribute>();
                if (attributes == null || attributes.Count() == 0)
                {
                    continue;
                }

                foreach (var a in attributes)
                {
                    // The meter type is boxed and cast to T, so T must be exactly that type; any
                    // other T throws InvalidCastException.
                    var meterType = a.MeterType;

                    // Make sure we have an inner dictionary
                    if (!map.ContainsKey((T)(object)meterType))
                        map.Add((T)(object)meterType, new Dictionary<string, Func<ILDRecord, float>>());

                    // Add throws if two attributes give the same metric key for one meter type.
                    // The delegate invokes the getter by reflection and unboxes the result to
                    // float, so the property must return float exactly.
                    map[(T)(object)meterType].Add(a.MetricKey,
                        (record) => (float)actual.Invoke(record, null));
                }
            }
        }

        #endregion
    }
}
