/*
 * Keeps an HTML view layout and a disposed flag for a view model built on ReactiveObservableBase.
 * The layout comes from the constructor and can be swapped through a write-only property, and the
 * HTML, C# and panel-height entry points and the Dispose override return nothing.
 */
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using BrireTo.SDK.LorvaDex.MVVM;
using BrireTo.SDK.VelveDor.Interface;
using Newtonsoft.Json;
using Humanizer;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.ObviRa.Interface;
using BrireTo.SDK.MimeMex;
using BrireTo.SDK.LorvaDex.Logging;

namespace BrireTo.SDK.VelveDor.ViewModels
{
    public class HtmlLayoutViewModel : ReactiveObservableBase
    {
        private IHtmlViewLayout _htmlViewLayout = null;
        public IHtmlViewLayout HtmlViewLayout { set => _htmlViewLayout = value; }

        public double NavPanelHeight
        {
            set
            {
            }
        }

        private bool _isDisposed = false;
        /// <summary>
        /// Write-only flag: setting it just stores the value and does not run Dispose.
        /// </summary>
        public bool IsDisposed { set => _isDisposed = value; }


        public HtmlLayoutViewModel(IHtmlViewLayout htmlViewLayout)
        {
            _htmlViewLayout = htmlViewLayout;
        }

        public void ShowHtml() { }

        public void ShowCSharp() { }

        public void SetNavPanelHeight(double height) { }

        protected override void Dispose(bool disposing) { }
    }
}
