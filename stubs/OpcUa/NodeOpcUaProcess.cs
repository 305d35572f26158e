// Stand-in for the OPC UA .NET client library: hands its work to node-opcua (stubs/opcua/client.js).
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Web.Script.Serialization;

namespace Opc.Ua
{
    /// <summary>
    /// One `node stubs/opcua/client.js` process answering JSON line requests in order. The script is
    /// OPCUA_CLIENT_SCRIPT, else the first stubs/opcua/client.js above this assembly's folder.
    /// </summary>
    internal sealed class NodeOpcUaProcess : IDisposable
    {
        private const string ScriptVariable = "OPCUA_CLIENT_SCRIPT";
        private static readonly TimeSpan s_Timeout = TimeSpan.FromSeconds(30);
        private readonly JavaScriptSerializer m_Json = new JavaScriptSerializer();
        private readonly BlockingCollection<string> m_Lines = new BlockingCollection<string>();
        private readonly Process m_Process;
        private readonly StreamWriter m_Input;
        private volatile string m_LastError;
        private int m_LastId;

        public NodeOpcUaProcess()
        {
            var info = new ProcessStartInfo("node", "\"" + FindScript() + "\"")
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                StandardOutputEncoding = Encoding.UTF8
            };
            try
            {
                m_Process = Process.Start(info);
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                throw new ServiceResultException("Cannot start node: " + ex.Message);
            }
            m_Process.OutputDataReceived += (sender, e) =>
            {
                if (e.Data == null)
                    m_Lines.CompleteAdding();
                else
                    m_Lines.Add(e.Data);
            };
            m_Process.ErrorDataReceived += (sender, e) =>
            {
                if (!string.IsNullOrWhiteSpace(e.Data))
                    m_LastError = e.Data;
            };
            m_Process.BeginOutputReadLine();
            m_Process.BeginErrorReadLine();
            m_Input = new StreamWriter(m_Process.StandardInput.BaseStream, new UTF8Encoding(false));
        }

        public bool HasEnded => m_Process.HasExited;

        /// <summary>Sends a request and returns its result; an error reply, an ended script or a timeout throws.</summary>
        public object Request(string op, Dictionary<string, object> args)
        {
            lock (m_Lines)
            {
                int id = ++m_LastId;
                args["id"] = id;
                args["op"] = op;
                try
                {
                    m_Input.WriteLine(m_Json.Serialize(args));
                    m_Input.Flush();
                }
                catch (IOException)
                {
                }
                DateTime deadline = DateTime.UtcNow + s_Timeout;
                while (true)
                {
                    TimeSpan left = deadline - DateTime.UtcNow;
                    if (left <= TimeSpan.Zero || !m_Lines.TryTake(out string line, left))
                    {
                        throw new ServiceResultException(m_Lines.IsCompleted
                            ? "The node-opcua client has ended: " + m_LastError
                            : "No answer from the node-opcua client to " + op + ".");
                    }
                    if (!line.StartsWith("{", StringComparison.Ordinal))
                        continue;
                    var reply = m_Json.Deserialize<Dictionary<string, object>>(line);
                    if (!id.Equals(reply["id"]))
                        continue;
                    if (reply.TryGetValue("error", out object error))
                        throw new ServiceResultException(Convert.ToString(error));
                    return reply["result"];
                }
            }
        }

        /// <summary>The objects of a result that is a JSON array.</summary>
        public static IEnumerable<IDictionary<string, object>> Items(object result)
        {
            return ((IEnumerable)result).Cast<IDictionary<string, object>>();
        }

        /// <summary>Closes the script's input, which ends it; kills it if it is still running after five seconds.</summary>
        public void Dispose()
        {
            try
            {
                m_Input.Close();
                if (!m_Process.WaitForExit(5000))
                    m_Process.Kill();
            }
            catch (Exception ex) when (ex is IOException || ex is InvalidOperationException)
            {
            }
            m_Process.Dispose();
        }

        private static string FindScript()
        {
            string path = Environment.GetEnvironmentVariable(ScriptVariable);
            if (!string.IsNullOrEmpty(path))
                return path;
            string start = Path.GetDirectoryName(typeof(NodeOpcUaProcess).Assembly.Location);
            for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
            {
                path = Path.Combine(dir.FullName, "stubs", "opcua", "client.js");
                if (File.Exists(path))
                    return path;
            }
            throw new ServiceResultException("No stubs/opcua/client.js above " + start + "; set " + ScriptVariable + ".");
        }
    }
}
