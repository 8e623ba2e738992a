// Stand-in for Xamarin.iOS UIKit.UIDocumentInteractionController: previews a document. There is no screen here: a preview
// is presented on the view controller its delegate gives, when the document's file is there, and kept in Presented.
using System.Collections.Generic;
using System.IO;
using Foundation;

namespace UIKit
{
    public class UIDocumentInteractionControllerDelegate : NSObject
    {
        public virtual UIViewController ViewControllerForPreview(UIDocumentInteractionController controller)
        {
            return null;
        }
    }

    public class UIDocumentInteractionController : NSObject
    {
        static readonly List<UIDocumentInteractionController> _presented = new List<UIDocumentInteractionController>();

        public static UIDocumentInteractionController FromUrl(NSUrl url)
        {
            return new UIDocumentInteractionController { Url = url };
        }

        // The previews presented, oldest first
        public static IReadOnlyList<UIDocumentInteractionController> Presented
        {
            get
            {
                lock (_presented)
                    return _presented.ToArray();
            }
        }

        public NSUrl Url { get; set; }

        public UIDocumentInteractionControllerDelegate Delegate { get; set; }

        public bool PresentPreview(bool animated)
        {
            var owner = Delegate?.ViewControllerForPreview(this);
            if (owner == null || Url == null || !File.Exists(Url.ToString().Replace("file://", "")))
                return false;
            owner.PresentViewController(new UIViewController(), animated, null);
            lock (_presented)
                _presented.Add(this);
            return true;
        }
    }
}
