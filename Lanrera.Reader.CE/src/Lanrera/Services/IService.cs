/*
 * Declares a named service with an image URL, settable on and enabled flags, a read-only ready
 * flag, three lifecycle calls, disposal and change notification.
 */
using System;
using System.ComponentModel;

using Lanrera.Common;

namespace Lanrera.Services
{
    /// <summary>
    /// Common service interface.
    /// </summary>
    public interface IService : INotifyPropertyChanged, IDisposable, INotify
    {
        void Init();
        void Reset();
        void ResetIsOn();

        bool IsOn { get; set; }
        bool IsEnabled { get; set; }
        bool IsReady { get; }

        string Name { get; }
        string ImageUrl { get; }
    }
}
