#!/usr/bin/env bash
# Builds GarroRix and its tests and runs them under Mono, with MariaDB (db/start-mariadb.sh)
# and, when no display is set, a virtual X display (xvfb-run).
set -euo pipefail
cd "$(dirname "$0")"
db/start-mariadb.sh
export MONO_IOMAP=all
dotnet build tests/GarroRix.Tests -nologo -v q
runner=$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48" -name xunit.console.exe)
run=(mono "$runner" tests/GarroRix.Tests/bin/Debug/net48/GarroRix.Tests.dll -noshadow -xml /tmp/garrorix-tests.xml)
if [ -z "${DISPLAY:-}" ]; then
    run=(xvfb-run -a -s "-screen 0 1280x900x24" "${run[@]}")
fi
"${run[@]}"
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse('/tmp/garrorix-tests.xml').getroot().find('assembly')
print(f"{int(a.get('passed'))} passed, {int(a.get('failed'))} failed, {int(a.get('skipped'))} skipped")
PY
