/*
 * Holds one text value and raises PropertyChanged naming "Expression" on every assignment, even
 * when the new value equals the old one, so any bound view rereads it.
 */
using System;
using System.ComponentModel;

namespace WpfApplication2
{
    public class Expressions : INotifyPropertyChanged
    {
        private string expression;

        public string Expression
        {
            get
            {
                return expression;
            }
            set
            {
                expression = value;
                NotifyPropertyChanged("Expression");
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
