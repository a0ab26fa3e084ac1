/*
 * One-method contract that displays the report forms view.
 */
namespace Melverix.Linkup.Client.Core
{
    public interface IReportFormsService
    {
        void ShowReportFormsView();
    }

}
