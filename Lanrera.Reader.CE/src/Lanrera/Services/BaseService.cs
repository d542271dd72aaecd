/*
 * Abstract base for services that expose status flags and display text, and offer change and
 * notification events to listeners. Only subclasses can set readiness, resettability, name, tip
 * and image, while any caller can write the enabled and on states.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using Lanrera.Common;

namespace Lanrera.Services
{
    public abstract class BaseService : INotifyPropertyChanged, IDisposable, INotify
    {
        /// <summary>
        /// Every accessor and method here is marked NoInlining, so the runtime keeps each as a
        /// separate call rather than folding it into its caller.
        /// </summary>
        public bool IsEnabled { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public bool IsOn { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public bool IsReady { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
        public bool IsResettable { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
        public string Name { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
        public string Tip { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
        public string ImageUrl { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }

        /// <summary>
        /// The field attribute applies to the event's backing delegate, so serializing a service
        /// does not carry its subscribers along.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<NotifyEventArgs> NotifyReceived;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnNotify(Exception ex) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnNotify() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnNotify(string message) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnNotify(string message, int level) { }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnPropertyChanged(string propertyName) { }

        /// <summary>
        /// Abstract, so every concrete service must supply its own release logic.
        /// </summary>
        public abstract void Dispose();

        /// <summary>
        /// Protected, so instances come only through subclass constructors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected BaseService() { }
    }
}
