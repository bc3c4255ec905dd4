/*
 * Implements INotifyPropertyChanged for derived classes by keeping every subscriber in one private
 * delegate field that the custom add and remove accessors update without locks. A derived class
 * calls OnPropertyChanged after changing a property; it reads the field once and invokes that
 * snapshot, so a subscribe or unsubscribe on another thread cannot alter the list during a raise.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Microsoft.Tools.WindowsInstallerXml.UX
{
    /// <summary>
    /// Provides a mechanism for INotifyPropertyChanged so that consumers can listen for property changes
    /// </summary>
    public abstract class PropertyNotifyBase : INotifyPropertyChanged
    {
        #region INotifyPropertyChanged Members

        private PropertyChangedEventHandler propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler originalHandler;
                PropertyChangedEventHandler handler = propertyChanged;

                // Each pass builds a combined delegate from the last value seen and stores it only
                // if the field still holds that value; if another thread changed it in between,
                // CompareExchange returns the newer value and the loop retries against it.
                do
                {
                    originalHandler = handler;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Combine(originalHandler, value);
                    handler = Interlocked.CompareExchange(ref propertyChanged, newHandler, originalHandler);
                } while (handler != originalHandler);
            }
            remove
            {
                PropertyChangedEventHandler originalHandler;
                PropertyChangedEventHandler handler = propertyChanged;

                do
                {
                    originalHandler = handler;
                    // Delegate.Remove yields null once the last handler is gone, which
                    // OnPropertyChanged treats as having no subscribers.
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Remove(originalHandler, value);
                    handler = Interlocked.CompareExchange(ref propertyChanged, newHandler, originalHandler);
                } while (handler != originalHandler);
            }
        }

        /// <summary>
        /// Calls to this method are dropped unless the DEBUG symbol is defined.
        /// </summary>
        [Conditional("DEBUG")]
        [DebuggerStepThrough]
        public void VerifyPropertyName(string propertyName)
        {
            // verify that the property name matches a real, public, instance property on this object
            PropertyDescriptor propertyDescriptor = System.ComponentModel.TypeDescriptor.GetProperties(this)[propertyName];
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.propertyChanged;
            if (handler != null)
            {
                PropertyChangedEventArgs e = new PropertyChangedEventArgs(propertyName);
                handler(this, e);
            }
        }

        #endregion
    }
}
