using System.Xml;
using XMLServiceTransport = com.obrotro.wing.config.XMLServiceTransport;

namespace com.obrotro.wing.core.xmlclient.transactions.config
{
	/// <summary>
	/// Asks a configuration service for the ids of the configuration chunks it holds for this
	/// component instance (wire format: XmlTransaction).
	/// </summary>
	public class ChunkIdsTransaction : XmlTransaction
	{
		private string[] chunkIds;

		public ChunkIdsTransaction(IOConfig io, XMLServiceTransport transport, string host, int port, string hostName, int sslRelayPort)
			: base(io, transport, host, port, hostName, sslRelayPort)
		{
		}

		/// <summary>
		/// The ids in the service's order; null before a successful TransactImpl.
		/// </summary>
		public string[] getChunkIds()
		{
			return chunkIds;
		}

		protected override string getRequestType()
		{
			return "ChunkIds";
		}

		protected override void readResponse(XmlElement response)
		{
			XmlNodeList chunks = response.SelectNodes("chunk");
			chunkIds = new string[chunks.Count];
			for (int i = 0; i < chunks.Count; i++)
			{
				chunkIds[i] = ((XmlElement)chunks[i]).GetAttribute("id");
			}
		}
	}
}
