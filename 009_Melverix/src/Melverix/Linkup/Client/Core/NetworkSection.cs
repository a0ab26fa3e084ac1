/*
 * Maps a custom section of the .NET configuration file onto typed objects through
 * System.Configuration. NetworkSectionElement is the section itself; each of its properties is a
 * child element looked up by the name in its ConfigurationProperty attribute. Every child element
 * carries a single required "value" attribute, read and written through NetworkSectionBase.Value.
 * The element subclasses add no members; they only give each child a distinct declared type. All
 * values come back as strings, so callers convert ports, timeout and the proxy flag themselves.
 */
namespace Melverix.Linkup.Client.Core
{
    #region NetworkSectionBase
    /// <summary>
    /// 网络网关部分基类。
    /// </summary>
	public class NetworkSectionBase : System.Configuration.ConfigurationElement
    {
        /// <summary>
        /// 设置/获取 值。
        /// </summary>
		[System.Configuration.ConfigurationProperty("value", IsRequired = true)]
		public string Value
		{
			get
            {
				// The indexer key "value" must match the ConfigurationProperty name above; the
				// stored object is turned into a string with ToString, so callers always get text.
				return this["value"].ToString();
			}
			set
            {
				// Writes into the element's property bag only; the change reaches the file only if
				// the owning configuration is saved.
				this["value"] = value;
			}
		}
    }
    #endregion

    #region UseProxyElement
    /// <summary>
    /// 使用代理选项。
    /// </summary>
	public class UseProxyElement : NetworkSectionBase
    {

	}
    #endregion

    #region HttpAddressElement
    /// <summary>
    /// HTTP地址选项。
    /// </summary>
	public class HttpAddressElement : NetworkSectionBase
    {

    }
    #endregion

    #region HttpPortElement
    /// <summary>
    /// HTTP端口选项。
    /// </summary>
	public class HttpPortElement : NetworkSectionBase
    {

    }
    #endregion

    #region SocketAddressElement
    /// <summary>
    /// SOCKET地址选项。
    /// </summary>
	public class SocketAddressElement : NetworkSectionBase
    {

    }
    #endregion

    #region SocketPortElement
    /// <summary>
    /// SOCKET端口选项。
    /// </summary>
	public class SocketPortElement : NetworkSectionBase
    {

    }
    #endregion

    #region TimeoutElement
    /// <summary>
    /// 超时时间选项。
    /// </summary>
	public class TimeoutElement : NetworkSectionBase
    {

    }
    #endregion

    #region LoginAccountElement
    /// <summary>
    /// 登陆帐号。
    /// </summary>
	public class LoginNameElement : NetworkSectionBase
    {

    }
    #endregion

    #region PasswordElement
    /// <summary>
    /// 密码。
    /// </summary>
	public class PasswordElement : NetworkSectionBase
    {

    }
    #endregion

    #region DomainElement
    /// <summary>
    /// 用户域。
    /// </summary>
	public class DomainElement : NetworkSectionBase
    {

    }
    #endregion

    #region NetworkSectionElement
    /// <summary>
    /// 网络-节点元素。
    /// </summary>
	public class NetworkSectionElement : System.Configuration.ConfigurationSection
    {
        #region Timeout
        /// <summary>
        /// 连接时间。
        /// </summary>
		[System.Configuration.ConfigurationProperty("timeout", IsRequired = true)]
		public TimeoutElement Timeout
		{
			get
            {
				// The indexer key is the attribute name "timeout"; the cast holds because the
				// configuration system builds the child from the property's declared type,
				// TimeoutElement.
				return (TimeoutElement)this["timeout"];
			}
			set
            {
				// Replaces the whole child element rather than just its value.
				this["timeout"] = value;
			}
		}
        #endregion

        #region UseProxy
        /// <summary>
        /// 是否使用代理。
        /// </summary>
        [System.Configuration.ConfigurationProperty("useProxy", IsRequired = false)]
        public UseProxyElement UseProxy
        {
            get
            {
                // useProxy is the one child here with IsRequired false, so a config file may leave
                // it out; callers should not assume its value was given.
                return (UseProxyElement)this["useProxy"];
            }
            set
            {
                this["useProxy"] = value;
            }
        }
        #endregion

