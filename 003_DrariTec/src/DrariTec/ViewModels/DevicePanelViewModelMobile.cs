/*
 * A mobile device panel view model that stores its projects in Projects.json under the persistence
 * manager's KeyBasePath. RestartForLanguage hides the base method with new and only awaits it.
 */
using BrireTo.SDK.VelveDor.ViewModels;
using GalaSoft.MvvmLight.Ioc;
using System;
using System.IO;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Utilities;
using System.Threading.Tasks;

namespace DrariTec.ViewModels
{
    public class DevicePanelViewModelMobile : DevicePanelViewModel
    {
        public DevicePanelViewModelMobile(SimpleIoc container) : base(container)
        {
            ProjectSource = new LDDataStore(Path.Combine(container.GetInstance<IPersistenceManager>().KeyBasePath, "Projects.json"));
        }

        public async new Task RestartForLanguage(string newLanguage)
        {
            await base.RestartForLanguage(newLanguage);
        }
    }
}
