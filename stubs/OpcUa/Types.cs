// Stand-in for the OPC UA .NET client library: hands its work to node-opcua (stubs/opcua/client.js).
// The types and members the plug-in uses, named as in that library.
using System;
using System.Collections.Generic;

namespace Opc.Ua
{
    /// <summary>A failed call: the server's status text or the client's error.</summary>
    public class ServiceResultException : Exception
    {
        /// <summary>
        /// The exception carries only a message here; the library's ServiceResultException also
        /// carries a StatusCode, which this stub lacks.
        /// </summary>
        public ServiceResultException(string message) : base(message) { }
    }

    public enum MessageSecurityMode { Invalid = 0, None = 1, Sign = 2, SignAndEncrypt = 3 }

    public static class SecurityPolicies
    {
        public const string None = "http://opcfoundation.org/UA/SecurityPolicy#None";
        public const string Basic128Rsa15 = "http://opcfoundation.org/UA/SecurityPolicy#Basic128Rsa15";
        public const string Basic256 = "http://opcfoundation.org/UA/SecurityPolicy#Basic256";
        public const string Basic256Sha256 = "http://opcfoundation.org/UA/SecurityPolicy#Basic256Sha256";
    }

    public enum NodeClass
    {
        Unspecified = 0, Object = 1, Variable = 2, Method = 4, ObjectType = 8, VariableType = 16,
        ReferenceType = 32, DataType = 64, View = 128
    }

    /// <summary>The built-in data types; each is the numeric id of its data type node in namespace 0.</summary>
    public enum BuiltInType
    {
        Null, Boolean, SByte, Byte, Int16, UInt16, Int32, UInt32, Int64, UInt64, Float, Double, String,
        DateTime, Guid, ByteString, XmlElement, NodeId, ExpandedNodeId, StatusCode, QualifiedName,
        LocalizedText, ExtensionObject, DataValue, Variant, DiagnosticInfo
    }

    public static class AccessLevels
    {
        public const byte CurrentRead = 1;
        public const byte CurrentWrite = 2;
    }

    public static class ValueRanks
    {
        /// <summary>
        /// Only OneOrMoreDimensions (0) is defined here; the library's ValueRanks also has Scalar
        /// (-1), OneDimension (1) and others.
        /// </summary>
        public const int OneOrMoreDimensions = 0;
    }

    public static class TypeInfo
    {
        /// <summary>The built-in type a data type node id names, or Null for any other data type.</summary>
        public static BuiltInType GetBuiltInType(NodeId datatypeId)
        {
            string text = datatypeId?.ToString();
            return text != null && text.StartsWith("i=", StringComparison.Ordinal) && uint.TryParse(text.Substring(2), out uint id)
                && id <= (uint)BuiltInType.DiagnosticInfo ? (BuiltInType)id : BuiltInType.Null;
        }
    }

    /// <summary>A node id in its text form ("i=85", "ns=1;s=Device").</summary>
    public class NodeId
    {
        private readonly string m_Text;

        public NodeId(uint value) : this("i=" + value) { }

        private NodeId(string text) { m_Text = text; }

        public static NodeId Parse(string text)
        {
            // Null or empty text throws here, whereas the library's NodeId.Parse gives NodeId.Null
            // for it; any other text is stored as given, without parsing it.
            if (string.IsNullOrEmpty(text))
                throw new ArgumentException("A node id is required.", nameof(text));
            return new NodeId(text);
        }

        public override string ToString() => m_Text;
    }

    public class ExpandedNodeId
    {
        private readonly string m_Text;

        internal ExpandedNodeId(string text) { m_Text = text; }

        public static explicit operator NodeId(ExpandedNodeId value) => value == null ? null : NodeId.Parse(value.m_Text);

        public override string ToString() => m_Text;
    }

    public static class ObjectIds
    {
        public static readonly NodeId ObjectsFolder = new NodeId(85);
    }

    public class LocalizedText
    {
        public LocalizedText(string text) { Text = text; }
        public string Text { get; }
        public override string ToString() => Text;
    }

    public class StringCollection : List<string> { }

    public class ApplicationDescription
    {
        public LocalizedText ApplicationName { get; set; }
        public StringCollection DiscoveryUrls { get; } = new StringCollection();
    }

    public class ApplicationDescriptionCollection : List<ApplicationDescription> { }

    public class EndpointDescription
    {
        public string EndpointUrl { get; set; }
        public string SecurityPolicyUri { get; set; }
        public MessageSecurityMode SecurityMode { get; set; }
    }

    public class EndpointDescriptionCollection : List<EndpointDescription> { }

    public class ReferenceDescription
    {
        public ExpandedNodeId NodeId { get; set; }
        public LocalizedText DisplayName { get; set; }
    }

    public class ReferenceDescriptionCollection : List<ReferenceDescription> { }

    public class Node
    {
        public LocalizedText DisplayName { get; set; }
    }

    public class VariableNode : Node
    {
        public NodeId DataType { get; set; }
        public int ValueRank { get; set; }
        public byte AccessLevel { get; set; }
    }

    /// <summary>Anonymous, or a user name with its password.</summary>
    public class UserIdentity
    {
        public UserIdentity() { }

        public UserIdentity(string username, string password)
        {
            UserName = username;
            Password = password;
        }

        internal string UserName { get; }
        internal string Password { get; }
    }
}
