/*
 * Holds one text value and raises PropertyChanged naming "Variable" on every assignment, even when
 * the new value equals the old one, so any bound view rereads it.
 */
using System;
using System.ComponentModel;

namespace WpfApplication2
{
    public class Variables : INotifyPropertyChanged
    {
        private string variable;

        public string Variable
        {
            get
            {
                return variable;
            }
            set
            {
                variable = value;
                NotifyPropertyChanged("Variable");
            }
        }

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String info)
        {
            // With no subscribers the event field is null, and invoking it would throw a
            // NullReferenceException.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion
    }
}
