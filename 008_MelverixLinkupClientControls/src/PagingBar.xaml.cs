/*
 * Implements a paging control that edits a shared PagingBarArgs object and calls PagingAction when
 * the page or the page size really changes. The caller passes the args to Load, which enables the
 * control, makes them the DataContext and records the current page and size as baselines; Refresh
 * re-records them after the caller changes the args. Button clicks and combo box events change the
 * args, and then Paging or PageSizeChanged compares them with the baselines, so repeated input
 * raises no duplicate call. Three bool properties hide the page size box and the first and last
 * page buttons.
 */
namespace Melverix.Linkup.Client.Controls;
using Client.Languages;
using System.Windows;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Controls;
using System;

public partial class PagingBar : INotifyPropertyChanged
{
    #region Dependency Properties

    /// <summary>
    /// The three Show properties default to true; their callbacks run only on a change and skip the
    /// work while the named element does not yet exist.
    /// </summary>
    public static readonly DependencyProperty ShowPageSizeProperty = DependencyProperty.Register("ShowPageSize", typeof(bool), typeof(PagingBar), new PropertyMetadata(true, OnShowPageSizePropertyChanged));
    public bool ShowPageSize
    {
        get { return (bool)GetValue(ShowPageSizeProperty); }
        set { SetValue(ShowPageSizeProperty, value); }
    }
    private static void OnShowPageSizePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not PagingBar target)
            return;

        if (target.pageSize is null)
            return;

        if (target.ShowPageSize)
            target.pageSize.Visibility = Visibility.Visible;
        else
            target.pageSize.Visibility = Visibility.Collapsed;
    }

    public static readonly DependencyProperty ShowFirstPageButtonProperty = DependencyProperty.Register("ShowFirstPageButton", typeof(bool), typeof(PagingBar), new PropertyMetadata(true, OnShowFirstPageButtonPropertyChanged));
    public bool ShowFirstPageButton
    {
        get { return (bool)GetValue(ShowFirstPageButtonProperty); }
        set { SetValue(ShowFirstPageButtonProperty, value); }
    }
    private static void OnShowFirstPageButtonPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not PagingBar target)
            return;

        if (target.btnFirstPage is null)
            return;

        if (target.ShowFirstPageButton)
            target.btnFirstPage.Visibility = Visibility.Visible;
        else
            target.btnFirstPage.Visibility = Visibility.Collapsed;
    }
    
    public static readonly DependencyProperty ShowLastPageButtonProperty = DependencyProperty.Register("ShowLastPageButton", typeof(bool), typeof(PagingBar), new PropertyMetadata(true, OnShowLastPageButtonPropertyChanged));
    public bool ShowLastPageButton
    {
        get { return (bool)GetValue(ShowLastPageButtonProperty); }
        set { SetValue(ShowLastPageButtonProperty, value); }
    }
    private static void OnShowLastPageButtonPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not PagingBar target)
            return;

        if (target.btnLastPage is null)
            return;

        if (target.ShowLastPageButton)
            target.btnLastPage.Visibility = Visibility.Visible;
        else
            target.btnLastPage.Visibility = Visibility.Collapsed;
    }

    #endregion

    private PagingBarArgs? argsField;
    /// <summary>
    /// Setting Args only stores the object; unlike Load, it does not enable the control, set
    /// DataContext or reset the baselines.
    /// </summary>
    public PagingBarArgs? Args
    {
        get => argsField;
        set => argsField = value;
    }

    /// <summary>
    /// 分页事件
    /// </summary>
    private Action? pagingActionField;
    public Action? PagingAction
    {
        get => this.pagingActionField;
        set => this.pagingActionField = value;
    }

    private Messages? _resources;

    /// <summary>
    /// -1 never equals a clamped page, so if Args is set without Load the first Paging call always
    /// raises PagingAction.
    /// </summary>
    private int _lastCurrentPage = -1;
    private int _lastPageSize = 20;

    public PagingBar()
    {
        InitializeComponent();
        // FindResource throws if no "Resource" key is found; a resource of another type leaves
        // _resources null, and Load then fails on it.
        this._resources = this.FindResource("Resource") as Messages;
    }

    private void UserControl_Loaded(object sender, RoutedEventArgs e)
    {
        if (this.argsField is null)
        {
            this.IsEnabled = false;
            return;
        }
    }
    public void Load(PagingBarArgs args)
    {
        this.IsEnabled = true;
        this.argsField = args;
        this._resources!.Refresh(this.argsField);
        this._lastCurrentPage = this.argsField.CurrentPage;
        this._lastPageSize = this.argsField.PageSize;

        // Data bindings inside the control resolve against the args from here on.
        this.DataContext = this.argsField;
    }
    public void Refresh()
    {
        // Throws if no args were given; call it after changing CurrentPage or PageSize from
        // outside, so the next user action is compared with the new values.
        this._lastCurrentPage = this.argsField!.CurrentPage;
        this._lastPageSize = this.argsField.PageSize;
    }

    private void Paging()
    {
        if (this.argsField is null)
            return;

        // Clamp example: with TotalPage 5, CurrentPage 8 becomes 5; with TotalPage 0 it first
        // becomes 0 and the next check raises it to 1.
        if (this.argsField.CurrentPage > this.argsField.TotalPage)
            this.argsField.CurrentPage = this.argsField.TotalPage;
        if (this.argsField.CurrentPage < 1)
            this.argsField.CurrentPage = 1;
        else if (this.argsField.CurrentPage < 1)
            this.argsField.CurrentPage = 1;

        // Only a real page change raises PagingAction, so pressing Return or closing the drop-down
        // on the same page does nothing.
        if (this._lastCurrentPage == this.argsField.CurrentPage)
        {
            return;
        }

        this._lastCurrentPage = this.argsField.CurrentPage;

        this.PagingAction?.Invoke();
    }
    private void PageSizeChanged()
    {
        if (this.argsField is null)
            return;

        if (this._lastPageSize == this.argsField.PageSize)
            return;

        this._lastPageSize = this.argsField.PageSize;

        // The new size is recorded even with no pages, but PagingAction is raised only when
        // TotalPage is not 0.
        if (this.argsField.TotalPage == 0)
            return;
        this.PagingAction?.Invoke();
    }


    private void Reload()
    {
        // The current-page combo box handlers all use this, so Return, lost focus and a closed
        // drop-down get the same clamp and change check.
        Paging();
    }

    private void BtnFirstPage_Click(object sender, RoutedEventArgs e)
    {
        if (this.argsField is null)
            return;

        this.argsField.CurrentPage = 1;
        Paging();
    }
    private void BtnPageUp_Click(object sender, RoutedEventArgs e)
    {
        if (this.argsField is null)
            return;
        if (this.argsField.CurrentPage == 1)
            return;

        this.argsField.CurrentPage--;
        Paging();
    }
    private void BtnPageDown_Click(object sender, RoutedEventArgs e)
    {
        if (this.argsField is null)
            return;
        // With TotalPage 0 and CurrentPage 1 the guard passes, the page becomes 2, Paging clamps
        // it to 0 and then 1, and as that equals the baseline nothing is raised.
        if (this.argsField.CurrentPage == this.argsField.TotalPage)
            return;

        this.argsField.CurrentPage++;
        Paging();
    }
    private void BtnLastPage_Click(object sender, RoutedEventArgs e)
    {
        if (this.argsField is null)
            return;

        // With TotalPage 0 this sets 0, which Paging raises to 1.
        this.argsField.CurrentPage = this.argsField.TotalPage;
        Paging();
    }

    private void ComboBoxCurrentPage_KeyUp(object sender, KeyEventArgs e)
    {
        if (e.Key == Key.Return)
            Reload();
    }
    private void ComboBoxCurrentPage_LostFocus(object sender, RoutedEventArgs e)
    {
        Reload();
    }
    private void ComboBoxCurrentPage_DropDownClosed(object sender, System.EventArgs e)
    {
        Reload();
    }

    private void ComboBoxPageSize_KeyUp(object sender, KeyEventArgs e)
    {
        if (this.argsField is null)
            return;

        int number = this.argsField.PageSize;
        if (int.TryParse(this.comboBoxPageSize.Text, out number))
        {
            // Out-of-range input is clamped: "250" sets PageSize to 100, and "0" or "-3" sets it
            // to 1; a number from 1 to 100 is not written to PageSize here.
            if (number > 100)
                this.argsField.PageSize = 100;
            else if (number < 1)
                this.argsField.PageSize = 1;
        }
        else
        {
            // Text that is not a number resets both PageSize and the box to 1.
            this.argsField.PageSize = 1;
            this.comboBoxPageSize.Text = this.argsField.PageSize.ToString();
        }

        // Other keys only clamp, so PagingAction can run only on Return.
        if (e.Key == Key.Return)
            PageSizeChanged();
    }
    private void ComboBoxPageSize_LostFocus(object sender, RoutedEventArgs e)
    {
        if (this.argsField is null)
            return;

        // Leaves early when the size already equals the baseline, before the box text is parsed.
        if (this._lastPageSize == this.argsField.PageSize)
            return;

        int number = this.argsField.PageSize;
        if (int.TryParse(this.comboBoxPageSize.Text, out number))
        {
            if (number > 100)
                this.argsField.PageSize = 100;
            else if (number < 1)
                this.argsField.PageSize = 1;
        }
        else
        {
            this.argsField.PageSize = 1;
            this.comboBoxPageSize.Text = this.argsField.PageSize.ToString();
        }
        this.PageSizeChanged();
    }
    private void ComboBoxPageSize_DropDownClosed(object sender, System.EventArgs e)
    {
        if (this.argsField is null)
            return;

        // Same clamping as the key handler but without the baseline check; PageSizeChanged still
        // ignores an unchanged size.
        int number = this.argsField.PageSize;
        if (int.TryParse(this.comboBoxPageSize.Text, out number))
        {
            if (number > 100)
                this.argsField.PageSize = 100;
            else if (number < 1)
                this.argsField.PageSize = 1;
        }
        else
        {
            this.argsField.PageSize = 1;
            this.comboBoxPageSize.Text = this.argsField.PageSize.ToString();
        }
        this.PageSizeChanged();
    }

    public event PropertyChangedEventHandler? PropertyChanged;
    public void OnPropertyChanged(string propertyName)
    {
        if (this.PropertyChanged is not null)
        {
            this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

/// <summary>
/// Holds the paging state shared by the control and its caller; every setter raises PropertyChanged
/// even when the value is unchanged, and none checks ranges, which leaves clamping to PagingBar.
/// </summary>
public class PagingBarArgs : INotifyPropertyChanged
{
    private int currentPageField = 1;
    public int CurrentPage
    {
        get { return this.currentPageField; }
        set
        {
            this.currentPageField = value;
            OnPropertyChanged(nameof(this.CurrentPage));
        }
    }

    private int totalPageField;
    public int TotalPage
    {
        get { return this.totalPageField; }
        set
        {
            this.totalPageField = value;
            OnPropertyChanged(nameof(this.TotalPage));
            // Also notifies CurrentPage, so bindings on the current page re-read it whenever the
            // page count changes.
            OnPropertyChanged(nameof(this.CurrentPage));
        }
    }


    /// <summary>
    /// The args start at 30 per page, while PagingBar's baseline starts at 20 until Load copies the
    /// real value.
    /// </summary>
    private int pageSizeField = 30;
    public int PageSize
    {
        get { return this.pageSizeField; }
        set
        {
            this.pageSizeField = value;
            OnPropertyChanged(nameof(this.PageSize));
        }
    }


    private int totalCountField;
    public int TotalCount
    {
        get { return this.totalCountField; }
        set
        {
            this.totalCountField = value;
            OnPropertyChanged(nameof(this.TotalCount));
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;
    public void OnPropertyChanged(string propertyName)
    {
        if (this.PropertyChanged is not null)
        {
            this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
