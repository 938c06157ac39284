#!/usr/bin/env bash
# Builds every part (HRMS.sln) and runs the tests under Mono; ends with the line "N passed, N failed".
set -u
cd "$(dirname "$0")"
dotnet build HRMS.sln -nologo -v q || exit 1
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
out=$(mktemp)
mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/net48/Tests.dll -noshadow "$@" 2>&1 | tee "$out"
rc=${PIPESTATUS[0]}
summary=$(grep -E 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' "$out" | tail -n 1)
rm -f "$out"
num() { printf '%s\n' "$summary" | sed -E "s/.*$1: ([0-9]+).*/\1/"; }
if [ -n "$summary" ]; then
  total=$(num Total); errors=$(num Errors); failed=$(num Failed); skipped=$(num Skipped)
  echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed"
else
  echo "0 passed, 1 failed"
  rc=1
fi
exit "$rc"
