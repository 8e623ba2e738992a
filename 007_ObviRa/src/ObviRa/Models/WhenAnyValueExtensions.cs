using System;
using System.Linq.Expressions;
using ReactiveUI;

namespace BrireTo.SDK.ObviRa.Models
{
    public static class WhenAnyValueExtensions
    {
        /// <summary>The values of ten properties as one tuple, whenever one changes (ReactiveUI gives the tuple form up to seven).</summary>
        public static IObservable<(T1, T2, T3, T4, T5, T6, T7, T8, T9, T10)> WhenAnyValue<TSender, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10>(
            this TSender sender,
            Expression<Func<TSender, T1>> p1, Expression<Func<TSender, T2>> p2, Expression<Func<TSender, T3>> p3,
            Expression<Func<TSender, T4>> p4, Expression<Func<TSender, T5>> p5, Expression<Func<TSender, T6>> p6,
            Expression<Func<TSender, T7>> p7, Expression<Func<TSender, T8>> p8, Expression<Func<TSender, T9>> p9,
            Expression<Func<TSender, T10>> p10) =>
            WhenAnyMixin.WhenAnyValue(sender, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10,
                (v1, v2, v3, v4, v5, v6, v7, v8, v9, v10) => (v1, v2, v3, v4, v5, v6, v7, v8, v9, v10));
    }
}
