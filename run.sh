#!/usr/bin/env bash
# Builds, tests and starts the BMS tool on Debian: Mono, Xvfb and the device stand-in of stubs/.
#   ./run.sh test    build everything and run the tests (prints xunit's summary)
#   ./run.sh start   start the device stand-in on /dev/ttyUSB0 and the program
set -eo pipefail
cd "$(dirname "$0")"
ROOT=$PWD
OUT=$ROOT/src/bin/Debug

deps() {
    local need=""
    for p in mono-complete xvfb xauth openbox socat gcc fonts-wqy-microhei; do
        dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
    done
    [ -z "$need" ] && return 0
    local sudo=""
    [ "$(id -u)" = 0 ] || sudo=sudo
    $sudo apt-get update -qq
    DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y -qq $need >/dev/null
}

# Runs a Mono program with the pty shim; where no display is set, under Xvfb with a window manager.
mono_run() {
    local cmd=(env MONO_IOMAP=all LD_PRELOAD="$OUT/ptyshim.so" mono "$@")
    if [ -n "$DISPLAY" ]; then
        "${cmd[@]}"
    else
        xvfb-run -a -s "-screen 0 1600x1000x24" sh -c 'openbox >/dev/null 2>&1 & exec "$@"' sh "${cmd[@]}"
    fi
}

case "${1:-start}" in
    test)
        deps
        dotnet build tests/BMS.Tests.csproj -nologo -v q
        mono_run tests/bin/Debug/xunit.console.exe tests/bin/Debug/BMS.Tests.dll -noappdomain -parallel none "${@:2}"
        ;;
    start)
        deps
        dotnet build src/BMS.csproj -nologo -v q
        stubs/device.sh start stubs/device-state.json /dev/ttyUSB0
        trap '"$ROOT"/stubs/device.sh stop' EXIT
        cd "$OUT" && mono_run BMS.exe
        ;;
    *)
        echo "usage: $0 test|start" >&2
        exit 2
        ;;
esac
