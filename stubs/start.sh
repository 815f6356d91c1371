#!/usr/bin/env bash
# Starts the launcher against the stand-ins of stubs/: builds it, registers the sample install
# (stubs/build/install) and its devices, starts the squadron's FTP and web servers on a folder of
# /tmp and the other player's port tester, then runs the launcher (under Xvfb when there is no
# display) from its own folder, as its update and settings code expects.
set -eu
cd "$(dirname "$0")/.."
dotnet build src -v q -nologo
bash stubs/register.sh stubs/build/install
bash stubs/servers.sh start /tmp/talsavo-web
pkill -f stubs/porttester.py || true
python3 stubs/porttester.py & 
if [ -z "${DISPLAY:-}" ]; then
    Xvfb :5 -screen 0 1280x900x24 & sleep 1
    export DISPLAY=:5
fi
cd src/bin/Debug/net48
MONO_IOMAP=all exec mono TalsaVo.exe
