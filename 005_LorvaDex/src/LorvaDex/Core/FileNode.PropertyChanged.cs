using System.ComponentModel;

namespace BrireTo.SDK.LorvaDex.Core {
    public partial class FileNode : INotifyPropertyChanged {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName) {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
