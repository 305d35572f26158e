// Stand-in OPC UA server (the device) for the plug-in's tests and start, built on node-opcua.
// Usage: node server.js [port=4840] [user=operator] [password=secret]
// Prints "ready <endpoint url>" on stdout once it listens.
"use strict";
console.log = console.error;
const path = require("path");
const {
    OPCUAServer, OPCUACertificateManager, RegisterServerMethod, SecurityPolicy, MessageSecurityMode,
    DataType, Variant, VariantArrayType
} = require("node-opcua");

const port = parseInt(process.argv[2] || "4840", 10);
const user = process.argv[3] || "operator";
const password = process.argv[4] || "secret";
const pkiRoot = process.env.OPCUA_PKI_DIR || path.join(__dirname, "..", ".pki");

const values = {
    Temperature: new Variant({ dataType: DataType.Double, value: 21.5 }),
    Setpoint: new Variant({ dataType: DataType.Int32, value: 0 }),
    Enabled: new Variant({ dataType: DataType.Boolean, value: true }),
    Message: new Variant({ dataType: DataType.String, value: "hello" }),
    Levels: new Variant({ dataType: DataType.Float, arrayType: VariantArrayType.Array, value: new Float32Array([1.5, 2.5, 3.5]) })
};

/** Variables of the Device folder: name, data type, access level, value rank. */
const variables = [
    ["Temperature", "Double", "CurrentRead", -1],
    ["Setpoint", "Int32", "CurrentWrite", -1],
    ["Enabled", "Boolean", "CurrentRead | CurrentWrite", -1],
    ["Message", "String", "CurrentRead | CurrentWrite", -1],
    ["Levels", "Float", "CurrentRead | CurrentWrite", 1]
];

async function main() {
    const serverCertificateManager = new OPCUACertificateManager({
        automaticallyAcceptUnknownCertificate: true,
        rootFolder: path.join(pkiRoot, "server-" + port)
    });
    const server = new OPCUAServer({
        port,
        hostname: "localhost",
        serverCertificateManager,
        registerServerMethod: RegisterServerMethod.HIDDEN,
        securityPolicies: [SecurityPolicy.None, SecurityPolicy.Basic256Sha256],
        securityModes: [MessageSecurityMode.None, MessageSecurityMode.Sign, MessageSecurityMode.SignAndEncrypt],
        allowAnonymous: true,
        userManager: { isValidUser: (name, pass) => name === user && pass === password },
        serverInfo: {
            applicationUri: "urn:localhost:OpcUaStandIn",
            productUri: "OpcUaStandIn",
            applicationName: { text: "OPC UA Stand-in Server" }
        }
    });
    await server.initialize();

    const addressSpace = server.engine.addressSpace;
    const ns = addressSpace.getOwnNamespace();
    const device = ns.addFolder(addressSpace.rootFolder.objects, { browseName: "Device", nodeId: "s=Device" });
    for (const [name, dataType, accessLevel, valueRank] of variables) {
        ns.addVariable({
            organizedBy: device,
            browseName: name,
            nodeId: "s=Device." + name,
            dataType,
            valueRank,
            minimumSamplingInterval: 100,
            arrayDimensions: valueRank === 1 ? [0] : undefined,
            accessLevel,
            userAccessLevel: accessLevel,
            value: {
                get: () => values[name],
                set: (variant) => { values[name] = variant; return 0; }
            }
        });
    }

    await server.start();
    process.stdout.write("ready " + server.getEndpointUrl() + "\n");

    const stop = async () => { await server.shutdown(0); process.exit(0); };
    process.on("SIGINT", stop);
    process.on("SIGTERM", stop);
}

main().catch((err) => { console.error(err); process.exit(1); });
