#!/bin/sh
# Builds the program and the tests, starts the advert stand-in and runs the tests under Xvfb.
set -e
cd "$(dirname "$0")"
dotnet build Tests.csproj
python3 ../stubs/adserver.py 8765 2>/dev/null &
server=$!
trap 'kill $server' EXIT
cd bin/Debug/net48
export MONO_IOMAP=all LANG=pl_PL.UTF-8 http_proxy=http://127.0.0.1:8765
xvfb-run -a mono xunit.console.exe Tests.dll -noappdomain "$@"
