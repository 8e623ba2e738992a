/*
 * Opens a file in the system preview on top of the screen in use. The topmost presented controller
 * is handed to a delegate that returns it as the preview's parent, and the preview is shown on the
 * main thread. Any failure is written to the debug log.
 */
using System;
using System.Runtime.CompilerServices;
using CoreGraphics;
using Foundation;
using BrireTo.SDK.LorvaDex.Interface;
using UIKit;

namespace DrariTec.iOS
{
    public class OpenPDFiOS : IOpenPDF
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OpenPDF(string filePath)
        {
            try
            {
                //find the current view controller so the document opens on top of the screen in use
                var currController = UIApplication.SharedApplication.KeyWindow.RootViewController;
                while (currController.PresentedViewController != null)
                {
                    currController = currController.PresentedViewController;
                }

                var file = NSUrl.FromString(filePath);

                UIDocumentInteractionController PreviewController = UIDocumentInteractionController.FromUrl(file);
                PreviewController.Delegate = new UIDocumentInteractionControllerDelegateClass(currController);

                // The preview is presented through the main thread, as UIKit requires.
                UIApplication.SharedApplication.InvokeOnMainThread(() =>
                {
                    PreviewController.PresentPreview(true);
                });
            }
            catch (Exception err)
            {
                System.Diagnostics.Debug.WriteLine($"{err}");
            }
        }
    }

    public class UIDocumentInteractionControllerDelegateClass : UIDocumentInteractionControllerDelegate
    {
        /// <summary>
        /// The controller the preview is presented from, set once by the constructor.
        /// </summary>
        UIViewController ownerVC;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UIDocumentInteractionControllerDelegateClass(UIViewController vc)
        {
            ownerVC = vc;
        }

        /// <summary>
        /// UIKit asks for this when the preview opens and receives the controller found in OpenPDF.
        /// </summary>
        public override UIViewController ViewControllerForPreview(UIDocumentInteractionController controller) => ownerVC;
    }
}
