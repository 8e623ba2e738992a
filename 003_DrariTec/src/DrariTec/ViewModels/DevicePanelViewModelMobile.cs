using BrireTo.SDK.VelveDor.ViewModels;
using GalaSoft.MvvmLight.Ioc;
using System;
using System.Threading.Tasks;

namespace DrariTec.ViewModels
{
    public class DevicePanelViewModelMobile : DevicePanelViewModel
    {
        public DevicePanelViewModelMobile(SimpleIoc container) : base(container)
        {
        }

        public async new Task RestartForLanguage(string newLanguage)
        {
            await base.RestartForLanguage(newLanguage);
        }
    }
}
