using System;
using System.Net.Http;
using System.Text;
using System.Xml;
using XMLServiceTransport = com.obrotro.wing.config.XMLServiceTransport;
using TransactionStatusException = com.obrotro.wing.core.xmlclient.types.TransactionStatusException;
using WireException = com.obrotro.wing.core.xmlclient.types.WireException;

namespace com.obrotro.wing.core.xmlclient
{
	/// <summary>
	/// One request to a configuration service and its answer, in this project's own plain XML
	/// over HTTP. The request is a POST to "/" whose body is one element,
	/// <c>&lt;request type="ChunkIds|Configuration|Registration" instanceId=".." version=".."&gt;</c>
	/// (the attributes are left out when unset), holding <c>&lt;chunk id=".."/&gt;</c> elements
	/// for Configuration and <c>&lt;info name=".." value=".."/&gt;</c> elements for Registration.
	/// The answer is <c>&lt;response status="ok"&gt;</c> holding <c>&lt;chunk id=".."/&gt;</c>
	/// for ChunkIds and <c>&lt;chunk id=".."&gt;text&lt;/chunk&gt;</c> for Configuration, or
	/// <c>&lt;response status="error" code=".."/&gt;</c>, e.g. code "NotRegistered".
	/// HTTP goes to http://host:port/ and HTTPS to https://host:port/; SSL_RELAY is taken as
	/// HTTPS to the relay, https://hostName:sslRelayPort/.
	/// </summary>
	public abstract class XmlTransaction
	{
		private readonly IOConfig io;
		private readonly string uri;
		private string componentInstanceId;
		private string componentVersion;

		protected XmlTransaction(IOConfig io, XMLServiceTransport transport, string host, int port, string hostName, int sslRelayPort)
		{
			this.io = io;
			if (transport == XMLServiceTransport.SSL_RELAY)
			{
				uri = "https://" + hostName + ":" + sslRelayPort + "/";
			}
			else
			{
				uri = (transport == XMLServiceTransport.HTTPS ? "https://" : "http://") + host + ":" + port + "/";
			}
		}

		public void setComponentInstanceId(string id)
		{
			componentInstanceId = id;
		}

		public void setComponentVersion(string v)
		{
			componentVersion = v;
		}

		protected abstract string getRequestType();

		/// <summary>
		/// Adds this request's elements to the request element.
		/// </summary>
		protected virtual void writeRequest(XmlElement request)
		{
		}

		/// <summary>
		/// Reads this transaction's results from a response whose status is "ok".
		/// </summary>
		protected virtual void readResponse(XmlElement response)
		{
		}

		/// <summary>
		/// Sends the request and reads the answer. Throws TransactionStatusException when the
		/// service answers with an error code, WireException when it cannot be reached in the
		/// IOConfig's attempts (each within its timeout) or answers something else.
		/// </summary>
		public void TransactImpl()
		{
			XmlDocument request = new XmlDocument();
			XmlElement root = request.CreateElement("request");
			root.SetAttribute("type", getRequestType());
			if (componentInstanceId != null)
			{
				root.SetAttribute("instanceId", componentInstanceId);
			}
			if (componentVersion != null)
			{
				root.SetAttribute("version", componentVersion);
			}
			request.AppendChild(root);
			writeRequest(root);
			XmlElement response = send(request.OuterXml);
			string status = response.GetAttribute("status");
			if (status == "error")
			{
				string code = response.GetAttribute("code");
				throw new TransactionStatusException(code, uri + " answered " + getRequestType() + " with error " + code);
			}
			if (status != "ok")
			{
				throw new WireException(uri + " answered " + getRequestType() + " with status \"" + status + "\"");
			}
			readResponse(response);
		}

		private XmlElement send(string body)
		{
			string failure = null;
			for (int attempt = 0; attempt < Math.Max(1, io.getRetries()); attempt++)
			{
				try
				{
					using (HttpClient client = new HttpClient())
					using (HttpRequestMessage message = new HttpRequestMessage(HttpMethod.Post, uri))
					{
						client.Timeout = TimeSpan.FromMilliseconds(io.getTimeoutMillis());
						message.Content = new StringContent(body, Encoding.UTF8, "text/xml");
						using (HttpResponseMessage answer = client.Send(message))
						{
							if (!answer.IsSuccessStatusCode)
							{
								throw new WireException(uri + " answered HTTP " + (int)answer.StatusCode);
							}
							XmlDocument document = new XmlDocument();
							document.PreserveWhitespace = true;
							document.Load(answer.Content.ReadAsStream());
							if (document.DocumentElement.Name != "response")
							{
								throw new WireException(uri + " answered <" + document.DocumentElement.Name + "> instead of <response>");
							}
							return document.DocumentElement;
						}
					}
				}
				catch (XmlException e)
				{
					throw new WireException(uri + " answered what is not XML: " + e.Message);
				}
				catch (HttpRequestException e)
				{
					failure = e.Message;
				}
				catch (OperationCanceledException)
				{
					failure = "no answer within " + io.getTimeoutMillis() + " ms";
				}
				catch (System.IO.IOException e)
				{
					failure = e.Message;
				}
			}
			throw new WireException(uri + ": " + failure);
		}
	}
}
