// OPC UA client of the stand-in for the OPC UA .NET client library (stubs/OpcUa), built on node-opcua.
// One JSON request a line on stdin, one JSON line back on stdout: {id, result} or {id, error}.
// Requests run in order; the process ends when stdin closes.
//   find {url}: servers FindServers returns      endpoints {url}: endpoints of url
//   connect {url, policy, mode, user, password}: opens this process's session (anonymous without user)
//   browse {nodeId}: forward hierarchical references      read {nodeId}: attributes of a node
//   close: closes the session
"use strict";
console.log = console.error;
const path = require("path");
const readline = require("readline");
const { OPCUAClient, UserTokenType, AttributeIds, BrowseDirection, StatusCodes } = require("node-opcua-client");
const { OPCUACertificateManager } = require("node-opcua-certificate-manager");

const pkiRoot = process.env.OPCUA_PKI_DIR || path.join(__dirname, "..", ".pki");
/** Node id text as the .NET library writes it: no "ns=0;" prefix. */
const text = (nodeId) => nodeId.toString().replace(/^ns=0;/, "");
let certificateManager;
let client;
let session;

function createClient(securityPolicy, securityMode) {
    certificateManager = certificateManager || new OPCUACertificateManager({
        automaticallyAcceptUnknownCertificate: true,
        rootFolder: path.join(pkiRoot, "client")
    });
    return OPCUAClient.create({
        applicationName: "OpcUaStandInClient",
        clientCertificateManager: certificateManager,
        securityPolicy,
        securityMode,
        endpointMustExist: false,
        keepSessionAlive: true,
        connectionStrategy: { maxRetry: 0, initialDelay: 100, maxDelay: 200 }
    });
}

async function withClient(url, action) {
    const c = createClient();
    await c.connect(url);
    try {
        return await action(c);
    } finally {
        await c.disconnect();
    }
}

async function close() {
    const c = client;
    client = session = undefined;
    if (c) {
        await c.disconnect();
    }
}

function open() {
    if (!session) {
        throw new Error("No session: connect first");
    }
    return session;
}

function check(statusCode) {
    if (statusCode !== StatusCodes.Good) {
        throw new Error(statusCode.toString());
    }
}

const ops = {
    find: (r) => withClient(r.url, async (c) => (await c.findServers()).map((a) => ({
        applicationName: a.applicationName.text,
        discoveryUrls: a.discoveryUrls || []
    }))),

    endpoints: (r) => withClient(r.url, async (c) => (await c.getEndpoints()).map((e) => ({
        endpointUrl: e.endpointUrl,
        securityPolicyUri: e.securityPolicyUri,
        securityMode: e.securityMode
    }))),

    connect: async (r) => {
        await close();
        const c = createClient(r.policy, r.mode);
        await c.connect(r.url);
        try {
            session = await c.createSession(r.user
                ? { type: UserTokenType.UserName, userName: r.user, password: r.password || "" }
                : { type: UserTokenType.Anonymous });
        } catch (err) {
            await c.disconnect();
            throw err;
        }
        client = c;
        return true;
    },

    browse: async (r) => {
        let result = await open().browse({
            nodeId: r.nodeId,
            browseDirection: BrowseDirection.Forward,
            referenceTypeId: "HierarchicalReferences",
            includeSubtypes: true,
            resultMask: 0x3f
        });
        const references = [];
        for (;;) {
            check(result.statusCode);
            references.push(...(result.references || []));
            if (!result.continuationPoint || result.continuationPoint.length === 0) {
                break;
            }
            result = await session.browseNext(result.continuationPoint, false);
        }
        return references.map((x) => ({ nodeId: text(x.nodeId), displayName: x.displayName.text }));
    },

    read: async (r) => {
        const ids = [AttributeIds.DisplayName, AttributeIds.NodeClass, AttributeIds.DataType,
            AttributeIds.ValueRank, AttributeIds.AccessLevel];
        const values = await open().read(ids.map((attributeId) => ({ nodeId: r.nodeId, attributeId })));
        check(values[0].statusCode);
        const v = values.map((x) => (x.statusCode === StatusCodes.Good ? x.value.value : null));
        return {
            displayName: v[0].text,
            nodeClass: v[1],
            dataType: v[2] && text(v[2]),
            valueRank: v[3],
            accessLevel: v[4]
        };
    },

    close: async () => { await close(); return true; }
};

async function serve(line) {
    let id = null;
    try {
        const request = JSON.parse(line);
        id = request.id;
        if (!ops[request.op]) {
            throw new Error("Unknown op " + request.op);
        }
        return { id, result: await ops[request.op](request) };
    } catch (err) {
        return { id, error: (err && err.message) || String(err) };
    }
}

let queue = Promise.resolve();
const input = readline.createInterface({ input: process.stdin });
input.on("line", (line) => {
    if (line.trim()) {
        queue = queue.then(() => serve(line)).then((reply) => process.stdout.write(JSON.stringify(reply) + "\n"));
    }
});
input.on("close", () => queue.then(close).catch(() => {}).then(() => process.exit(0)));
