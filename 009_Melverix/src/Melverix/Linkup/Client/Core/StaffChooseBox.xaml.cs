/*
 * WPF user control for picking one staff member: it shows the chosen name in a text box and
 * exposes the chosen id through the bindable StaffId property. Picking happens in a modal
 * StaffChooseView owned by the Window property, while SetStaff fills the choice from code and then
 * locks it.
 */
using Melverix.Linkup.Client.Core;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Melverix.Linkup.Client.Core
{
    public partial class StaffChooseBox : UserControl
    {
        public static readonly DependencyProperty WindowProperty = DependencyProperty.Register("Window", typeof(Window), typeof(StaffChooseBox));
        public Window Window
        {
            get { return (Window)GetValue(WindowProperty); }
            set { SetValue(WindowProperty, value); }
        }

        /// <summary>
        /// Null means no staff chosen; every path in this control changes the text box and this id
        /// together.
        /// </summary>
        public static readonly DependencyProperty StaffIdProperty = DependencyProperty.Register("StaffId", typeof(Guid?), typeof(StaffChooseBox));
        public Guid? StaffId
        {
            get
            {
                return (Guid?)GetValue(StaffIdProperty);
            }
            set
            {
                SetValue(StaffIdProperty, value);
            }
        }

        /// <summary>
        /// Raised before the chooser opens, letting listeners react first.
        /// </summary>
        public event EventHandler OnStaffListViewShow;

        public StaffChooseBox()
        {
            InitializeComponent();
        }

        public void SetStaff(Staff staff)
        {
            if (staff == null)
            {
                return;
            }

            txtStaff.Text = staff.Name;
            StaffId = staff.Id;


            // Hiding both buttons locks the preset choice so the user cannot change or clear it
            // through this control.
            btnSelectStaff.Visibility = Visibility.Collapsed;
            btnClear.Visibility = Visibility.Collapsed;

        }



        private void btnSelectStaff_Click(object sender, RoutedEventArgs e)
        {
            if (OnStaffListViewShow != null)
            {
                OnStaffListViewShow(this, EventArgs.Empty);
            }

            StaffChooseView view = new StaffChooseView();
            view.Owner = Window;
            // A cancelled dialog leaves the current choice untouched; an accepted dialog with no
            // selection clears it.
            if (view.ShowDialog().Value)
            {
                if (view.SelectedStaff != null)
                {
                    txtStaff.Text = view.SelectedStaff.Staff.Name;
                    StaffId = view.SelectedStaff.Staff.Id;
                }
                else
                {
                    txtStaff.Text = string.Empty;
                    StaffId = null;
                }                
            }
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            txtStaff.Text = string.Empty;
            StaffId = null;
        }
    }
}
