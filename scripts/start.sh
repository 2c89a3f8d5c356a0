#!/usr/bin/env bash
# Builds, starts MariaDB with db/ and the AppServer stand-in, runs TOPMR.exe under Mono (on the
# desktop, or under Xvfb where there is none) and stops the servers when TOPMR.exe ends.
#   scripts/start.sh [--sample]   (--sample also loads the sample goods, cards and promotions)
set -euo pipefail
ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
cd "$ROOT"
export MONO_IOMAP=all
# The culture the program was written for (dates 2026/12/13); see .ci/run for the locale.
export LANG=zh_CN.UTF-8

dotnet build Client.sln -nologo -v q
trap 'scripts/servers.sh stop >/dev/null 2>&1 || true' EXIT
scripts/servers.sh start "$@"
cd out
if [ -n "${DISPLAY:-}" ]; then
    mono TOPMR.exe
else
    xvfb-run -a -s "-screen 0 1600x1000x24" mono TOPMR.exe
fi
