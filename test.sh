#!/usr/bin/env bash
# Builds every part (HRMS.sln), starts the portal (start.sh) from a copy of the site with fresh databases in
# .run/test, runs the tests under Mono and stops the portal; ends with the line "N passed, N failed".
# The portal's ports (start.sh) must be free.
set -u
cd "$(dirname "$0")"
dotnet build HRMS.sln -nologo -v q || exit 1
test_run=$(pwd)/.run/test
rm -rf "$test_run" && mkdir -p "$test_run"
cp -r 003_EmployeePortal/src/EmployeePortal "$test_run/site"
rm -rf "$test_run/site/App_Data" "$test_run/site/HR/LocalFiles" "$test_run/site/LocalFiles" "$test_run/site/TempFiles"
HRMS_SITE="$test_run/site" HRMS_RUN="$test_run" HRMS_NO_BUILD=1 ./start.sh >"$test_run/start.log" 2>&1 &
site=$!
trap 'kill $site 2>/dev/null; wait $site 2>/dev/null' EXIT
for _ in $(seq 1 120); do
  curl -s -o /dev/null http://127.0.0.1:8080/AdminCP/Login.aspx && break
  sleep 1
done
export HRMS_URL=http://127.0.0.1:8080 HRMS_RUN="$test_run"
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
