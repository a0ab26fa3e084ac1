/*
 * Holds one set of network connection settings for the client: timeout, proxy switch, HTTP
 * endpoint with credentials, and socket endpoint with credentials. Every property except ID stores
 * its value in a backing field and then raises PropertyChanged with its own name, so WPF bindings
 * refresh. The class is a DataContract, so DataContractSerializer writes only the DataMember
 * properties, under the camel-case names given in each attribute. Ports and the timeout are kept
 * as strings and nothing here parses or checks them.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 网络-连接参数。
    /// </summary>
	[DataContract]
	public class NetworkConnectionParameter : INotifyPropertyChanged
	{
		/// <summary>
		/// ID has no DataMember attribute, so it is not written when serialized and stays null
		/// after deserialization.
		/// </summary>
		public string ID { get; set; }

		/// <summary>
		/// The wire name "timeout" is what stored data uses; renaming the property is harmless, but
		/// changing Name breaks reading existing data.
		/// </summary>
		[DataMember(Name = "timeout")]
		public string Timeout
		{
			get { return this.timeout; }
			set
			{
				// The field is set before the notification so that a handler reading Timeout
				// already sees the new value; the event fires even when the value is unchanged.
				this.timeout = value;
				OnPropertyChange("Timeout");
			}
		}
		private string timeout;

		/// <summary>
		/// Serialized as "isUseAgency", not "useProxy", so data written elsewhere must use that key
		/// for this flag.
		/// </summary>
		[DataMember(Name = "isUseAgency")]
		public bool UseProxy
		{
			get { return this.useProxy; }
			set 
			{
				this.useProxy = value;
				OnPropertyChange("UseProxy");
			}
		}
		private bool useProxy;

		[DataMember(Name = "httpAddress")]
		public string HttpAddress
		{
			get { return this.httpAddress; }
			set 
			{
				this.httpAddress = value;
				OnPropertyChange("HttpAddress");
			}
		}
		private string httpAddress;

		[DataMember(Name = "httpPort")]
		public string HttpPort
		{
			get { return this.httpPort; }
			set 
            {
				this.httpPort = value;
				OnPropertyChange("HttpPort");
			}
		}
		private string httpPort;

		[DataMember(Name = "httpLoginName")]
		public string HttpLoginName
		{
			get { return this.httpLoginName; }
			set 
			{
				this.httpLoginName = value;
				OnPropertyChange("HttpLoginName");
			}
		}
		private string httpLoginName;

		[DataMember(Name = "httpPassword")]
		public string HttpPassword
		{
			get { return this.httpPassword; }
			set
            {
				this.httpPassword = value;
				OnPropertyChange("HttpPassword");
			}
		}
		private string httpPassword;

		[DataMember(Name = "httpDomain")]
		public string HttpDomain
		{
			get { return this.httpDomain; }
			set 
			{
				this.httpDomain = value;
				OnPropertyChange("HttpDomain");
			}
		}
		private string httpDomain;

		[DataMember(Name = "socketAddress")]
		public string SocketAddress
		{
			get { return this.socketAddress; }
			set 
			{
				this.socketAddress = value;
				OnPropertyChange("SocketAddress");
			}
		}
		private string socketAddress;

		[DataMember(Name = "socketPort")]
		public string SocketPort
		{
			get { return this.socketPort; }
			set 
			{
				this.socketPort = value;
				OnPropertyChange("SocketPort");
			}
		}
		private string socketPort;

		[DataMember(Name = "socketLoginName")]
		public string SocketLoginName
		{
			get { return this.socketLoginName; }
			set
			{
				this.socketLoginName = value;
				OnPropertyChange("SocketLoginName");
			}
		}
		private string socketLoginName;

		[DataMember(Name = "socketPassword")]
		public string SocketPassword
		{
			get { return this.socketPassword; }
			set
			{
				this.socketPassword = value;
				OnPropertyChange("SocketPassword");
			}
		}
		private string socketPassword;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises the event only when at least one handler is subscribed; the name passed must
		/// match a property name exactly, or bound controls will not update.
		/// </summary>
		public void OnPropertyChange(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
