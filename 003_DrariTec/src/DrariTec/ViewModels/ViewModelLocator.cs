using System;
using GalaSoft.MvvmLight.Ioc;
using BrireTo.Models;
using BrireTo.SDK.ObviRa.Models;

namespace DrariTec.ViewModels
{
    /// <summary>
    /// Makes the app's shared models known to the container, once: the device factory (the attempter) and the model of the
    /// downloaded files' index (the refresher), each made by its factory when it is first asked for.
    /// </summary>
    public static class ViewModelLocator
    {
        /// <summary>
        /// Whether Init has run.
        /// </summary>
        public static bool HasInit { get; private set; }

        public static void Init(Func<MobileDeviceFactory> attempter, Func<FileManagerModel> refresher)
        {
            SimpleIoc.Default.Register(attempter);
            SimpleIoc.Default.Register(refresher);
            HasInit = true;
        }
    }
}
