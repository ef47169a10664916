#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono (in Xvfb: some create controls).
set -euo pipefail
cd "$(dirname "$0")"
# The tests keep their settings apart and start as a program that has run before: no first-run
# registration and no update check, so nothing reaches for a server outside this machine.
export XDG_CONFIG_HOME="$(mktemp -d)"
mkdir -p "$XDG_CONFIG_HOME/SpotEditor"
echo '<config><checkStartupUpgrade>False</checkStartupUpgrade></config>' > "$XDG_CONFIG_HOME/SpotEditor/appConfig.xml"
# The upload tests use a local FTP server (Debian's python3-pyftpdlib) with a throw-away folder and
# user, stopped when the script ends.
export SPOTTER_FTP_HOST=127.0.0.1 SPOTTER_FTP_USER=spotter SPOTTER_FTP_PASSWORD="pw$RANDOM$RANDOM" SPOTTER_FTP_ROOT="$(mktemp -d)"
SPOTTER_FTP_PORT="$(/usr/bin/python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')"
export SPOTTER_FTP_PORT
/usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p "$SPOTTER_FTP_PORT" -u "$SPOTTER_FTP_USER" -P "$SPOTTER_FTP_PASSWORD" -d "$SPOTTER_FTP_ROOT" -w 2> /dev/null &
ftp_pid=$!
trap 'kill $ftp_pid; rm -rf "$SPOTTER_FTP_ROOT"' EXIT
dotnet build tests/Spotter.Tests.csproj -c Release -nologo -v q
for i in $(seq 50); do (: < /dev/tcp/127.0.0.1/"$SPOTTER_FTP_PORT") 2> /dev/null && break; sleep 0.2; done
# Mono's SerialPort opens the turntable stand-in's pseudo-terminal only with ptyfix.so preloaded.
gcc -shared -fPIC -o tests/bin/Release/net48/ptyfix.so stubs/turntable/ptyfix.c -ldl
cd tests/bin/Release/net48
LD_PRELOAD="$PWD/ptyfix.so" xvfb-run -a -s "-screen 0 1400x950x24" mono xunit.console.exe Spotter.Tests.dll -noappdomain -parallel none | tee ../../../xunit.log
awk '/Total:/ { gsub(",", ""); print $3 - $5 - $7 - $9 " passed, " $5 + $7 " failed, " $9 " skipped" }' ../../../xunit.log
