#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono (in Xvfb: some create controls).
set -euo pipefail
cd "$(dirname "$0")"
export XDG_CONFIG_HOME="$(mktemp -d)"
dotnet build tests/Spotter.Tests.csproj -c Release -nologo -v q
cd tests/bin/Release/net48
xvfb-run -a -s "-screen 0 1400x950x24" mono xunit.console.exe Spotter.Tests.dll -noappdomain -parallel none | tee ../../../xunit.log
awk '/Total:/ { gsub(",", ""); print $3 - $5 - $7 - $9 " passed, " $5 + $7 " failed, " $9 " skipped" }' ../../../xunit.log
