/*
 * Describes one wizard step: its title, its view and whether it offers Finish, with hooks called
 * on show and before Next or Finish.
 */
using System.Windows.Controls;

namespace Melverix.Linkup.Client.Controls
{
    public interface IWizardPage
    {
        IWizardView WizardView { get; set; }

        string Title { get; }
        bool FinishButton { get; }

        UserControl View { get; }

        void OnShow();

        bool PreNext();

        bool PreFinish();
    }
}
