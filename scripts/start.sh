#!/bin/bash
# Builds and installs (scripts/install.sh), then starts the EStats stand-in (127.0.0.1:8787), the service
# EPPkrn under mono-service and the GUI under Xvfb ($XVFB_DISPLAY, default :99; or on $DISPLAY when set).
# scripts/stop.sh stops them.
set -e
repo=$(cd "$(dirname "$0")/.." && pwd)
INST="/ESET/ESET PSA Plug-in"
RUN=/ESET/run                         # pid files and output of what is started here (mono-service takes no spaces)
export ESTATS_PORT=${ESTATS_PORT:-8787} MONO_IOMAP=all
bash "$repo/scripts/stop.sh"
bash "$repo/scripts/install.sh"
mkdir -p "$RUN"
python3 "$repo/stubs/EStatsServer/estats_server.py" $ESTATS_PORT > "$RUN/estats.log" 2>&1 &
echo $! > "$RUN/estats.pid"
(cd "$INST" && mono-service -l:$RUN/EPPkrn.pid -d:. -m:EPPkrn EPPkrn.exe)
if [ -z "$DISPLAY" ]; then
    export DISPLAY=${XVFB_DISPLAY:-:99}
    Xvfb $DISPLAY -screen 0 2560x1440x24 > "$RUN/xvfb.log" 2>&1 &
    echo $! > "$RUN/xvfb.pid"
    sleep 1
fi
(cd "$INST" && exec mono EPPgui.exe > "$RUN/gui.log" 2>&1) &
echo $! > "$RUN/gui.pid"
echo "Started: EStats stand-in on 127.0.0.1:$ESTATS_PORT, service EPPkrn, GUI on $DISPLAY. Output in $RUN"
