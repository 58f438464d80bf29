#!/usr/bin/env bash
# Builds everything and runs the tests under Mono; prints the totals also as "N passed, N failed".
set -uo pipefail
cd "$(dirname "$(readlink -f "$0")")"
dotnet build Renlaza.slnx --nologo -v q -clp:ErrorsOnly || exit 1
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
out=$(mktemp)
mono "$runner" tests/bin/Debug/net48/Renlaza.Tests.dll -noappdomain 2>&1 | tee "$out"
code=${PIPESTATUS[0]}
line=$(grep -E 'Total: [0-9]+' "$out" | tail -1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$line")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$line")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$line")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$line")
rm -f "$out"
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"
exit "$code"
