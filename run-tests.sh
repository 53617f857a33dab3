#!/bin/bash
# Builds and runs all tests: bash run-tests.sh [xunit.console options, e.g. -class SelbeFen.Tests.VentasTests]
set -e
cd "$(dirname "$0")"
bash setup.sh --recargar
dotnet build tests/SelbeFen.Tests/SelbeFen.Tests.csproj -nologo -v q
set +e
MONO_IOMAP=all xvfb-run -a -s '-screen 0 1366x768x24' mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/SelbeFen.Tests/bin/Debug/net48/SelbeFen.Tests.dll "$@"
