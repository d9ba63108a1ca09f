/*
 * Holds one byte value with its index and a label flag, raising property-change notifications when
 * the index or byte is set, so bound views can refresh.
 */
using System.ComponentModel;

namespace Userinterface
{
    public class AccessBitObject: INotifyPropertyChanged
    {
        int byteIndex;
        byte accessByte;
        bool isLabled;

        /// <summary>
        /// New objects start unlabeled, and fields are assigned directly, so construction raises no
        /// notifications.
        /// </summary>
        public AccessBitObject(int _byteIndex, byte _accessByte)
        {
            byteIndex = _byteIndex;
            accessByte = _accessByte;
            isLabled = false;
        }


        public int ByteIndex
        {
            get { return byteIndex; }
            set { byteIndex = value; OnPropertyChanged("ByteIndex"); }
        }
        public byte AccessByte
        {
            get { return accessByte; }
            set { accessByte = value; OnPropertyChanged("AccessByte"); }
        }
        public bool IsLabled
        {
            get { return isLabled; }
            set { isLabled = value; }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The event is raised only when at least one handler is subscribed.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
