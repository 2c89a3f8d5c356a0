#!/usr/bin/env bash
# Builds everything, starts MariaDB and the AppServer stand-in with db/ and the sample data,
# runs every test under Mono (inside Xvfb) and stops the servers. Prints "N passed, N failed".
set -euo pipefail
ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
cd "$ROOT"
export MONO_IOMAP=all
# The culture the program was written for (dates 2026/12/13); see .ci/run for the locale.
export LANG=zh_CN.UTF-8

dotnet build Client.sln -nologo -v q
trap 'scripts/servers.sh stop >/dev/null 2>&1 || true' EXIT
scripts/servers.sh start --sample

set +e
# The handheld terminal's test opens a pseudo-terminal as a serial port: libserialsignals.so
# (stubs/handheld) lets Mono set its DTR and RTS lines.
xvfb-run -a env LD_PRELOAD="$ROOT/out/libserialsignals.so" mono out/xunit.console.exe out/Tests.dll -noshadow -appdomains denied 2>&1 | tee out/test.log
status=${PIPESTATUS[0]}
set -e
summary=$(grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+" out/test.log | tail -1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
if [ -z "$summary" ]; then echo "0 passed, 1 failed"; exit 1; fi
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"
[ "$status" -eq 0 ] && [ "$failed" -eq 0 ] && [ "$errors" -eq 0 ]
