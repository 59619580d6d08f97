#!/usr/bin/env bash
# Builds both programs, the stand-in document service and the tests, then runs the tests with
# xunit's console runner under Mono inside Xvfb. Settings and logs go to a throwaway folder.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build JaldaLinArchive.sln -nologo -v q
out=tests/ObraTo.Tests/bin/Debug/net48
export XDG_DATA_HOME="$(mktemp -d)" MONO_IOMAP=all
status=0
xvfb-run -a -s "-screen 0 1600x1200x24" mono "$out/runner/xunit.console.exe" "$out/ObraTo.Tests.dll" -noshadow 2>&1 | tee /tmp/obrato-tests.log || status=$?
# The plain closing line: N passed, N failed.
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' /tmp/obrato-tests.log | tail -1 |
  awk '{ printf "tests: %d passed, %d failed, %d skipped\n", $1-$2-$3-$4, $2+$3, $4 }'
exit $status
