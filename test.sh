#!/usr/bin/env bash
# Builds everything in Release and runs the tests under Xvfb; ends with "N passed, N failed".
set -u
cd "$(dirname "$0")"
export MONO_IOMAP=all

dotnet build tests/Tests.csproj -c Release -nologo -v quiet || exit 1
if [ -d stubs/DeviceSim ]; then
    dotnet build stubs/DeviceSim/DeviceSim.csproj -c Release -nologo -v quiet || exit 1
fi
if [ -f stubs/serial/ptyshim.c ]; then
    gcc -shared -fPIC -O2 -o stubs/serial/ptyshim.so stubs/serial/ptyshim.c -ldl || exit 1
fi

runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
export HOME=$(mktemp -d)
out=$(mktemp)
xvfb-run -a -s "-screen 0 1280x1024x24" env LD_PRELOAD="$PWD/stubs/serial/ptyshim.so" mono "$runner" tests/bin/Release/net48/Tests.dll -noshadow -parallel none "$@" 2>&1 | tee "$out"
rc=${PIPESTATUS[0]}
summary=$(grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+" "$out" | tail -n 1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
if [ -z "$summary" ]; then total=0; failed=1; errors=0; skipped=0; rc=1; fi
failed=$((failed + errors))
echo "$((total - failed - skipped)) passed, $failed failed"
[ "$rc" -eq 0 ] && [ "$failed" -eq 0 ]
