#!/bin/bash
# Stops what scripts/start.sh started, by its pid files: the GUI, the service, Xvfb and the EStats stand-in.
RUN=/ESET/run
for p in gui EPPkrn xvfb estats; do
    [ -s "$RUN/$p.pid" ] && kill $(cat "$RUN/$p.pid") 2>/dev/null
    rm -f "$RUN/$p.pid"
done
exit 0
