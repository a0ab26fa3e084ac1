/*
 * Hosts a rich-text HTML editor inside a WebView2 control and surrounds it with WPF tools for
 * bold, italic, source view, emoji pictures and translation. The constructor builds the language
 * and emoji buttons and creates the HtmlEditorWrapper that every editing call goes through. The
 * Loaded handler then creates the browser environment once and navigates to a local HTML page,
 * after which script hides the scrollbar and turns Enter into a host message. Translation keeps
 * the source HTML in OriginalContent, runs the caller's Translate delegate on a pool thread and
 * writes the result back through the dispatcher. Dependency properties toggle the border and the
 * emoji, source-code and translation tools.
 */
using Microsoft.Web.WebView2.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Common;
using Melverix.Linkup.Languages;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Imaging;

namespace Melverix.Linkup.Client.Controls
{
    /// <summary>
    /// HtmlEditor.xaml 的交互逻辑
    /// </summary>
    public partial class HtmlEditor : UserControl, INotifyPropertyChanged
    {
        #region 属性

        /// <summary>
        /// Defaults to true, which means a border thickness of 1; changes are applied by
        /// ShowBorderChanged.
        /// </summary>
        public static readonly DependencyProperty ShowBorderProperty = DependencyProperty.Register("ShowBorder", typeof(bool), typeof(HtmlEditor), new PropertyMetadata(true, ShowBorderChanged));

        public bool ShowBorder
        {
            get => (bool)GetValue(ShowBorderProperty);
            set => SetValue(ShowBorderProperty, value);
        }

        /// <summary>
        /// Defaults to false; AllowedEmotionChanged shows or collapses the emoji toolbar button.
        /// </summary>
        public static readonly DependencyProperty AllowedEmotionProperty = DependencyProperty.Register("AllowedEmotion", typeof(bool), typeof(HtmlEditor), new PropertyMetadata(false, AllowedEmotionChanged));

        public bool AllowedEmotion
        {
            get => (bool)GetValue(AllowedEmotionProperty);
            set => SetValue(AllowedEmotionProperty, value);
        }

        /// <summary>
        /// Defaults to true; AllowedSourceCodeChanged shows or collapses the source-code toggle.
        /// </summary>
        public static readonly DependencyProperty AllowedSourceCodeProperty = DependencyProperty.Register("AllowedSourceCode", typeof(bool), typeof(HtmlEditor), new PropertyMetadata(true, AllowedSourceCodeChanged));

        public bool AllowedSourceCode
        {
            get => (bool)GetValue(AllowedSourceCodeProperty);
            set => SetValue(AllowedSourceCodeProperty, value);
        }

        /// <summary>
        /// Defaults to false; AllowedTranslationChanged shows or collapses the whole translation
        /// toolbar.
        /// </summary>
        public static readonly DependencyProperty AllowedTranslationProperty = DependencyProperty.Register("AllowedTranslation", typeof(bool), typeof(HtmlEditor), new PropertyMetadata(false, AllowedTranslationChanged));

        public bool AllowedTranslation
        {
            get => (bool)GetValue(AllowedTranslationProperty);
            set => SetValue(AllowedTranslationProperty, value);
        }

        /// <summary>
        /// Folder of the running executable; the browser folder, the emoji folder and the wwwroot
        /// page are all resolved against it.
        /// </summary>
        private string install_Path = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);

        /// <summary>
        /// Set by the first non-design Loaded event, so later Loaded events do not create the
        /// environment or navigate again. Loaded is raised each time the control re-enters the
        /// visual tree. The flag is set before the awaits, so a second Loaded arriving mid-setup
        /// also returns.
        /// </summary>
        private bool isDesignLoaded = false;

        /// <summary>
        /// Created in the constructor and used by every edit, content and disposal call. It stays
        /// null in design mode, which is why GetContent and SetContent check it.
        /// </summary>
        private HtmlEditorWrapper htmlEditorWrapper;

        private string emotionsPath;

        public string EmotionsPath { get => emotionsPath; }

