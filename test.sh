#!/usr/bin/env bash
# Builds the whole solution (the native DLP engine stand-in included) and runs every test project:
# tests/Talrarel.Tests with dotnet test, tests/Octarine.Tests (net48) under Mono with Xvfb.
set -euo pipefail
cd "$(dirname "$0")"

dotnet build Talrarel.sln -nologo -v:q

status=0
dotnet test tests/Talrarel.Tests --no-build -nologo 2>&1 | tee /tmp/talrarel-tests.log || status=1

Xvfb :97 -screen 0 1024x768x24 -nolisten tcp >/dev/null 2>&1 & xvfb=$!
sleep 1
DISPLAY=:97 mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
  tests/Octarine.Tests/bin/Debug/net48/Octarine.Tests.dll 2>&1 | tee /tmp/octarine-tests.log || status=1
kill $xvfb || true

# One closing line for both runners: "N passed, N failed".
read -r p1 f1 < <(sed -nE 's/.*Failed: +([0-9]+), Passed: +([0-9]+),.*/\2 \1/p' /tmp/talrarel-tests.log | tail -n 1) || true
read -r t2 e2 f2 s2 < <(sed -nE 's/.*Total: ([0-9]+), Errors: ([0-9]+), Failed: ([0-9]+), Skipped: ([0-9]+).*/\1 \2 \3 \4/p' /tmp/octarine-tests.log | tail -n 1) || true
echo "Tests: $(( ${p1:-0} + ${t2:-0} - ${e2:-0} - ${f2:-0} - ${s2:-0} )) passed, $(( ${f1:-0} + ${e2:-0} + ${f2:-0} )) failed"
exit $status
