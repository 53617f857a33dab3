#!/bin/bash
# Builds and starts SelbeFen.
set -e
cd "$(dirname "$0")"
bash setup.sh
dotnet build src/SelbeFen.csproj -nologo -v q
export MONO_IOMAP=all
if [ -z "$DISPLAY" ]; then
    exec xvfb-run -a -s '-screen 0 1366x768x24' mono src/bin/Debug/net48/SelbeFen.exe
fi
exec mono src/bin/Debug/net48/SelbeFen.exe