        /// <summary>
        /// Shared by all instances and filled once by the static constructor, in the order the
        /// buttons appear. Display names are read from CommonLanguage.Current at that moment only.
        /// </summary>
        private static List<HtmlEditorTranslationLanguages> translationLanguagesList = new List<HtmlEditorTranslationLanguages>();

        /// <summary>
        /// Source-only entry: its button is the one kept in languageButton, which is hidden when a
        /// target language is being picked.
        /// </summary>
        private static HtmlEditorTranslationLanguages defaultLanguages_auto;

        private static HtmlEditorTranslationLanguages defaultLanguages_zh_CHS;//默认简体中文

        private static HtmlEditorTranslationLanguages defaultLanguages_en_US;//默认英文

        /// <summary>
        /// The auto-detect button in the shared language popup, kept so the two popup openers can
        /// show or hide it.
        /// </summary>
        private Button languageButton = null;

        private Func<string, string, HtmlEditorTranslateResult> _translate = null;

        /// <summary>
        /// html编辑器编辑后执行
        /// </summary>
        public Action<string> Action
        {
            // Forwarded to the wrapper, which holds the callback; reading or setting it needs the
            // wrapper built by the constructor.
            get => htmlEditorWrapper.Action;
            set => htmlEditorWrapper.Action = value;
        }

        /// <summary>
        /// 翻译委托
        /// 函数参数1是原文language
        /// 函数参数2是翻译语言language
        /// 返回翻译结果
        /// 注意：如果需要在这个委托中执行异步操作，请确保执行退出时会执行到HtmlEditorTranslateResult.Finish()，且只能Finish()一次，或Dispose()（释放前需要先Finish()）
        /// 如果不执行到Finish()会导致不可预知的错误
        /// </summary>
        public Func<string, string, HtmlEditorTranslateResult> Translate
        {
            get => _translate;
            set => _translate = value;
        }

        /// <summary>
        /// html编辑器crash后执行
        /// </summary>
        public Action<string> Crashed { get; set; } = null;

        /// <summary>
        /// 原文编辑器内容(文本的翻译会使用原文编辑器)
        /// </summary>
        public string OriginalContent { get; set; } = null;

        /// <summary>
        /// 当前内容是原文还是翻译(true表示原文，只能false表示译文，null表示无，因为当前两个按钮互斥)
        /// </summary>
        public bool IsOriginalContent => btnOriginalContent.IsChecked.Value;

        /// <summary>
        /// 原文语言
        /// </summary>
        public string OriginalLanguageValue
        {
            get
            {
                // The Tag holds the selected language entry, set by the constructor and
                // Language_Button_Click; its Value is what the Translate delegate receives.
                if (btnOriginalContent.Tag is HtmlEditorTranslationLanguages btnLanguages)
                {
                    return btnLanguages.Value;
                }
                return null;
            }
        }

