using System.Xml;
using XMLServiceTransport = com.obrotro.wing.config.XMLServiceTransport;

namespace com.obrotro.wing.core.xmlclient.transactions.config
{
	/// <summary>
	/// Asks a configuration service for the text of the given configuration chunks (wire format:
	/// XmlTransaction).
	/// </summary>
	public class ConfigurationTransaction : XmlTransaction
	{
		private java.util.Set chunkIds;
		private java.util.Map configurations;

		public ConfigurationTransaction(IOConfig io, XMLServiceTransport transport, string host, int port, string hostName, int sslRelayPort)
			: base(io, transport, host, port, hostName, sslRelayPort)
		{
		}

		/// <summary>
		/// The ids (strings) of the chunks to fetch.
		/// </summary>
		public void setConfigurationChunkIds(java.util.Set ids)
		{
			chunkIds = ids;
		}

		/// <summary>
		/// Chunk id to chunk text (both strings); null before a successful TransactImpl.
		/// </summary>
		public java.util.Map getConfigurations()
		{
			return configurations;
		}

		protected override string getRequestType()
		{
			return "Configuration";
		}

		protected override void writeRequest(XmlElement request)
		{
			for (java.util.Iterator it = chunkIds.iterator(); it.hasNext(); )
			{
				XmlElement chunk = request.OwnerDocument.CreateElement("chunk");
				chunk.SetAttribute("id", (string)it.next());
				request.AppendChild(chunk);
			}
		}

		protected override void readResponse(XmlElement response)
		{
			configurations = new java.util.HashMap();
			foreach (XmlElement chunk in response.SelectNodes("chunk"))
			{
				configurations.put(chunk.GetAttribute("id"), chunk.InnerText);
			}
		}
	}
}
