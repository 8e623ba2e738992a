using BrireTo.SDK.VelveDor.ViewModels;
using System;
using System.Threading.Tasks;

namespace DrariTec.ViewModels
{
    public class DevicePanelViewModelMobile : DevicePanelViewModel
    {
        public async new Task RestartForLanguage(string newLanguage)
        {
            await base.RestartForLanguage(newLanguage);
        }
    }
}
