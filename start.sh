#!/bin/sh
# Builds ZalvoDex and starts it from its output folder, with the advert stand-in of stubs/
# answering for the advert server. Without a display of its own it runs under Xvfb.
set -e
cd "$(dirname "$0")"
dotnet build src/ZalvoDex.csproj
python3 stubs/adserver.py 8765 &
server=$!
trap 'kill $server' EXIT
cd src/bin/Debug/net48
export MONO_IOMAP=all LANG=pl_PL.UTF-8 http_proxy=http://127.0.0.1:8765
if [ -n "$DISPLAY" ]; then mono ZalvoDex.exe; else xvfb-run -a mono ZalvoDex.exe; fi
