// Stand-in for the obfuscator's hidden-string tables. The strings these tables held are not
// in the sources: nothing here decodes or holds them. Each method returns a marker made from
// its argument alone (the index as decimal text), so a screen shows the marker where the
// hidden text would stand. Each table sits in the namespace its callers name.

namespace Resources2
{
    // 009 (Melverix.Linkup.Client.Core)
    public static class StringLookup
    {
        public static string Get(int index) => index.ToString();
        public static string OvO7wkKGx2(int index) => index.ToString();
    }
}

namespace Resources
{
    // 002 (Upgrader): StringTable.Get under "using Resources;", Resources.StringTable.GetString
    public static class StringTable
    {
        public static string Get(int index) => index.ToString();
        public static string GetString(int index) => index.ToString();
    }
}

namespace LocalizedStrings
{
    // 015 (Modules.Session): SessionMenuController, under "using LocalizedStrings;"
    public static class StringTable
    {
        public static string s76oSpVysr(int index) => index.ToString();
    }
}

// 018 (Shell): ResourceStrings.GetString; 004 (Updater): ResourceStrings.Strings.Get / .viBGcwqvJ2
public static class ResourceStrings
{
    public static string GetString(int index) => index.ToString();

    public static class Strings
    {
        public static string Get(int index) => index.ToString();
        public static string viBGcwqvJ2(int index) => index.ToString();
    }
}

namespace Strings
{
    // 017 (Modules.StaffPersonalSettings)
    public static class Messages
    {
        public static string T5uxKkvAJm(int index) => index.ToString();
    }
}

namespace DcAmva81p5PCUynlRbE
{
    // 008 (Client.Controls)
    public static class zc3CNS8qSDNMDeDDtRU
    {
        public static string eH4xn69Psj(int index) => index.ToString();
    }
}

namespace uohiO6Kq9Aj1BgwyRT
{
    // 003 (Shell.DownloadTool)
    public static class MessageText
    {
        public static string oT4AvyLmmd(int index) => index.ToString();
    }
}

namespace IddffmHL4XZvcpZQgc
{
    // 016 (Modules.SiteSettings)
    public static class VYXJ5Rf0tZJ3qYteFv
    {
        public static string itxfL2L00N(int index) => index.ToString();
    }
}

namespace StringProtection
{
    // 006 (ApiContract)
    public static class StringDecoder
    {
        public static string Decode(int index) => index.ToString();
    }
}

namespace fXK9TH6fXfi31PHAAa
{
    // 019 (Common)
    public static class WRGaJKCABTYlloO0DT
    {
        public static string pnqfXnJn4P(int index) => index.ToString();
    }
}

namespace pUABci2T3kAwFoIs4p
{
    // 020 (Infrastructure)
    public static class t8Kt7iH6F2xWSmECtk
    {
        public static string AOfYb9M8o(int index) => index.ToString();
    }
}
