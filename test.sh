#!/bin/bash
# Builds every project and runs all tests under Mono (inside xvfb-run when there is no display).
set -e
cd "$(dirname "$0")"
dotnet build tests/Tests.csproj -c Release -nologo -v q
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xvfb=""; [ -z "$DISPLAY" ] && xvfb="xvfb-run -a"
set +e
dll=tests/bin/Release/net48/Tests.dll; [ -n "$BUILDROOT" ] && dll="$BUILDROOT/bin/Tests/Release/net48/Tests.dll"
# From the tests' folder, as the program runs from its own: it writes its log file there.
(cd "$(dirname "$dll")" && timeout 3600 $xvfb mono "$runner" "$(basename "$dll")" -noshadow -parallel none) | tee /tmp/xunit-$$.log
rc=${PIPESTATUS[0]}
total=$(grep -oE 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+' /tmp/xunit-$$.log | tail -1)
t=$(echo "$total" | sed -E 's/Total: ([0-9]+).*/\1/'); e=$(echo "$total" | sed -E 's/.*Errors: ([0-9]+).*/\1/'); f=$(echo "$total" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
rm -f /tmp/xunit-$$.log
[ -n "$total" ] && echo "$((t - f - e)) passed, $((f + e)) failed"
exit $rc
