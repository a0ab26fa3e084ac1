/*
 * An ICommand that forwards Execute and CanExecute to delegates given at construction, so WPF
 * controls can bind to plain methods. WPF checks again whether the command is available each time
 * its CommandManager suggests a requery.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace Melverix.Linkup.Client.Core
{
    public class RelayCommand : ICommand
    {
        /// <summary>
        /// 创建命令实例，并绑定给定的Action与CanExecute函数。
        /// 若可执行参数为空，则命令将始终处于可执行状态。
        /// </summary>
        /// <param name="execute">执行命令时绑定的操作</param>
        public RelayCommand(Action<object> execute) : this(execute, null)
        {
        }

        /// <summary>
        /// 创建命令实例，并绑定给定的execute与canExecute函数。
        /// </summary>
        /// <param name="execute">执行命令时绑定的操作</param>
        /// <param name="canExecute">命令是否可执行的判断</param>
        /// <exception cref="ArgumentNullException">execute是必须的，且不能为空</exception>
        public RelayCommand(Action<object> execute, Predicate<object> canExecute)
        {
            // A null execute is rejected here, so Execute needs no check of its own.
            if (execute == null)
                throw new ArgumentNullException("execute");
            _execute = execute;
            _canExecute = canExecute;
        }

        private readonly Action<object> _execute;
        private readonly Predicate<object> _canExecute;

        /// <summary>
        /// 操作命令是否可执行
        /// </summary>
        public bool CanExecute(object parameter)
        {
            // With no predicate the command is always enabled. Otherwise the predicate decides for
            // each parameter.
            return _canExecute == null || _canExecute(parameter);
        }

        /// <summary>
        /// 当_canExcute值改变时，引发CanExecute的值为ChangeCommand的事件
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            // Handlers are attached to CommandManager.RequerySuggested, so WPF asks CanExecute
            // again after input and focus changes. The command never raises the event itself;
            // CommandManager.InvalidateRequerySuggested forces a check.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// 执行_execute中绑定的操作
        /// </summary>
        public void Execute(object parameter)
        {
            _execute(parameter);
        }
    }
}
