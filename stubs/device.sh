#!/bin/sh
# device.sh - starts/stops the stand-in for the BMS board on a serial line: a socat pty pair whose
# program end is linked where Mono lists serial ports (default /dev/ttyUSB0) and whose other end
# is served by stubs/bms_device.py with the given state file.
#   stubs/device.sh start STATE [LINK] [LOG]   prints "socat=PID device=PID" and keeps them in $PIDS
#   stubs/device.sh stop                       stops exactly those two processes
# Environment: BMS_DEV_TTY (device end, default /tmp/bms-dev), BMS_DEV_PIDS (default /tmp/bms-device.pids).
DIR=$(cd "$(dirname "$0")" && pwd)
DEV=${BMS_DEV_TTY:-/tmp/bms-dev}
PIDS=${BMS_DEV_PIDS:-/tmp/bms-device.pids}
case "$1" in
start)
    [ -n "$2" ] || { echo "usage: $0 start STATE [LINK] [LOG]" >&2; exit 2; }
    LINK=${3:-/dev/ttyUSB0}
    socat pty,raw,echo=0,link="$LINK" pty,raw,echo=0,link="$DEV" 2>/dev/null &
    SOCAT=$!
    i=0
    while [ ! -e "$LINK" ] || [ ! -e "$DEV" ]; do
        i=$((i + 1)); [ $i -gt 50 ] && { kill $SOCAT; echo "socat did not create $LINK/$DEV" >&2; exit 1; }
        sleep 0.1
    done
    python3 "$DIR/bms_device.py" --tty "$DEV" --state "$2" --peer "$LINK" ${4:+--log "$4"} &
    echo "$SOCAT $!" > "$PIDS"
    echo "socat=$SOCAT device=$!"
    ;;
stop)
    [ -f "$PIDS" ] || exit 0
    for p in $(cat "$PIDS"); do kill "$p" 2>/dev/null; done
    rm -f "$PIDS"
    ;;
*)
    echo "usage: $0 start STATE [LINK] [LOG] | stop" >&2; exit 2 ;;
esac
