#!/usr/bin/env bash
# Builds everything, starts the OPC UA stand-in server on loopback, runs the tests under Mono and
# Xvfb, and stops the server. Arguments go to the xunit console runner (e.g. -class NAME).
set -euo pipefail
cd "$(dirname "$0")/.."
[ -d stubs/node_modules ] || npm ci --prefix stubs --no-audit --no-fund
dotnet build OPCUA.slnx -nologo -v q
log=$(mktemp)
node stubs/opcua/server.js 4840 > "$log" 2>&1 &
server=$!
trap 'kill $server 2>/dev/null || true; rm -f "$log" tests/results.xml' EXIT
for i in $(seq 60); do grep -q '^ready' "$log" && break; sleep 1; done
grep -q '^ready' "$log" || { cat "$log"; echo 'The OPC UA stand-in server did not start.'; exit 1; }
packages=$(dotnet nuget locals global-packages --list | sed 's/^[^:]*: *//')
status=0
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/bin/Debug/net48/OPCUA.Tests.dll -noshadow -xml tests/results.xml "$@" || status=$?
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse("tests/results.xml").getroot().find("assembly")
failed = int(a.get("failed")) + int(a.get("errors"))
print(f"{int(a.get('passed'))} passed, {failed} failed, {int(a.get('skipped'))} skipped")
PY
exit $status
