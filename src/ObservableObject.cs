/*
 * Base class for objects whose property changes must be announced through PropertyChanged. Setters
 * route through SetProperty, which stores the value and notifies only when it differs.
 */
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System;
using System.Collections.Generic;

namespace ValsaVik.Pretension.Calculator {
    public class ObservableObject : INotifyPropertyChanged {
        protected bool SetProperty<T> (
        ref T backingStore, T value,
        [CallerMemberName] string propertyName = "",
        Action onChanged = null) {
            // Equal values return false and raise nothing, so repeated sets stay silent; the
            // default comparer also handles null values.
            if (EqualityComparer<T>.Default.Equals (backingStore, value))
                return false;

            backingStore = value;
            // The callback runs after the field is updated but before listeners are notified.
            if (onChanged != null)
                onChanged ();
            OnPropertyChanged (propertyName);
            return true;

        }

        /// <summary>
        /// Lets outside code raise the event for any property name, with no value check.
        /// </summary>
        public void RaisePropertyChanged(String propertyName){
            OnPropertyChanged (propertyName);
        }

        #region INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged ([CallerMemberName] string propertyName = "")
        {
            // With no subscribers the event is null, so the method returns early.
            if (PropertyChanged == null)
                return;

            PropertyChanged (this, new PropertyChangedEventArgs (propertyName));
        }
        #endregion

    }
}
