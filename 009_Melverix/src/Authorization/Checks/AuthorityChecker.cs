/*
 * Replaces a content control's content with a centred notice when the control carries an
 * authorization key that the local context service rejects, then runs the control's reject
 * callback if one is set. All the work happens once, inside the constructor.
 */
using System.Windows;
using System.Windows.Controls;

namespace Melverix.Linkup.Client.Core.Authorization.Checks
{
    //========== 处理强制授权系统功能项显示相关 ==========//

    /// <summary>
    /// 显示强制授权系统功能项视图
    /// </summary>
    internal class AuthorityChecker
    {
        /// <summary>
        /// 包含 <see cref="ContentControl"/> 的强制授权附加属性的标记类型
        /// </summary>
        /// <param name="obj">包含内容的视图对象</param>
        public AuthorityChecker(ContentControl obj)
        {
            _Obj = obj;
            // Only content controls that implement IAuthorizable are checked; any other
            // stays untouched.
            _Global = obj as IAuthorizable;
            _Set_Tag();
        }

        /// <summary>
        /// 标记项目
        /// </summary>
        private void _Set_Tag()
        {
            if (_Obj == null || _Global == null)
            {
                return;
            }
            // An empty or null key means the control needs no authorization, so its content is
            // left as it is.
            if (string.IsNullOrEmpty(_Global.AuthorizeKey))
            {
                return;
            }
            //检查是否存在授权
            if (Melverix.Linkup.Client.Core.ServiceUnity.LocalContextService.CheckAuthorize(_Global.AuthorizeKey) == false)
            {
                //如果此控件包含强制授权，则显示文本
                TextBlock text = new TextBlock();
                text.Text = "No specified function authorization is available!";
                text.VerticalAlignment = VerticalAlignment.Center;
                text.HorizontalAlignment = HorizontalAlignment.Center;
                // Assigning the text block discards the control's previous content, and this class
                // keeps no reference to it.
                _Obj.Content = text;

                if (_Global.AuthorityRejectCallback != null)
                {
                    _Global.AuthorityRejectCallback();
                }
            }
        }
        ContentControl _Obj;
        IAuthorizable _Global;
    }
}
