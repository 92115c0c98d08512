#!/bin/sh
# Builds everything, the stand-ins included, and runs the tests under Mono with xunit's console
# runner. With no display it runs them in a new Xvfb display. The tests keep their registry and
# settings in a temporary folder.
set -e
cd "$(dirname "$0")/.."
if [ -z "$DISPLAY" ]; then
    exec xvfb-run -a -s "-screen 0 1280x800x24" "$0" "$@"
fi
dotnet build tests/RemoteplayUI.Tests -v q -nologo
out=$PWD/tests/RemoteplayUI.Tests/bin/Debug/net48
home=$(mktemp -d)
trap 'rm -rf "$home"' EXIT
export MONO_REGISTRY_PATH=$home/registry XDG_CONFIG_HOME=$home/config
stubs/machine-guid.sh
# Mono keeps the current user's registry under $HOME whatever MONO_REGISTRY_PATH says.
HOME=$home MONO_CONFIG=$out/mono.config MONO_IOMAP=all \
    mono "$out/xunit.console.exe" "$out/RemoteplayUI.Tests.dll" -noappdomain "$@"
