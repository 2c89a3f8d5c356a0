#!/usr/bin/env bash
# Builds, starts MariaDB with db/ and the AppServer stand-in, runs Client.exe under Mono (on the
# desktop, or under Xvfb where there is none) and stops the servers when Client.exe ends.
#   scripts/start.sh [--sample]   (--sample also loads the sample goods, cards and promotions)
set -euo pipefail
ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
cd "$ROOT"
export MONO_IOMAP=all

dotnet build Client.sln -nologo -v q
trap 'scripts/servers.sh stop >/dev/null 2>&1 || true' EXIT
scripts/servers.sh start "$@"
cd out
if [ -n "${DISPLAY:-}" ]; then
    mono Client.exe
else
    xvfb-run -a -s "-screen 0 1280x800x24" mono Client.exe
fi
