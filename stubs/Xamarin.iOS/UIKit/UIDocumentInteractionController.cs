// Stand-in for Xamarin.iOS UIKit.UIDocumentInteractionController: previews a document. There is no screen here, so no
// preview is presented.
using Foundation;

namespace UIKit
{
    public class UIDocumentInteractionControllerDelegate : NSObject
    {
    }

    public class UIDocumentInteractionController : NSObject
    {
        public static UIDocumentInteractionController FromUrl(NSUrl url)
        {
            return new UIDocumentInteractionController();
        }

        public UIDocumentInteractionControllerDelegate Delegate { get; set; }

        public bool PresentPreview(bool animated)
        {
            return false;
        }
    }
}
