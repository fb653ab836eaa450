#!/usr/bin/env bash
# Builds the program and its tests on a clean checkout, brings up the database, and runs every
# test under Mono on a virtual display.
set -e
cd "$(dirname "$0")"
dotnet build tests/RetailPOS.Tests/RetailPOS.Tests.csproj -v q -nologo
bash scripts/db.sh
bash scripts/printer.sh
source stubs/gateway.sh
source scripts/ftp.sh
source stubs/clock.sh tests/RetailPOS.Tests/bin/Debug/net48
runner=$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48)
MONO_IOMAP=all xvfb-run -a mono "$runner/xunit.console.exe" tests/RetailPOS.Tests/bin/Debug/net48/RetailPOS.Tests.dll -noshadow -parallel none
