#!/bin/sh
# Builds both parts and runs the tests against the score service and an Xvfb display, which it
# starts for the run and stops after.
set -e
cd "$(dirname "$0")"
dotnet build tests
001_SnakeScore2/serve.sh &
service=$!
trap 'kill $service' EXIT
for i in $(seq 60); do
	curl -sf -o /dev/null "http://127.0.0.1:8080/snakescores/default.asmx?WSDL" && break
	sleep 1
done
xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/net48/SnakeTests.dll -parallel none
