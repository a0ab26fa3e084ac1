using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 存放一个路径和处理函数
    /// </summary>
    public class NavigationCodon
    {
        /// <summary>
        /// 路径
        /// </summary>
        public NavigationPath Path { get; private set; }

        /// <summary>
        /// Action, IsEnableFunc and VisibilityFunc start as null and must be assigned before they
        /// are invoked.
        /// </summary>
        public Action Action { get; set; } = null!;

        public Func<bool> IsEnableFunc { get; set; } = null!;
        public Func<Visibility> VisibilityFunc { get; set; } = null!;

        public NavigationCodon(string path)
        {
            this.Path = new NavigationPath(path);
        }
    }

    /// <summary>
    /// 路径
    /// </summary>
    public class NavigationPath
    {
        private string path;
        public string Protocol { get; set; }

        public List<NavigationPathCodon> PathCodon { get { return pathCodon; } }
        private List<NavigationPathCodon> pathCodon = new List<NavigationPathCodon>();

        /// <summary>
        /// The lazy match stops at the first "://"; if there is none, Protocol stays null.
        /// </summary>
        private static Regex regexProtocol = new Regex(@"^(.*?)://");
        /// <summary>
        /// Takes everything after "://" up to the first '?', so a query part is dropped; a path
        /// without "://" yields no segments.
        /// </summary>
        private static Regex regexPathCodon = new Regex(@"(?<=://)[^?]*");
        public NavigationPath(string path)
        {
            this.path = path;
            {
                var m = regexProtocol.Match(this.path);
                if (m.Success)
                {
                    Protocol = m.Groups[1].Value;
                }
            }
            {
                var m = regexPathCodon.Match(this.path);
                if (m.Success)
                {
                    var codons = m.Value.Split('/');
                    foreach (var codon in codons)
                    {
                        if (!string.IsNullOrEmpty(codon))
                        {
                            pathCodon.Add(new NavigationPathCodon(codon));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null for an index at or past the end, letting callers probe deeper levels than
        /// the path has.
        /// </summary>
        public NavigationPathCodon? Get(int i)
        {
            if (i < pathCodon.Count)
            {
                return pathCodon[i];
            }
            return null;
        }

    }

    /// <summary>
    /// 路径节点
    /// </summary>
    public class NavigationPathCodon
    {
        /// <summary>
        /// The name is the first run of Latin or CJK ideograph letters in the segment; digits,
        /// '&lt;' and '-' after it are not part of the name.
        /// </summary>
        private static Regex regexName = new Regex(@"[a-zA-Z\u4e00-\u9fff]+(?=[<\d-]*)");
        private static Regex regexWillAddCodon = new Regex(@"[a-zA-Z\u4e00-\u9fff]+(?=-\d*)");

        /// <summary>
        /// Properties come from the first &lt;...&gt; pair only, because the non-greedy match stops
        /// at the first '&gt;'.
        /// </summary>
        private static Regex regexDataContract = new Regex(@"(?<=\<).*?(?=\>)");
        private static Regex regexDataContractName = new Regex(@"[a-zA-Z\u4e00-\u9fff]+(?==)");
        private static Regex regexDataContractValue = new Regex(@"(?<==).*");

        public string Name { get; private set; }
        public Dictionary<string, string> Propertys { get; private set; } = new Dictionary<string, string>();
        public NavigationPathCodon(string codon)
        {
            var name = regexName.Match(codon);
            if (name.Success)
            {
                this.Name = name.Value;
                {
                    var dataContractOut = regexDataContract.Match(codon);
                    if (dataContractOut.Success)
                    {
                        // Each comma-separated item gives a key made of the letters just before
                        // '=' and a value made of everything after the first '=', so "a=b=c"
                        // yields key a with value "b=c"; items without '=' are skipped.
                        var dataContracts = dataContractOut.Value.Split(',');
                        foreach (var item in dataContracts)
                        {
                            var dataContractName = regexDataContractName.Match(item);
                            if (dataContractName.Success)
                            {
                                var name2 = dataContractName.Value;
                                var dataContractValue = regexDataContractValue.Match(item);
                                if (dataContractValue.Success)
                                {
                                    // Dictionary.Add throws ArgumentException when a key repeats,
                                    // as in "<id=1,id=2>".
                                    this.Propertys.Add(name2, dataContractValue.Value);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                var m = regexWillAddCodon.Match(codon);
                if (m.Success)
                {
                    this.Name = m.Value;
                }
            }
        }
    }
}
