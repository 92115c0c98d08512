#!/bin/sh
# Builds the program and the stand-ins and starts the program under Mono, with the account
# service stand-in on 127.0.0.1:8642 and the client id and secret that src/App.config points the
# program at. With no display it starts Xvfb on :77 (take screenshots with DISPLAY=:77).
set -e
cd "$(dirname "$0")/.."
dotnet build src -v q -nologo
dotnet build stubs/AccountService -v q -nologo
out=$PWD/src/bin/Debug/net48
account=$PWD/stubs/AccountService/bin/Debug/net48
if [ -z "$DISPLAY" ]; then
    Xvfb :77 -screen 0 1280x800x24 & xvfb=$!
    export DISPLAY=:77
    echo "DISPLAY=:77"
fi
export MONO_REGISTRY_PATH=${MONO_REGISTRY_PATH:-$HOME/.mono/registry}
stubs/machine-guid.sh
mono "$account/AccountService.exe" 8642 remoteplay-client remoteplay-secret "$account/account.state" & service=$!
trap 'kill $service $xvfb 2>/dev/null' EXIT
MONO_CONFIG=$out/mono.config MONO_IOMAP=all mono "$out/RemoteplayUI.exe"
