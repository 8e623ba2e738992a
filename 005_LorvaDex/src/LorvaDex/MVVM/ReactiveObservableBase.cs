using System;
using System.Runtime.CompilerServices;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using ReactiveUI;

namespace BrireTo.SDK.LorvaDex.MVVM
{
    public abstract partial class ReactiveObservableBase : ReactiveObject, IActivatableViewModel, ICleanup, IDisposable
    {
        readonly ViewModelActivator activator = new ViewModelActivator();
        IMessenger _messengerInstance;
        bool _isDisposed;

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReactiveObservableBase()
        {
            Activator = activator;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReactiveObservableBase(IMessenger messenger) : this()
        {
            MessengerInstance = messenger;
        }

        #endregion

        #region Members

        /// <summary>
        /// Gets the Activator.
        /// </summary>
        public ViewModelActivator Activator { [MethodImpl(MethodImplOptions.NoInlining)] get; protected set; }


        /// <summary>
        /// Gets or sets an <see cref="T:GalaSoft.MvvmLight.Messaging.IMessenger" /> instance to be used
        /// by the ViewModel. If this property is not set, the
        /// <see cref="P:GalaSoft.MvvmLight.Messaging.Messenger.Default" /> instance
        /// is used.
        /// </summary>
        protected IMessenger MessengerInstance
        {
            get => _messengerInstance ?? Messenger.Default;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _messengerInstance = value; }
        }

        #endregion

        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Cleanup()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Broadcast<T>(T oldValue, T newValue, string propertyName)
        {
        }

        #endregion

        #region IDisposable code

        /// <summary>
        /// Disposes the ReactiveObservableBase.
        /// </summary>
        /// <param name="disposing">
        /// If set to true if disposing
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool disposing)
        {
            // already disposed so do nothing
            if (_isDisposed)
                return;

            // get rid of managed resources
            if (disposing)
            {
                Cleanup();
            }

            // set the flag to show that this object has been disposed
            _isDisposed = true;
        }

        /// <summary>
        /// Disposes this ReactiveObservableBase object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            Dispose(true);
            // tell the GC that the Finalize process no longer needs
            // to be run for this object.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
