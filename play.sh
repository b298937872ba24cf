#!/usr/bin/env bash
# The game's start: the cross-promotion dashboard replacement on this machine, then the example with
# http_proxy pointing the game at it. Commands are read from standard input; the dashboard stops at the end.
set -e
cd "$(dirname "$0")"
port=${DASHBOARD_PORT:-8765}
dotnet build -v q -nologo stubs/Dashboard/Dashboard.csproj >/dev/null
dotnet build -v q -nologo example/Example.csproj >/dev/null
dotnet stubs/Dashboard/bin/Debug/net10.0/Dashboard.dll "$port" >/dev/null &
dashboard=$!
trap 'kill $dashboard 2>/dev/null' EXIT
sleep 1
http_proxy=http://127.0.0.1:$port dotnet example/bin/Debug/net10.0/Example.dll
