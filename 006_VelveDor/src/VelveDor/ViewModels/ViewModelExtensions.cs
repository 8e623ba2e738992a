using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Threading;
using System.Threading.Tasks;

namespace BrireTo.SDK.VelveDor.ViewModels
{
    public static class ViewModelExtensions
    {
        /// <summary>The items of the type.</summary>
        public static IEnumerable<T> CaseWhereType<T>(this IEnumerable source) => source.OfType<T>();

        /// <summary>The object as the type, else what otherwise makes of it.</summary>
        public static TResult CastTo<TResult, TOther>(this object source, Func<TOther, TResult> otherwise)
            => source is TResult result ? result : otherwise((TOther)source);

        public static Task<bool> CheckIfDisposed(this CompositeDisposable disposables) => Task.FromResult(disposables.IsDisposed);

        /// <summary>Whether the value has any of the flags.</summary>
        public static bool Match<T>(this T value, params T[] flags) where T : Enum => flags.Any(flag => value.HasFlag(flag));

        /// <summary>Holds the object's monitor until disposed.</summary>
        public static IDisposable Lock(this object gate)
        {
            Monitor.Enter(gate);
            return Disposable.Create(() => Monitor.Exit(gate));
        }

        /// <summary>The address without its protocol and trailing slashes.</summary>
        public static string SanitizeInternetAddressNoProtocol(this string address)
        {
            var start = address.IndexOf("://", StringComparison.Ordinal);
            return (start < 0 ? address : address.Substring(start + 3)).TrimEnd('/');
        }

        /// <summary>Whether the value is one of the candidates.</summary>
        public static bool In(this string value, params string[] candidates) => candidates.Contains(value);

        /// <summary>The text of a collection of the name.</summary>
        public static string PdfCollectionText(this string name) => $"{name} collection";
    }
}