        #region HttpAddress 
        /// <summary>
        /// HTTP地址。
        /// </summary>
		[System.Configuration.ConfigurationProperty("httpAddress", IsRequired = true)]
		public HttpAddressElement HttpAddress
		{
			get
            {
				// These configuration names are separate from the DataMember names in
				// NetworkConnectionParameter; for example this section uses "useProxy" where that
				// class serializes "isUseAgency".
				return (HttpAddressElement)this["httpAddress"];
			}
			set
            {
				this["httpAddress"] = value;
			}
		}
		#endregion

		#region HttpPort
        /// <summary>
        /// HTTP端口。
        /// </summary>
		[System.Configuration.ConfigurationProperty("httpPort", IsRequired = true)]
		public HttpPortElement HttpPort
		{
			get
            {
				return (HttpPortElement)this["httpPort"];
			}
			set
            {
				this["httpPort"] = value;
			}
		}
		#endregion

		#region HttpLoginAccount
        /// <summary>
        /// HTTP登陆帐号。
        /// </summary>
		[System.Configuration.ConfigurationProperty("httpLoginName", IsRequired = true)]
		public LoginNameElement HttpLoginName
		{
			get
            {
				// Declared as LoginNameElement; the element in the file is still just a tag with a
				// "value" attribute, like every other child.
				return (LoginNameElement)this["httpLoginName"];
			}
			set
            {
				this["httpLoginName"] = value;
			}
		}
		#endregion

		#region HttpPassword
        /// <summary>
        /// HTTP登陆账户的密码。
        /// </summary>
		[System.Configuration.ConfigurationProperty("httpPassword", IsRequired = true)]
		public PasswordElement HttpPassword
		{
			get
            {
				// Read as plain text from the configuration file, with no transformation applied
				// here.
				return (PasswordElement)this["httpPassword"];
			}
			set
            {
				this["httpPassword"] = value;
			}
		}
		#endregion

		#region HttpDomain
        /// <summary>
        /// HTTP用户域。
        /// </summary>
		[System.Configuration.ConfigurationProperty("httpDomain", IsRequired = true)]
		public DomainElement HttpDomain
		{
			get
            {
				return (DomainElement)this["httpDomain"];
			}
			set
            {
				this["httpDomain"] = value;
			}
		}
		#endregion

		#region SocketAddress
		/// <summary>
		/// SOCKET地址。
		/// </summary>
		[System.Configuration.ConfigurationProperty("socketAddress", IsRequired = true)]
		public SocketAddressElement SocketAddress
		{
			get
			{
				// Socket settings mirror the HTTP ones but are separate elements, so each
				// transport may point to a different host.
				return (SocketAddressElement)this["socketAddress"];
			}
			set
			{
				this["socketAddress"] = value;
			}
		}
		#endregion

		#region SocketPort
		/// <summary>
		/// SOCKET端口。
		/// </summary>
		[System.Configuration.ConfigurationProperty("socketPort", IsRequired = true)]
		public SocketPortElement SocketPort
		{
			get
			{
				return (SocketPortElement)this["socketPort"];
			}
			set
			{
				this["socketPort"] = value;
			}
		}
		#endregion

		#region SocketLoginName
		/// <summary>
		/// SOCKET登陆账户。
		/// </summary>
		[System.Configuration.ConfigurationProperty("socketLoginName", IsRequired = true)]
		public NetworkSectionBase SocketLoginName
		{
			get
			{
				// Declared with the base type NetworkSectionBase instead of a dedicated subclass;
				// the file format is the same, because every subclass reads the same "value"
				// attribute.
				return (NetworkSectionBase)this["socketLoginName"];
			}
			set
			{
				this["socketLoginName"] = value;
			}
		}
		#endregion

		#region SocketPassword
		/// <summary>
		/// SOCKET登陆账户密码。
		/// </summary>
		[System.Configuration.ConfigurationProperty("socketPassword", IsRequired = true)]
		public NetworkSectionBase SocketPassword
		{
			get
			{
				// Same as SocketLoginName: typed as NetworkSectionBase, read through Value.
				return (NetworkSectionBase)this["socketPassword"];
			}
			set
			{
				this["socketPassword"] = value;
			}
		}
		#endregion
	}
    #endregion
}