        /// <summary>
        /// 翻译语言
        /// </summary>
        public string TranslationToLanguageValue
        {
            get
            {
                if (btnTranslationTo.Tag is HtmlEditorTranslationLanguages btnLanguages)
                {
                    return btnLanguages.Value;
                }
                return null;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion 属性

        /// <summary>
        /// Eleven target languages are added, starting with simplified Chinese. The auto entry is
        /// not put in the list; the constructor adds its button separately.
        /// </summary>
        static HtmlEditor()
        {
            defaultLanguages_auto = new HtmlEditorTranslationLanguages() { Name = CommonLanguage.Current.LanguageName_auto, Value = "" };
            defaultLanguages_zh_CHS = new HtmlEditorTranslationLanguages() { Name = CommonLanguage.Current.LanguageName_zh_CHS, Value = "LANGUAGE_ZH_CHS" };
            defaultLanguages_en_US = new HtmlEditorTranslationLanguages() { Name = CommonLanguage.Current.LanguageName_en_US, Value = "LANGUAGE_EN_US" };

            translationLanguagesList.Add(defaultLanguages_zh_CHS);
            translationLanguagesList.Add(new HtmlEditorTranslationLanguages() { Name = CommonLanguage.Current.LanguageName_zh_CHT, Value = "LANGUAGE_ZH_CHT" });
            translationLanguagesList.Add(defaultLanguages_en_US);
            translationLanguagesList.Add(new HtmlEditorTranslationLanguages() { Name = CommonLanguage.Current.LanguageName_ja_JP, Value = "LANGUAGE_JA_JP" });
            translationLanguagesList.Add(new HtmlEditorTranslationLanguages() { Name = CommonLanguage.Current.LanguageName_ko_KR, Value = "LANGUAGE_KO_KR" });
            translationLanguagesList.Add(new HtmlEditorTranslationLanguages() { Name = CommonLanguage.Current.LanguageName_ru_RU, Value = "LANGUAGE_RU_RU" });
            translationLanguagesList.Add(new HtmlEditorTranslationLanguages() { Name = CommonLanguage.Current.LanguageName_uk_UA, Value = "LANGUAGE_UK_UA" });
            translationLanguagesList.Add(new HtmlEditorTranslationLanguages() { Name = CommonLanguage.Current.LanguageName_th_TH, Value = "LANGUAGE_TH_TH" });
            translationLanguagesList.Add(new HtmlEditorTranslationLanguages() { Name = CommonLanguage.Current.LanguageName_vi_VN, Value = "LANGUAGE_VI_VN" });
            translationLanguagesList.Add(new HtmlEditorTranslationLanguages() { Name = CommonLanguage.Current.LanguageName_fil_PH, Value = "LANGUAGE_FIL_PH" });
            translationLanguagesList.Add(new HtmlEditorTranslationLanguages() { Name = CommonLanguage.Current.LanguageName_id_ID, Value = "LANGUAGE_ID_ID" });
        }

        public HtmlEditor()
        {
            // In design mode the constructor returns before InitializeComponent, so named elements
            // stay null and the property callbacks guard against that.
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                return;
            }

            InitializeComponent();

            //初始化翻译语言按钮
            languageButton = new Button();
            languageButton.Content = defaultLanguages_auto.Name;
            languageButton.Height = 26;
            languageButton.Width = 200;
            languageButton.Tag = defaultLanguages_auto;
            languageButton.Click += Language_Button_Click;
            languagesWrapPanel.Children.Add(languageButton);
            foreach (HtmlEditorTranslationLanguages languages in translationLanguagesList)
            {
                Button button = new Button();
                button.Content = languages.Name;
                button.Height = 26;
                button.Width = 200;
                button.Tag = languages;
                button.Click += Language_Button_Click;
                languagesWrapPanel.Children.Add(button);
            }

            //加载emoji
            emotionsPath = System.IO.Path.Combine(install_Path, $"Emotions_Chrome");
            // Only .png files directly in the Emotions_Chrome folder become emoji buttons.
            // Directory.GetFiles throws if the folder is missing, which stops construction.
            var files = Directory.GetFiles(emotionsPath, "*.png", SearchOption.TopDirectoryOnly);
            foreach (var file in files)
            {
                var btn = new Button();
                btn.Height = 50;
                btn.Width = 50;
                // The Tag is the full path with any wwwroot\ segment removed. Button_Emotion_Click
                // sends this string as the image source, and the wrapper's emoji folder below has
                // the same segment removed.
                btn.Tag = file.Replace(@"wwwroot\", "");
                btn.Click += Button_Emotion_Click;

                Image image = new Image();
                // The picture itself is loaded from the unmodified file path.
                image.Source = new BitmapImage(new Uri(file));
                btn.Content = image;

                emotionWrapPanel.Children.Add(btn);
            }

            //初始化HtmlEditorWrapper
            htmlEditorWrapper = new HtmlEditorWrapper(webView, emotionsPath.Replace(@"wwwroot\", ""));

            // The initial selection is auto-detect as the source and English as the target. The
            // source label puts a localized original-text prefix before the language name.
            btnOriginalContent.Content = ShellLanguage.Current.Controls_HtmlEditor_Original + defaultLanguages_auto.Name;
            btnOriginalContent.Tag = defaultLanguages_auto;

            btnTranslationTo.Content = defaultLanguages_en_US.Name;
            btnTranslationTo.Tag = defaultLanguages_en_US;
        }

        private async void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            //WPF和wpf设计器的viual studio的设计视图有区别，需要作下面处理（主要是webview2无法在设计视图中显示）
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                return;
            }

            if (isDesignLoaded)
            {
                return;
            }
            isDesignLoaded = true;

            //加载webView
            if (webView.CoreWebView2 == null)
            {
                // Browser user data goes under the local application data folder, the same path
                // for every editor instance.
                var userFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Melverix.Linkup.Client\\webView";
                CoreWebView2Environment environment;
                // On Windows 7 the environment is created from a browser folder under the install
                // path. If that folder is absent the handler returns without a browser, and
                // because isDesignLoaded is already true, no later Loaded retries.
                if (AppEnvironment.IsWin7)
                {
                    var browserExecutableFolder = Path.Combine(install_Path, "Edge_87_0_664_57");
                    if (!Directory.Exists(browserExecutableFolder))
                    {
                        return;
                    }
                    environment = await CoreWebView2Environment.CreateAsync(browserExecutableFolder, userFolder);
                }
                else
                {
                    // Passing null for the browser folder lets WebView2 use the installed runtime.
                    environment = await CoreWebView2Environment.CreateAsync(null, userFolder);
                }
                await webView.EnsureCoreWebView2Async(environment);
                webView.CoreWebView2.ProcessFailed += CoreWebView2_ProcessFailed;
            }

            //导航事件
            webView.NavigationCompleted += WebView_NavigationCompleted;
            var htmlPath = System.IO.Path.Combine(install_Path, @"wwwroot\HtmlEditor.html");
            htmlEditorWrapper.Navigate($@"file:///{htmlPath}");
        }

        /// <summary>
        /// Nothing is released on unload: the browser stays in place, a later Loaded returns early,
        /// and only Dispose releases the wrapper.
        /// </summary>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Forwards a readable description of the failed browser process to Crashed if a handler is
        /// set; nothing else reacts to the crash here.
        /// </summary>
        private void CoreWebView2_ProcessFailed(object sender, CoreWebView2ProcessFailedEventArgs e)
        {
            if (Crashed != null)
            {
                Crashed.Invoke(ProcessFailedText(e));
            }
        }

        /// <summary>
        /// The crash text shown for a failed browser process; WebView2Wrap uses it too.
        /// </summary>
        internal static string ProcessFailedText(CoreWebView2ProcessFailedEventArgs e)
        {
            // A header line is followed by the kind, reason, exit code and process description,
            // each with a label. Only the header ends with a newline, so the four fields run
            // together on one line.
            var content = "错误: " + Environment.NewLine;
            content += "错误类型:" + e.ProcessFailedKind.ToString();
            content += "原因:" + e.Reason.ToString();
            content += "最后的退出码:" + e.ExitCode.ToString();
            content += "帮助描述:" + e.ProcessDescription;
            return content;
        }


        /// <summary>
        /// 宿主页面加载并初始化web js完成后回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void WebView_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            //去掉滚动条
            await webView.CoreWebView2.ExecuteScriptAsync(@"document.querySelector(""#Html_Editor"").setAttribute(""style"", ""overflow: hidden;"")");
            //注册键盘事件
            await webView.CoreWebView2.ExecuteScriptAsync(@"document.onkeydown = function(event){
                if (event.keyCode == 13 && !event.shiftKey) {
                    event.preventDefault();
                    window.chrome.webview.postMessage('info');
                }
            };");
        }


        /// <summary>
        /// Like the other property callbacks, this runs only when the value changes, so the default
        /// itself never passes through here. The markup's initial state holds until the property is
        /// set to a different value.
        /// </summary>
        private static void ShowBorderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is HtmlEditor control)
            {
                // Named elements are null in design mode because the constructor skips
                // InitializeComponent.
                if (control.border == null)
                {
                    return;
                }
                if (control.ShowBorder == true)
                {
                    control.border.BorderThickness = new Thickness(1);
                }
                else
                {
                    control.border.BorderThickness = new Thickness(0);
                }
            }
        }

        /// <summary>
        /// 当viewModel中对AllowedEmotion修改后，MediaView视图视图上对应的HtmlEditor的AllowedEmotion属性也跟着变化
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void AllowedEmotionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            HtmlEditor control = d as HtmlEditor;
            if (control == null)
            {
                return;
            }
            // Same design-mode guard as in ShowBorderChanged, here for the emoji button.
            if (control.btnEmotion == null)
            {
                return;
            }

            if (control.AllowedEmotion == true)
            {
                control.btnEmotion.Visibility = Visibility.Visible;
            }
            else
            {
                control.btnEmotion.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 当viewModel中对AllowedSourceCode修改后，MediaView视图视图上对应的HtmlEditor的AllowedSourceCode属性也跟着变化
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void AllowedSourceCodeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            HtmlEditor control = d as HtmlEditor;
            if (control == null)
            {
                return;
            }
            if (control.btnSourceCode == null)
            {
                return;
            }

            if (control.AllowedSourceCode == true)
            {
                control.btnSourceCode.Visibility = Visibility.Visible;
            }
            else
            {
                control.btnSourceCode.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 当viewModel中对AllowedTranslation修改后，MediaView视图视图上对应的HtmlEditor的AllowedTranslation属性也跟着变化
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void AllowedTranslationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            HtmlEditor control = d as HtmlEditor;
            if (control == null)
            {
                return;
            }
            // The whole translation toolbar is toggled, so both language selectors and both
            // content buttons appear or vanish together.
            if (control.toolbarTranslation == null)
            {
                return;
            }

            if (control.AllowedTranslation == true)
            {
                control.toolbarTranslation.Visibility = Visibility.Visible;
            }
            else
            {
                control.toolbarTranslation.Visibility = Visibility.Collapsed;
            }
        }

        #region functions

        private void Button_Emotion_Click(object sender, RoutedEventArgs e)
        {
            var btn = sender as Button;
            if (btn == null)
            {
                return;
            }

            if (btn.Tag == null)
                return;

            // The Tag is the trimmed file path set in the constructor, and it becomes the src of
            // the inserted image.
            var src = btn.Tag.ToString();

            var arg = new HtmlEditorInsertImageArgs()
            {
                Src = src
            };

            htmlEditorWrapper.InsertImage(arg);

            // The popup closes after each insertion, so one click inserts one emoji.
            emotionPopup.IsOpen = false;
        }

        private void btnSourceCode_Click(object sender, RoutedEventArgs e)
        {
            // While the source view is shown, the formatting toolbar is collapsed so bold, italic
            // and emoji cannot be applied to raw HTML. Unchecking restores both.
            if (btnSourceCode.IsChecked.Value)
            {
                htmlEditorWrapper.ShowEditorSourceCode();
                toolbarButtons.Visibility = Visibility.Collapsed;
            }
            else
            {
                htmlEditorWrapper.ShowEditor();
                toolbarButtons.Visibility = Visibility.Visible;
            }
        }

        private void btnBold_Click(object sender, RoutedEventArgs e)
        {
            htmlEditorWrapper.Bold();
        }

        private void btnItalic_Click(object sender, RoutedEventArgs e)
        {
            htmlEditorWrapper.Italic();
        }

        private void btnEmotion_Click(object sender, RoutedEventArgs e)
        {
            // With StaysOpen false, a click outside closes the popup without any handler.
            this.emotionPopup.StaysOpen = false;
            this.emotionPopup.PlacementTarget = btnEmotion;
            this.emotionPopup.IsOpen = true;
        }

        private void btnShowOriginalContentLanguages_Click(object sender, RoutedEventArgs e)
        {
            // Both language selectors share one popup. PlacementTarget records which selector
            // opened it, and Language_Button_Click reads that to decide which side to change.
            // Auto-detect is offered only here, for the source language.
            languageButton.Visibility = Visibility.Visible;

            this.languagesPopup.StaysOpen = false;
            this.languagesPopup.PlacementTarget = btnShowOriginalContentLanguages;
            this.languagesPopup.IsOpen = true;
        }

        private void btnShowTranslationLanguages_Click(object sender, RoutedEventArgs e)
        {
            // The auto-detect button is hidden, so a target is picked only from the list entries.
            languageButton.Visibility = Visibility.Collapsed;

            this.languagesPopup.StaysOpen = false;
            this.languagesPopup.PlacementTarget = btnShowTranslationLanguages;
            this.languagesPopup.IsOpen = true;
        }

        private void Language_Button_Click(object sender, RoutedEventArgs e)
        {
            var placementTarget = languagesPopup.PlacementTarget as Button;
            if (placementTarget == null)
            {
                return;
            }
            var selfBtn = sender as Button;
            if (selfBtn == null)
            {
                return;
            }

            var languages = selfBtn.Tag as HtmlEditorTranslationLanguages;
            if (languages == null)
            {
                return;
            }

            // The translation selector updates the target; any other opener updates the source.
            if (placementTarget == btnShowTranslationLanguages)
            {
                btnTranslationTo.Content = languages.Name;
                btnTranslationTo.Tag = languages;
            }
            else
            {
                btnOriginalContent.Content = ShellLanguage.Current.Controls_HtmlEditor_Original + languages.Name;
                btnOriginalContent.Tag = languages;
            }
            languagesPopup.IsOpen = false;

            // If the translated view is already shown, the translation reruns at once and
            // OriginalContent stays as it is. Otherwise, checking the translation button raises
            // its Checked handler, which first saves the editor HTML. Example: on the source view,
            // picking Japanese stores it, checks the button, saves the current HTML and then
            // translates.
            if (btnTranslationTo.IsChecked == true)
            {
                DelayTimerTriggerTick();
            }
            else
            {
                btnTranslationTo.IsChecked = true;
            }
        }

        private void btnOriginalContent_Checked(object sender, RoutedEventArgs e)
        {
            // Switching back to the source view puts the saved OriginalContent into the editor,
            // replacing any translated text.
            SetContent(OriginalContent);
        }

        /// <summary>
        /// 翻译
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnTranslationTo_Checked(object sender, RoutedEventArgs e)
        {
            // The editor is read before translating so that OriginalContent holds the source HTML;
            // the translated result later overwrites only the editor, not this field.
            var content = await GetContent();
            OriginalContent = content;
            DelayTimerTriggerTick();
        }

        /// <summary>
        /// Runs one translation straight away with the selected languages. It returns without
        /// effect if the source Tag is not a language entry, if the target has no Value, or if no
        /// Translate delegate is set. Only the two language values are passed to the delegate; the
        /// text is not an argument.
        /// </summary>
        private void DelayTimerTriggerTick()
        {
            var originalLanguages = btnOriginalContent.Tag as HtmlEditorTranslationLanguages;
            if (originalLanguages == null)
            {
                return;
            }

            var translationLanguages = btnTranslationTo.Tag as HtmlEditorTranslationLanguages;
            if (translationLanguages == null || string.IsNullOrEmpty(translationLanguages.Value))
            {
                return;
            }

            if (Translate != null)
            {
                // The browser is hidden and the mask label shown while a translation runs. Only
                // the dispatched callback below restores them, including when Translate throws
                // inside the task.
                webView.Visibility = Visibility.Hidden;
                lblMask.Visibility = Visibility.Visible;

                // Work runs off the UI thread so a slow Translate callback does not freeze the
                // window. The callback is invoked on a pool thread, and every control change is
                // marshalled back through the dispatcher. Translate is captured before the task
                // starts, so clearing it after the null check above does not affect this run.
                var translate = Translate;
                Task.Run(() =>
                {
                    if (Application.Current != null)
                    {
                        HtmlEditorTranslateResult res;
                        try
                        {
                            // An exception from the delegate becomes a failed result whose
                            // ResultContent is the exception message, so the failure path below
                            // still runs.
                            res = translate(originalLanguages.Value, translationLanguages.Value);
                        }
                        catch (Exception ex)
                        {
                            res = new HtmlEditorTranslateResult { Successful = false, ResultContent = ex.Message };
                        }
                        // Dispatcher.Invoke blocks this pool thread until the UI work has
                        // finished, including any message box shown.
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            webView.Visibility = Visibility.Visible;
                            lblMask.Visibility = Visibility.Hidden;
                            if (res.Successful)
                            {
                                // On success only the editor changes. OriginalContent keeps the
                                // source, so checking the original button restores it.
                                SetContent(res.ResultContent);
                            }
                            else
                            {
                                // Checking the original button raises its Checked handler, which
                                // restores OriginalContent before the error message appears.
                                btnOriginalContent.IsChecked = true;
                                MessageBox.Show(ShellLanguage.Current.Controls_HtmlEditor_TranslationFailed + "\r\n" + res.ResultContent, ShellLanguage.Current.Notice, MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                        });
                    }
                });
            }
        }

        #endregion functions

        #region public methods

        /// <summary>
        /// Releases the wrapper built in the constructor; no other member of this control is
        /// released here.
        /// </summary>
        public void Dispose()
        {
            htmlEditorWrapper.Dispose();
        }

        public void ClearOriginalContent()
        {
            // OriginalContent is emptied first, so that if the Checked handler fires it loads an
            // empty editor. If the original button is already checked, no Checked event is raised
            // and the editor keeps its current text.
            OriginalContent = string.Empty;
            btnOriginalContent.IsChecked = true;
        }

        public async Task<string> GetContent()
        {
            // Returns an empty string when the wrapper was never created, as in design mode;
            // otherwise it awaits the wrapper's read of the page content.
            if (htmlEditorWrapper == null)
            {
                return string.Empty;
            }

            return await htmlEditorWrapper.GetContent();
        }

        public void SetContent(string content)
        {
            // Does nothing without a wrapper. Content goes to the editor only; OriginalContent is
            // not updated.
            if (htmlEditorWrapper == null)
            {
                return;
            }

            htmlEditorWrapper.SetContent(content);
        }

        /// <summary>
        /// 显示
        /// </summary>
        /// <param name="errorMsg">错误提示信息</param>
        public void ShowError(string errorMsg)
        {
            // A null message keeps the previous tooltip instead of clearing it. The marker is
            // shown either way, and focus moves to the browser.
            if (errorMsg != null)
            {
                ellipse.ToolTip = errorMsg;
            }
            ellipse.Visibility = Visibility.Visible;
            webView.Focus();
        }

        /// <summary>
        /// 清除错误标志
        /// </summary>
        public void ClearError()
        {
            // Undoes ShowError by resetting both the tooltip and the marker visibility.
            ellipse.ToolTip = null;
            ellipse.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// 添加工具栏按钮
        /// </summary>
        /// <param name="bitmapImage">按钮上的图标</param>
        /// <param name="action">点击时的回调</param>
        /// <returns>返回Button</returns>
        public Button AddToolbarButton(BitmapImage bitmapImage,Action action)
        {
            // The new button goes after any existing toolbar children and is returned so the
            // caller can hide or remove it. Each click calls the action on the UI thread.
            Button btn = new Button();
            Image image = new Image();
            image.Source = bitmapImage;
            btn.Content = image;
            btn.Click += (sender, args) =>
            {
                action();
            };
            this.toolbar.Children.Add(btn);
            return btn;
        }

        public void OnPropertyChanged(string propertyName)
        {
            // Raises PropertyChanged for the given name and does nothing when no handler is
            // attached.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion public methods
    }
}
