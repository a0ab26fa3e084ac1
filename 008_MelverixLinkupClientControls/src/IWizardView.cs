/*
 * Describes the host side of a wizard. It has a cover that shows or hides overlay content, carries
 * a dialog result and raises events. It also has toggles for the Back, Next and Finish buttons.
 */
using System;

using System.Windows;
using System.Windows.Controls;


namespace Melverix.Linkup.Client.Controls
{
    public interface IUIElementCover
    {
        FrameworkElement ChildContent { get; }

        /// <summary>
        /// Set by the overlay's content so the host can read the outcome once it hides.
        /// </summary>
        bool DialogResult { get; set; }

        void Show();

        void Hide();

        event EventHandler Hid;
        event EventHandler Showed;
    }


    public interface IWizardView
    {
        IUIElementCover Cover { get; }

        void SetCoverContent(FrameworkElement content);

        bool BackButton { get; set; }
        bool NextButton { get; set; }
        bool FinishButton { get; set; }

        void DisableAllButton();
    }

}
