/*
 * Loads the "Application" configuration section and picks the UI language. Reload reads the API
 * address, connect mode and language from the section's Environment element, fills an empty
 * language from the current culture, and then installs matching ShellLanguage and CommonLanguage
 * objects. The constructor calls Reload first and then reads the title from the shell language it
 * installed. Reload can be called again to pick up a changed file, but Title is only set in the
 * constructor, so it keeps the title of the first language loaded.
 */
using System;
using System.Configuration;
using System.Globalization;
using Melverix.Linkup.Client.Languages;

namespace Melverix.Linkup.Client.Core;

/// <summary>
/// 应用程序配置服务
/// </summary>
public class ConfigurationService
{
    /// <summary>
    /// 获取 应用程序配置节
    /// </summary>
    public AppConfigurationSection AppConfigurationSection { get; private set; }

    /// <summary>
    /// 获取 界面标题
    /// </summary>
    public string Title { get; private set; }

    /// <summary>
    /// 获取或设置 接口地址
    /// </summary>
    public string ApiAddress
    {
        get
        {
            return this.apiAddress;
        }
        set
        {
            this.apiAddress = value;
            if (!String.IsNullOrEmpty(this.apiAddress))
            {
                this.apiAddress = this.apiAddress.TrimEnd('/').ToLower();
            }
        }
    }

    private string apiAddress;

    /// <summary>
    /// 获取或设置 连接模式
    /// </summary>
    public string ConnectMode { get; set; }

    /// <summary>
    /// 获取或设置 默认语言
    /// </summary>
    public string Language { get; set; }

    /// <summary>
    /// 获取 接口协议版本
    /// </summary>
    public int ApiContractVersion => 20230824;

    /// <summary>
    /// 获取 默认域名
    /// </summary>
    public string Domain { get; private set; }

    /// <summary>
    /// Reload runs first because it sets ShellLanguage.Current, which the Title read needs.
    /// </summary>
    public ConfigurationService()
    {
        this.Reload();
        this.Title = ShellLanguage.Current.Title;
        this.Domain = "https://www.domain.example/";
    }

    /// <summary>
    /// 重新加载配置文件
    /// </summary>
    public void Reload()
    {
        // The section is fetched again on every call. ApiAddress is assigned through its property,
        // so the value is normalized.
        this.AppConfigurationSection = ConfigurationManager.GetSection("Application") as AppConfigurationSection ;
        this.ApiAddress = this.AppConfigurationSection.Environment.ApiAddress;
        this.ConnectMode = this.AppConfigurationSection.Environment.ConnectMode;
        this.Language = this.AppConfigurationSection.Environment.Language ;
        // Only an empty or missing configured language is derived from the culture. A configured
        // value is kept as it is and checked by the next switch.
        if (String.IsNullOrEmpty(this.Language))
        {
            string cn = CultureInfo.CurrentCulture.Name;
            // Culture names are mapped to the six codes the next switch knows. For example,
            // "zh-HK" becomes "zh-CHT" and "vi" becomes "vi-VN", while "pt-BR" matches no case and
            // becomes "en-US".
            switch (cn)
            {
                case "zh-CN" :
                case "zh-Hans":
                case "zh-CHS":
                    this.Language = "zh-CHS";
                    break;
                case "zh-TW":
                case "zh-HK" :
                case "zh-MO" :
                case "zh-Hant" :
                case "zh-CHT" :
                    this.Language = "zh-CHT";
                    break;
                case "vi-VN":
                case "vi" :
                    this.Language = "vi-VN" ;
                    break;
                case "ru" :
                case "ru-RU":
                    this.Language = "ru-RU";
                    break;
                case "ja" :
                case "ja-JP":
                    this.Language = "ja-JP";
                    break;
                case "pt" :
                case "pt-PT" :
                    this.Language = "pt-PT";
                    break;
                default :
                    this.Language = "en-US" ;
                    break;
            }
        }
        // Each branch replaces both the shell and the common language objects together, so the two
        // stay on the same language. A configured value that matches no case falls back to
        // English, and Language with it, since the pages are looked up by its name.
        switch (this.Language)
        {
            // Labels are matched exactly and case-sensitively, so a configured "zh-chs" or
            // "ZH-CHS" takes the English default.
            case "zh-CHS" :
                ShellLanguage.Current = new Melverix.Linkup.Client.Languages.zh_CHS();
                Melverix.Linkup.Languages.CommonLanguage.Current = new Melverix.Linkup.Languages.zh_CHS();
                break;
            case "zh-CHT" :
                ShellLanguage.Current = new Melverix.Linkup.Client.Languages.zh_CHT();
                Melverix.Linkup.Languages.CommonLanguage.Current = new Melverix.Linkup.Languages.zh_CHT();
                break;
            case "vi-VN" :
                ShellLanguage.Current = new Melverix.Linkup.Client.Languages.vi_VN();
                Melverix.Linkup.Languages.CommonLanguage.Current = new Melverix.Linkup.Languages.vi_VN();
                break;
            case "ja-JP" :
                ShellLanguage.Current = new Melverix.Linkup.Client.Languages.ja_JP();
                Melverix.Linkup.Languages.CommonLanguage.Current = new Melverix.Linkup.Languages.ja_JP();
                break;
            case "ru-RU" :
                ShellLanguage.Current = new Melverix.Linkup.Client.Languages.ru_RU();
                Melverix.Linkup.Languages.CommonLanguage.Current = new Melverix.Linkup.Languages.ru_RU();
                break;
            case "pt-PT" :
                ShellLanguage.Current = new Melverix.Linkup.Client.Languages.pt_PT();
                Melverix.Linkup.Languages.CommonLanguage.Current = new Melverix.Linkup.Languages.pt_PT();
                break;
            default:
                this.Language = "en-US";
                ShellLanguage.Current = new Melverix.Linkup.Client.Languages.en_US();
                Melverix.Linkup.Languages.CommonLanguage.Current = new Melverix.Linkup.Languages.en_US();
                break;
        }
    }
}
