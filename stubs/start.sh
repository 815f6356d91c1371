#!/usr/bin/env bash
# Starts the launcher against the stand-ins of stubs/: builds it, registers the simulator's install
# (stubs/build/simulator, copied from the sample install at the first start and kept afterwards)
# and its devices, starts the squadron's FTP and web servers on a folder of /tmp and the other
# player's port tester, then runs the launcher (under Xvfb when there is no display) from its own
# folder, as its update and settings code expects, with stubs/build/windows as Windows' folder.
set -eu
cd "$(dirname "$0")/.."
STATE=${TALSAVO_SERVERS_STATE:-/tmp/talsavo-servers}
dotnet build src -v q -nologo
[ -d stubs/build/simulator ] || cp -r stubs/build/install stubs/build/simulator
bash stubs/register.sh stubs/build/simulator
bash stubs/servers.sh start /tmp/talsavo-web
[ -f "$STATE/porttester.pid" ] && kill "$(cat "$STATE/porttester.pid")" 2>/dev/null || true
python3 stubs/porttester.py &
echo $! > "$STATE/porttester.pid"
if [ -z "${DISPLAY:-}" ]; then
    Xvfb :5 -screen 0 1280x900x24 & sleep 1
    export DISPLAY=:5
fi
export windir=$PWD/stubs/build/windows
cd src/bin/Debug/net48
MONO_IOMAP=all exec mono TalsaVo.exe
