#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono (in Xvfb: some create controls).
set -euo pipefail
cd "$(dirname "$0")"
# The tests keep their settings apart and start as a program that has run before: no first-run
# registration and no update check, so nothing reaches for a server outside this machine.
export XDG_CONFIG_HOME="$(mktemp -d)"
mkdir -p "$XDG_CONFIG_HOME/SpotEditor"
echo '<config><checkStartupUpgrade>False</checkStartupUpgrade></config>' > "$XDG_CONFIG_HOME/SpotEditor/appConfig.xml"
dotnet build tests/Spotter.Tests.csproj -c Release -nologo -v q
# Mono's SerialPort opens the turntable stand-in's pseudo-terminal only with ptyfix.so preloaded.
gcc -shared -fPIC -o tests/bin/Release/net48/ptyfix.so stubs/turntable/ptyfix.c -ldl
cd tests/bin/Release/net48
LD_PRELOAD="$PWD/ptyfix.so" xvfb-run -a -s "-screen 0 1400x950x24" mono xunit.console.exe Spotter.Tests.dll -noappdomain -parallel none | tee ../../../xunit.log
awk '/Total:/ { gsub(",", ""); print $3 - $5 - $7 - $9 " passed, " $5 + $7 " failed, " $9 " skipped" }' ../../../xunit.log
