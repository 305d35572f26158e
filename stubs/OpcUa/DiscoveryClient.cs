// Stand-in for the OPC UA .NET client library: hands its work to node-opcua (stubs/opcua/client.js).
using System;
using System.Collections;
using System.Collections.Generic;

namespace Opc.Ua
{
    /// <summary>
    /// Asks a discovery URL for its servers and endpoints. All discovery clients share one client
    /// process, started on first use and again after it has ended.
    /// </summary>
    public class DiscoveryClient : IDisposable
    {
        private static readonly object s_Lock = new object();
        private static NodeOpcUaProcess s_Process;
        private readonly string m_Url;

        private DiscoveryClient(string url) { m_Url = url; }

        public static DiscoveryClient Create(Uri discoveryUrl) => new DiscoveryClient(discoveryUrl.OriginalString);

        /// <summary>The servers the discovery URL knows, itself included; serverUris is not used.</summary>
        public ApplicationDescriptionCollection FindServers(StringCollection serverUris)
        {
            var servers = new ApplicationDescriptionCollection();
            foreach (var item in NodeOpcUaProcess.Items(Request("find")))
            {
                var server = new ApplicationDescription { ApplicationName = new LocalizedText(item["applicationName"] as string) };
                foreach (object url in (IEnumerable)item["discoveryUrls"])
                    server.DiscoveryUrls.Add((string)url);
                servers.Add(server);
            }
            return servers;
        }

        /// <summary>The endpoints of the server at the discovery URL; profileUris is not used.</summary>
        public EndpointDescriptionCollection GetEndpoints(StringCollection profileUris)
        {
            var endpoints = new EndpointDescriptionCollection();
            foreach (var item in NodeOpcUaProcess.Items(Request("endpoints")))
            {
                endpoints.Add(new EndpointDescription
                {
                    EndpointUrl = (string)item["endpointUrl"],
                    SecurityPolicyUri = (string)item["securityPolicyUri"],
                    SecurityMode = (MessageSecurityMode)Convert.ToInt32(item["securityMode"])
                });
            }
            return endpoints;
        }

        /// <summary>Leaves the shared process to the next discovery client.</summary>
        public void Dispose() { }

        private object Request(string op)
        {
            NodeOpcUaProcess process;
            lock (s_Lock)
            {
                if (s_Process == null || s_Process.HasEnded)
                    s_Process = new NodeOpcUaProcess();
                process = s_Process;
            }
            return process.Request(op, new Dictionary<string, object> { { "url", m_Url } });
        }
    }
}
