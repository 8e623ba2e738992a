using System;
using System.Threading.Tasks;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    /// <summary>
    /// IDispatcherHelper interface.
    /// </summary>
    public interface IDispatcherHelper
    {
        /// <summary>
        /// CheckBeginInvokeOnUI
        /// </summary>
        /// <param name="action">The action to perform on the <see cref="CoreDispatcher"/></param>
        /// <returns>A task representing the execution of the given <paramref name="action"/></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Task CheckBeginInvokeOnUi(Action action);

        /// <summary>
        /// CheckBeginInvokeOnUI
        /// </summary>
        /// <typeparam name="T">The return type of the given <paramref name="function"/></typeparam>
        /// <param name="function">The function to perform on the <see cref="CoreDispatcher"/></param>
        /// <returns>A task representing the execution of the given <paramref name="function"/></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Task<T> CheckBeginInvokeOnUi<T>(Func<T> function);

        /// <summary>
        /// CheckInvokeOnUI
        /// </summary>
        /// <param name="action">The action to perform on the <see cref="CoreDispatcher"/></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void CheckInvokeOnUi(Action action);

        /// <summary>
        /// CheckInvokeOnUI
        /// </summary>
        /// <typeparam name="T">The return type of the given <paramref name="function"/></typeparam>
        /// <param name="function">The function to perform on the <see cref="CoreDispatcher"/></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        T CheckInvokeOnUi<T>(Func<T> function);

        /// <summary>
        /// BeginInvokeOnUi
        /// </summary>
        /// <param name="action">The action to perform on the <see cref="CoreDispatcher"/></param>
        /// <returns>A task representing the execution of the given <paramref name="action"/></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        System.Threading.Tasks.Task BeginInvokeOnUi(System.Action action);

        /// <summary>
        /// BeginInvokeOnUi
        /// </summary>
        /// <typeparam name="T">The return type of the given <paramref name="function"/></typeparam>
        /// <param name="function">The function to perform on the <see cref="CoreDispatcher"/></param>
        /// <returns>A task representing the execution of the given <paramref name="function"/></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        System.Threading.Tasks.Task<T> BeginInvokeOnUi<T>(System.Func<T> function);
    }
}
