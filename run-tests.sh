#!/bin/bash
# Builds and runs all tests: bash run-tests.sh [xunit.console options, e.g. -class SelbeFen.Tests.VentaTests]
set -e
cd "$(dirname "$0")"
bash setup.sh --recargar
dotnet build tests/SelbeFen.Tests/SelbeFen.Tests.csproj -nologo -v q
set +e
MONO_IOMAP=all xvfb-run -a -s '-screen 0 1366x768x24' mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/SelbeFen.Tests/bin/Debug/net48/SelbeFen.Tests.dll "$@" | tee /tmp/selbefen-tests.log
codigo=${PIPESTATUS[0]}
# The runner's summary as a plain closing line: N passed, N failed, N skipped
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' /tmp/selbefen-tests.log |
    awk '{print "Tests: " $1-$2-$3-$4 " passed, " $2+$3 " failed, " $4 " skipped"}'
exit $codigo
