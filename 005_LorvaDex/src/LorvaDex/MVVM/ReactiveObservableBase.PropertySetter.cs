using System.Runtime.CompilerServices;
using ReactiveUI;

namespace BrireTo.SDK.LorvaDex.MVVM
{
    public abstract partial class ReactiveObservableBase
    {
        /// <summary>
        /// Sets the field and raises PropertyChanged when the value changes
        /// </summary>
        protected TRet RaiseAndSetIfChanged<TRet>(ref TRet backingField, TRet newValue, [CallerMemberName] string propertyName = null)
            => IReactiveObjectExtensions.RaiseAndSetIfChanged(this, ref backingField, newValue, propertyName);
    }
}
