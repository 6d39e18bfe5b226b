using System.Xml;
using XMLServiceTransport = com.obrotro.wing.config.XMLServiceTransport;

namespace com.obrotro.wing.core.xmlclient.transactions.config
{
	/// <summary>
	/// Registers this component instance with a configuration service, with its registration
	/// information as name/value pairs (wire format: XmlTransaction).
	/// </summary>
	public class RegistrationTransaction : XmlTransaction
	{
		private java.util.Map regInfo;

		public RegistrationTransaction(IOConfig io, XMLServiceTransport transport, string host, int port, string hostName, int sslRelayPort)
			: base(io, transport, host, port, hostName, sslRelayPort)
		{
		}

		/// <summary>
		/// Name to value, both strings.
		/// </summary>
		public void setComponentRegInfo(java.util.Map info)
		{
			regInfo = info;
		}

		protected override string getRequestType()
		{
			return "Registration";
		}

		protected override void writeRequest(XmlElement request)
		{
			for (java.util.Iterator it = regInfo.entrySet().iterator(); it.hasNext(); )
			{
				java.util.Map.Entry entry = (java.util.Map.Entry)it.next();
				XmlElement info = request.OwnerDocument.CreateElement("info");
				info.SetAttribute("name", (string)entry.getKey());
				info.SetAttribute("value", (string)entry.getValue());
				request.AppendChild(info);
			}
		}
	}
}
