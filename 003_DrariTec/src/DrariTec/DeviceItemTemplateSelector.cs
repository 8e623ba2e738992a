/*
 * Chooses the list-item template for each entry of the device list by the entry's view model type.
 * The templates are supplied through write-only properties, and OnSelectTemplate returns the
 * stored template for the first case that matches.
 */
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.VelveDor.Base;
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

        /// <summary>
        /// The template of the item's kind: a project, a collection, an 831C, a Bluetooth meter (the Spartan dosimeters)
        /// or another (legacy) sound level meter
        /// </summary>
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // Cases are tried from top to bottom and the first matching type wins, so if an
            // M831CMeterViewModel is also a SpartanMeterViewModelBase, the M831C case must stay
            // above it. A null item or any other type gets the legacy template, and a template
            // that was never set returns null.
            switch (item)
            {
                case ProjectTabViewModel _:
                    return _projectItemTemplate;
                case CollectionTabViewModel _:
                    return _collectionItemTemplate;
                case M831CMeterViewModel _:
                    return _M831CMeterItemTemplate;
                case SpartanMeterViewModelBase _:
                    return _bLEMeterItemTemplate;
                default:
                    return _sLMLegacyMeterItemTemplate;
            }
        }
    }
}
