#!/usr/bin/env bash
# Starts the till: builds it, brings up its database, and opens the main window as the seeded
# administrator (user 1; another user id may be given). Without a display it runs on Xvfb :99.
set -e
cd "$(dirname "$0")"
dotnet build src/RetailPOS.csproj -v q -nologo >/dev/null
bash scripts/db.sh
bash scripts/printer.sh
source stubs/gateway.sh
source scripts/ftp.sh
if [ -z "$DISPLAY" ]; then
  Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &
  export DISPLAY=:99
fi
source stubs/clock.sh src/bin/Debug/net48
cd src/bin/Debug/net48
mkdir -p "EOD Reports" TEMP
MONO_IOMAP=all mono RetailPOS.exe "${1:-1}"
