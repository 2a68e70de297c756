/*
 * Holds a column's name and key flag for a view, and raises PropertyChanged only when a setter
 * gets a value different from the stored one, so bound listeners refresh only on real changes.
 */
using System.ComponentModel;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    public class ListColumn : INotifyPropertyChanged
    {
        public string ColumnName
        {
            get
            {
                 return mColumnName; 
            }
            set
            {
                // String inequality here compares contents, so assigning an equal name raises no
                // notification.
                if (mColumnName != value)
                {
                    mColumnName = value;
                    OnPropertyChanged("ColumnName");
                }
            }
        }
        /// <summary>
        /// Starts empty rather than null, so reads before any assignment return an empty string.
        /// </summary>
        string mColumnName = string.Empty;

        private bool mIsKey = false;
       public bool IsKey
        {
            get
            {
                return mIsKey;
            }
            set
            {
                if (mIsKey != value)
                {
                    mIsKey = value;
                    OnPropertyChanged("IsKey");
                }
            }
        }

      

        /// <summary>
        /// This method should be called by the property before sending
        /// notification.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        private void OnPropertyChanged(string propertyName)
        {
            // The event is null while nobody subscribes; this check avoids a
            // NullReferenceException.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;

    }
}
