#!/usr/bin/env bash
# Starts GarroRix: MariaDB with the schema loaded (db/start-mariadb.sh), then the program under
# Mono on the current display (DISPLAY, e.g. :99 of an Xvfb).
set -euo pipefail
cd "$(dirname "$0")"
db/start-mariadb.sh
dotnet build GarroRix.csproj -nologo -v q
cd bin/Debug/net48
MONO_IOMAP=all exec mono GarroRix.exe
