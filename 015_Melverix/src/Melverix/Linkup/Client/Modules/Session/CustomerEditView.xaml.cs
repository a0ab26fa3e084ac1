/*
 * A dialog for editing a customer's name and remark. SetEditModel binds the model returned by the
 * customer's GetEditModel as DataContext. OK or Return validates the bound fields, then sends an
 * update for that model to the customer API. On success the dialog closes with DialogResult true.
 * On failure it stays open and the busy cover shows the server's message. SetEditModel has to run
 * before the dialog can confirm, because the OK path reads the edit model it sets.
 */
using Prism.Events;
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Core;
using System.Windows;
using System.Windows.Input;
using Melverix.Linkup.Client.Languages;

namespace Melverix.Linkup.Client.Modules.Session
{
    public partial class CustomerEditView : Window
    {
        private readonly IEventAggregator _eventAggregator;
        
        Customer? _customer;
        /// <summary>
        /// Model returned by GetEditModel; it is bound as DataContext and read when the update
        /// arguments are built, while _customer holds the instance passed to SetEditModel.
        /// </summary>
        Customer? _editModel;

        private BusyCoverAdapter _busyCoverAdapter;
        private ApiUnity? _apiUnity = ApiUnity.Instance;


        #region << 构造函数 >>

        public CustomerEditView(IEventAggregator eventAggregator)
        {
            InitializeComponent();
            this.Title = ShellLanguage.Current.Session_CustomerEditView_Title;
            btnOK.Content = ShellLanguage.Current.OK;
            btnCancel.Content = ShellLanguage.Current.Cancel;

            // The cover is laid over rootGrid and shows loading while the update call runs, and
            // the failure message afterwards.
            _busyCoverAdapter = new BusyCoverAdapter(rootGrid);

            this._eventAggregator = eventAggregator;

            InitializeEventEhandler();
        }

        #endregion

        #region << 视图事件处理 >>

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            txtName.Focus();
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Return goes through the same validation and update path as the OK button; the
                // handler never reads its arguments, so null is passed for both.
                OK_Button_Click(null, null);
            }
        }

        private void OK_Button_Click(object? sender, RoutedEventArgs? e)
        {
            //处理验证错误
            var r = ValidateHelper.UpdateSource(this);
            // Errors are handed to the monitor before the check so they are displayed; a failed
            // validation returns before any API call is made.
            validationErrorMonitor.ErrorList = r.ValidationErrorList;
            if (r.Success == false)
            {
                return;
            }

            // Ignores a repeated OK or Return while the flag marks an update as running.
            if (_updating)
            {
                return;
            }


            _updating = true;
            _busyCoverAdapter.ShowLoading();
            Melverix.Linkup.ApiContract.UpdateCustomerArgs args = new Melverix.Linkup.ApiContract.UpdateCustomerArgs();
            // _editModel is only assigned in SetEditModel, so confirming without calling it first
            // would dereference null here.
            args.CustomerId = _editModel.Id;
            args.Name = _editModel.Name;
            args.Remark = _editModel.Remark;

            var updateResult = this._apiUnity.Customer.UpdateCustomer(args);
            _updating = false;


            if (updateResult.Successful == false)
            {
                // On failure the cover stops its animation and shows the server message in place
                // of the loading text, and the dialog is left open for another attempt.
                _busyCoverAdapter.Animation = false;
                _busyCoverAdapter.Text = updateResult.Message;
                return;
            }

            _busyCoverAdapter.IsBusy = false;
            this.DialogResult = true;
            this.Close();

        }

        private void Exit_Button_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        #endregion

        private void InitializeEventEhandler()
        {
            this._eventAggregator.GetEvent<CustomerUpdatedEvent>().Subscribe((e) => { });
        }


        #region << 其他方法 >>

        private bool _updating = false;

        /// <summary>
        /// 设置客户信息
        /// </summary>
        /// <param name="customer">客户信息</param>
        public void SetEditModel(Customer customer)
        {

            _customer = customer;
            _editModel = customer.GetEditModel();
            this.DataContext = _editModel;


            // Example: Name "Ann" and ExternalName "Ann" make the name read-only on grey; any
            // difference leaves it editable on white, and the else branch resets a field locked by
            // an earlier call.
            if (customer.Name == customer.ExternalName)
            {
                //禁止修改姓名
                txtName.IsReadOnly = true;
                txtName.Background = System.Windows.Media.Brushes.LightGray;
            }
            else
            {
                txtName.IsReadOnly = false;
                txtName.Background = System.Windows.Media.Brushes.White;
            }
        }
        #endregion
    }
}
