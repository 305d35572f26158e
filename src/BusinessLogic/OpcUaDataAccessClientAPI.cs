using System;
using Opc.Ua;
using Opc.Ua.Client;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    /// <summary>
    /// Manages the OPC UA communication with a UA server: discovery, endpoints, one session,
    /// browsing and reading the variables a tag can be mapped to.
    /// </summary>
    public class OpcUaDataAccessClientAPI
    {
        #region Private member declarations

        /// <summary>
        /// Discovery URL of a host: the standard OPC UA discovery port.
        /// </summary>
        private const string DiscoveryUrlFormat = "opc.tcp://{0}:4840";

        /// <summary>
        /// The data type names of the plug-in, as ServerConnectionManager.DataTypeList names them.
        /// </summary>
        private static readonly string[] s_DataTypes =
        {
            "Boolean", "SByte", "Byte", "Int16", "UInt16", "Int32", "UInt32", "Int64", "UInt64",
            "Float", "Double", "String", "DateTime"
        };

        /// <summary>
        /// The open session, null when not connected.
        /// </summary>
        private Session m_Session;

        #endregion

        #region Endpoints and discovery

        /// <summary>
        /// Gets the endpoints of the server at the given URL, or null when it cannot be reached.
        /// </summary>
        public EndpointDescriptionCollection GetEndpoints(string url)
        {
            try
            {
                using (DiscoveryClient client = DiscoveryClient.Create(new Uri(url)))
                {
                    return client.GetEndpoints(null);
                }
            }
            catch (Exception ex) when (ex is ServiceResultException || ex is UriFormatException || ex is ArgumentNullException)
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the first endpoint with the given security policy and message security mode, or null.
        /// </summary>
        public EndpointDescription GetMatchingEndpoint(EndpointDescriptionCollection endpoints, string securityPolicyUri, MessageSecurityMode mode)
        {
            if (endpoints != null)
            {
                foreach (EndpointDescription endpoint in endpoints)
                {
                    if (endpoint.SecurityPolicyUri == securityPolicyUri && endpoint.SecurityMode == mode)
                    {
                        return endpoint;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the least secure endpoint: the first with the lowest message security mode, or null.
        /// </summary>
        public static EndpointDescription GetLeastSecureEndpoint(EndpointDescriptionCollection endpoints)
        {
            EndpointDescription result = null;
            if (endpoints != null)
            {
                foreach (EndpointDescription endpoint in endpoints)
                {
                    if (result == null || endpoint.SecurityMode < result.SecurityMode)
                    {
                        result = endpoint;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Finds the servers that discovery on a host knows, or null when the host does not answer.
        /// </summary>
        public ApplicationDescriptionCollection FindServers(string hostName)
        {
            try
            {
                using (DiscoveryClient client = DiscoveryClient.Create(new Uri(string.Format(System.Globalization.CultureInfo.InvariantCulture, DiscoveryUrlFormat, hostName))))
                {
                    return client.FindServers(null);
                }
            }
            catch (Exception ex) when (ex is ServiceResultException || ex is UriFormatException)
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the security policy URI of a policy name shown to the user, or null for an unknown name.
        /// </summary>
        public static string GetSecurityPolicy(string name)
        {
            switch (name)
            {
                case "None":
                    return SecurityPolicies.None;
                case "Basic128Rsa15":
                    return SecurityPolicies.Basic128Rsa15;
                case "Basic256":
                    return SecurityPolicies.Basic256;
                case "Basic256Sha256":
                    return SecurityPolicies.Basic256Sha256;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Gets the message security mode of a mode name shown to the user, or Invalid for an unknown name.
        /// </summary>
        public static MessageSecurityMode GetSecurityMode(string name)
        {
            switch (name)
            {
                case "None":
                    return MessageSecurityMode.None;
                case "Sign":
                    return MessageSecurityMode.Sign;
                case "SignAndEncrypt":
                    return MessageSecurityMode.SignAndEncrypt;
                default:
                    return MessageSecurityMode.Invalid;
            }
        }

        #endregion

        #region Session

        /// <summary>
        /// Closes any open session and connects to an endpoint, anonymously when the user name is
        /// empty; returns whether the session is open.
        /// </summary>
        public bool Connect(EndpointDescription endpoint, string userName, string password)
        {
            Disconnect();
            if (endpoint == null)
            {
                return false;
            }
            try
            {
                m_Session = Session.Create(endpoint, string.IsNullOrEmpty(userName) ? new UserIdentity() : new UserIdentity(userName, password));
                return true;
            }
            catch (ServiceResultException)
            {
                return false;
            }
        }

        /// <summary>
        /// Closes the open session, if any.
        /// </summary>
        public void Disconnect()
        {
            if (m_Session != null)
            {
                m_Session.Dispose();
                m_Session = null;
            }
        }

        /// <summary>
        /// Gets the nodes a node organizes or holds (its forward hierarchical references).
        /// </summary>
        /// <exception cref="ServiceResultException">Not connected, or the server refused.</exception>
        public ReferenceDescriptionCollection Browse(NodeId nodeId)
        {
            if (m_Session == null)
            {
                throw new ServiceResultException("Not connected.");
            }
            return new Browser(m_Session).Browse(nodeId);
        }

        /// <summary>
        /// Reads a variable node; null when the node is not a variable or cannot be read.
        /// </summary>
        public VariableNode ReadVariable(NodeId nodeId)
        {
            try
            {
                return m_Session == null ? null : m_Session.ReadNode(nodeId) as VariableNode;
            }
            catch (ServiceResultException)
            {
                return null;
            }
        }

        #endregion

        #region Data types and access rights

        /// <summary>
        /// Gets the data type names of the plug-in.
        /// </summary>
        public static string[] IDBDataTypeList()
        {
            return (string[])s_DataTypes.Clone();
        }

        /// <summary>
        /// Gets the plug-in's name of a variable's data type, empty for a type the plug-in does not know.
        /// </summary>
        public static string GetDataTypeName(VariableNode variable)
        {
            string name = TypeInfo.GetBuiltInType(variable.DataType).ToString();
            return Array.IndexOf(s_DataTypes, name) >= 0 ? name : string.Empty;
        }

        /// <summary>
        /// Gets the access rights of a variable: "Current Read", "Current Write" or both.
        /// </summary>
        public static string GetAccessRights(VariableNode variable)
        {
            bool read = (variable.AccessLevel & AccessLevels.CurrentRead) != 0;
            bool write = (variable.AccessLevel & AccessLevels.CurrentWrite) != 0;
            if (read && write)
            {
                return "Current Read, Current Write";
            }
            return read ? "Current Read" : (write ? "Current Write" : string.Empty);
        }

        /// <summary>
        /// Gets whether a variable holds an array.
        /// </summary>
        public static bool IsArray(VariableNode variable)
        {
            return variable.ValueRank >= ValueRanks.OneOrMoreDimensions;
        }

        #endregion
    }
}
