// Stand-in for the OPC UA .NET client library: hands its work to node-opcua (stubs/opcua/client.js).
using System;
using System.Collections.Generic;

namespace Opc.Ua.Client
{
    /// <summary>A session with a server, held by its own node-opcua client process.</summary>
    public class Session : IDisposable
    {
        private NodeOpcUaProcess m_Process;

        private Session(NodeOpcUaProcess process) { m_Process = process; }

        /// <summary>Connects with the endpoint's security policy and mode and opens a session for the identity.</summary>
        public static Session Create(EndpointDescription endpoint, UserIdentity identity)
        {
            var process = new NodeOpcUaProcess();
            try
            {
                process.Request("connect", new Dictionary<string, object>
                {
                    { "url", endpoint.EndpointUrl },
                    { "policy", endpoint.SecurityPolicyUri },
                    { "mode", (int)endpoint.SecurityMode },
                    { "user", identity?.UserName },
                    { "password", identity?.Password }
                });
            }
            catch
            {
                process.Dispose();
                throw;
            }
            return new Session(process);
        }

        /// <summary>Reads a node's attributes; a variable comes back as a VariableNode.</summary>
        public Node ReadNode(NodeId nodeId)
        {
            var item = (IDictionary<string, object>)Request("read", nodeId);
            Node node = (NodeClass)Convert.ToInt32(item["nodeClass"]) != NodeClass.Variable ? new Node() : new VariableNode
            {
                DataType = item["dataType"] == null ? null : NodeId.Parse((string)item["dataType"]),
                ValueRank = Convert.ToInt32(item["valueRank"]),
                AccessLevel = Convert.ToByte(item["accessLevel"])
            };
            // This stub fills in only the display name, plus the data type, value rank and access
            // level for a variable. The library's ReadNode also reads the node's other attributes,
            // such as its NodeId and BrowseName.
            node.DisplayName = new LocalizedText(item["displayName"] as string);
            return node;
        }

        /// <summary>Closes the session and ends its client process.</summary>
        public void Close()
        {
            if (m_Process == null)
                return;
            try
            {
                m_Process.Request("close", new Dictionary<string, object>());
            }
            finally
            {
                m_Process.Dispose();
                m_Process = null;
            }
        }

        public void Dispose()
        {
            try
            {
                Close();
            }
            catch (ServiceResultException)
            {
            }
        }

        internal object Request(string op, NodeId nodeId)
        {
            if (m_Process == null)
                throw new ServiceResultException("The session is closed.");
            return m_Process.Request(op, new Dictionary<string, object> { { "nodeId", nodeId.ToString() } });
        }
    }

    /// <summary>Browses the forward hierarchical references of nodes.</summary>
    public class Browser
    {
        private readonly Session m_Session;

        public Browser(Session session) { m_Session = session; }

        public ReferenceDescriptionCollection Browse(NodeId nodeId)
        {
            var references = new ReferenceDescriptionCollection();
            foreach (var item in NodeOpcUaProcess.Items(m_Session.Request("browse", nodeId)))
            {
                references.Add(new ReferenceDescription
                {
                    NodeId = new ExpandedNodeId((string)item["nodeId"]),
                    DisplayName = new LocalizedText(item["displayName"] as string)
                });
            }
            return references;
        }
    }
}
