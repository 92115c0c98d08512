#!/bin/sh
# Builds the program with the stand-ins and starts it under Mono. With no display it starts
# Xvfb on :77 (take screenshots with DISPLAY=:77).
set -e
cd "$(dirname "$0")/.."
dotnet build src -v q -nologo
out=$PWD/src/bin/Debug/net48
if [ -z "$DISPLAY" ]; then
    Xvfb :77 -screen 0 1280x800x24 & xvfb=$!
    trap 'kill $xvfb' EXIT
    export DISPLAY=:77
    echo "DISPLAY=:77"
fi
MONO_CONFIG=$out/mono.config MONO_IOMAP=all mono "$out/RemoteplayUI.exe"
