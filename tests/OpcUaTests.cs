/*
 * Checks that a provider's security policy and message mode properties offer choice lists built
 * from the endpoints of its selected OPC UA server. Each test picks a server URL through the
 * provider's IOPCUAServerData attribute set, looks up property adapters in the provider's property
 * container, and reads the standard values of each adapter's type converter. The mode list depends
 * on the policy value currently set, so the policy is assigned before the mode list is read. The
 * last test calls the client API directly.
 */
using System.ComponentModel;
using System.Linq;
using Opc.Ua;
using Siemens.Automation.CommonServices;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Example;
using Xunit;
using static Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Tests.TestViews;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Tests
{
    /// <summary>
    /// The security policy and message mode lists of a provider, taken from its selected server's
    /// endpoints (the stand-in server started by tests/run.sh).
    /// </summary>
    public class OpcUaTests
    {
        public const string Server = "opc.tcp://localhost:4840";
        /// <summary>
        /// Joined with a property name to form the container key, for example the prefix followed
        /// by "SecurityPolicy".
        /// </summary>
        private const string ServerData = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.";

        private readonly ExampleProject m_Project = new ExampleProject(new HostApplication());

        private IPropertyAdapter Adapter(string property)
        {
            return CommonHelper.SingletonInstance.RetrievePropertyContainer(m_Project.Provider)[ServerData + property];
        }

        private static string[] List(IPropertyAdapter adapter)
        {
            TypeConverter.StandardValuesCollection values = adapter.TypeConverter.GetStandardValues(null);
            // A null collection passes through as null so a test can assert that no list exists.
            // Any value that is not a string makes the Cast throw.
            return values == null ? null : values.Cast<string>().ToArray();
        }

        private void SelectServer(string url)
        {
            Attributes<IOPCUAServerData>(m_Project.Provider).OPCSelectedServer = url;
        }

        [Fact]
        public void ConvertersListTheServersPoliciesAndTheModesOfTheChosenPolicy()
        {
            SelectServer(Server);
            IPropertyAdapter policy = Adapter("SecurityPolicy");
            IPropertyAdapter mode = Adapter("MessageSecurityMode");

            // The policies are sorted first, so the order in which the server reports its
            // endpoints does not matter.
            Assert.Equal(new[] { "Basic256Sha256", "None" }, List(policy).OrderBy(name => name));
            policy.PropertyValue = "None";
            // With policy None, the only mode offered is None. With Basic256Sha256, the modes are
            // Sign and SignAndEncrypt.
            Assert.Equal(new[] { "None" }, List(mode));
            policy.PropertyValue = "Basic256Sha256";
            Assert.Equal(new[] { "Sign", "SignAndEncrypt" }, List(mode));
        }

        [Fact]
        public void AnUnreachableServerGivesNoListAndNoException()
        {
            SelectServer("opc.tcp://localhost:4999");
            // A policy is set so that the mode list has a policy to filter by. Both lists must
            // still be null.
            Adapter("SecurityPolicy").PropertyValue = "None";

            Assert.Null(List(Adapter("SecurityPolicy")));
            Assert.Null(List(Adapter("MessageSecurityMode")));
        }

        [Fact]
        public void GetMatchingEndpointFindsNoneForAModeThePolicyLacks()
        {
            OpcUaDataAccessClientAPI api = new OpcUaDataAccessClientAPI();
            EndpointDescriptionCollection endpoints = api.GetEndpoints(Server);

            Assert.NotNull(endpoints);
            // Basic256Sha256 comes only with Sign and SignAndEncrypt, so no endpoint matches mode
            // None and the result is null.
            Assert.Null(api.GetMatchingEndpoint(endpoints, OpcUaDataAccessClientAPI.GetSecurityPolicy("Basic256Sha256"), MessageSecurityMode.None));
        }
    }
}
