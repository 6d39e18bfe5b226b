// Stand-in for a configuration service: the network service that RemoteConfigurationProvider fetches
// a site's configuration from. It speaks the project's own plain XML over HTTP that
// com.obrotro.wing.core.xmlclient.XmlTransaction describes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace host
{
    /// <summary>
    /// Listens on http://127.0.0.1:PORT/ and serves the files of a folder as configuration chunks:
    /// a chunk's id is the file's path under the folder with '/' separators and a leading '/', e.g.
    /// /Obrotro/MPSWI/Config/WebInterface.conf. Registrations are kept in the folder's
    /// registrations.xml (which is no chunk), as
    /// &lt;registrations&gt;&lt;site instanceId=".." version=".."&gt;&lt;info name=".." value=".."/&gt;...;
    /// ChunkIds and Configuration requests of an instance id not found there are answered with
    /// error code NotRegistered. A malformed request gets code BadRequest, an unknown chunk
    /// code NoSuchChunk. Requests are handled one at a time.
    /// </summary>
    public class ConfigService
    {
        public const string REGISTRATIONS_FILE = "registrations.xml";

        private readonly string folder;
        private readonly HttpListener listener = new HttpListener();
        private Thread thread;

        public ConfigService(int port, string folder)
        {
            this.folder = Path.GetFullPath(folder);
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            listener.Start();
            thread = new Thread(serve);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            listener.Close();
            thread.Join();
        }

        private void serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return; // closed by Stop
                }
                XmlDocument answer = new XmlDocument();
                XmlElement response = answer.CreateElement("response");
                answer.AppendChild(response);
                string code;
                try
                {
                    XmlDocument request = new XmlDocument();
                    request.PreserveWhitespace = true;
                    request.Load(context.Request.InputStream);
                    code = handle(request.DocumentElement, response);
                }
                catch (XmlException)
                {
                    code = "BadRequest";
                }
                if (code != null)
                {
                    response.RemoveAll();
                    response.SetAttribute("code", code);
                }
                response.SetAttribute("status", code == null ? "ok" : "error");
                byte[] body = Encoding.UTF8.GetBytes(answer.OuterXml);
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// Fills the response and returns null, or returns the error code.
        /// </summary>
        private string handle(XmlElement request, XmlElement response)
        {
            string type = request.GetAttribute("type");
            string instanceId = request.GetAttribute("instanceId");
            if (request.Name != "request" || instanceId.Length == 0)
            {
                return "BadRequest";
            }
            XmlDocument registrations = loadRegistrations();
            XmlElement site = null;
            foreach (XmlElement registered in registrations.DocumentElement.SelectNodes("site"))
            {
                if (registered.GetAttribute("instanceId") == instanceId)
                {
                    site = registered;
                }
            }
            if (type == "Registration")
            {
                if (site != null)
                {
                    registrations.DocumentElement.RemoveChild(site);
                }
                site = registrations.CreateElement("site");
                site.SetAttribute("instanceId", instanceId);
                site.SetAttribute("version", request.GetAttribute("version"));
                foreach (XmlElement info in request.SelectNodes("info"))
                {
                    site.AppendChild(registrations.ImportNode(info, false));
                }
                registrations.DocumentElement.AppendChild(site);
                registrations.Save(Path.Combine(folder, REGISTRATIONS_FILE));
                return null;
            }
            if (type != "ChunkIds" && type != "Configuration")
            {
                return "BadRequest";
            }
            if (site == null)
            {
                return "NotRegistered";
            }
            SortedDictionary<string, string> chunks = listChunks();
            if (type == "ChunkIds")
            {
                foreach (string id in chunks.Keys)
                {
                    XmlElement chunk = response.OwnerDocument.CreateElement("chunk");
                    chunk.SetAttribute("id", id);
                    response.AppendChild(chunk);
                }
                return null;
            }
            foreach (XmlElement wanted in request.SelectNodes("chunk"))
            {
                string path;
                if (!chunks.TryGetValue(wanted.GetAttribute("id"), out path))
                {
                    return "NoSuchChunk";
                }
                XmlElement chunk = response.OwnerDocument.CreateElement("chunk");
                chunk.SetAttribute("id", wanted.GetAttribute("id"));
                chunk.InnerText = File.ReadAllText(path, Encoding.UTF8);
                response.AppendChild(chunk);
            }
            return null;
        }

        /// <summary>
        /// Chunk id to file path, for every file of the folder but the registrations file.
        /// </summary>
        private SortedDictionary<string, string> listChunks()
        {
            SortedDictionary<string, string> chunks = new SortedDictionary<string, string>(StringComparer.Ordinal);
            foreach (string path in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
            {
                string id = "/" + Path.GetRelativePath(folder, path).Replace(Path.DirectorySeparatorChar, '/');
                if (id != "/" + REGISTRATIONS_FILE)
                {
                    chunks[id] = path;
                }
            }
            return chunks;
        }

        private XmlDocument loadRegistrations()
        {
            XmlDocument registrations = new XmlDocument();
            string path = Path.Combine(folder, REGISTRATIONS_FILE);
            if (File.Exists(path))
            {
                registrations.Load(path);
            }
            else
            {
                registrations.AppendChild(registrations.CreateElement("registrations"));
            }
            return registrations;
        }
    }
}
