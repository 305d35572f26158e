#!/usr/bin/env bash
# Builds the start program, starts the OPC UA stand-in server on loopback, and opens the host
# window under Mono; the server stops when the window closes.
set -euo pipefail
cd "$(dirname "$0")/.."
[ -d stubs/node_modules ] || npm ci --prefix stubs --no-audit --no-fund
dotnet build example/Example.csproj -nologo -v q
node stubs/opcua/server.js 4840 &
server=$!
trap 'kill $server 2>/dev/null || true' EXIT
mono example/bin/Debug/net48/OPCUA.Example.exe
