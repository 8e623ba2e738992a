using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.VelveDor.ViewModels;
using Xamarin.Forms;

namespace DrariTec
{
    public class DeviceItemTemplateSelector : DataTemplateSelector
    {
        DataTemplate _collectionItemTemplate;
        DataTemplate _bLEMeterItemTemplate;
        DataTemplate _M831CMeterItemTemplate;
        DataTemplate _sLMLegacyMeterItemTemplate;
        DataTemplate _projectItemTemplate;

        public DataTemplate CollectionItemTemplate { set { _collectionItemTemplate = value; } }
        public DataTemplate BLEMeterItemTemplate { set { _bLEMeterItemTemplate = value; } }
        public DataTemplate M831CMeterItemTemplate { set { _M831CMeterItemTemplate = value; } }
        public DataTemplate SLMLegacyMeterItemTemplate { set { _sLMLegacyMeterItemTemplate = value; } }
        public DataTemplate ProjectItemTemplate { set { _projectItemTemplate = value; } }
    }
}
