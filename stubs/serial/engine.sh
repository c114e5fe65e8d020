#!/bin/bash
# Stand-in for the engine computer: a pseudo-terminal linked as a serial port which, once the port
# is opened, sends the lines of a file, each ended by a carriage return, at a steady pace, then
# stays open and silent until it is stopped.
# Usage: engine.sh [lines file] [port link] [seconds between lines]
file=${1:-$(dirname "$0")/sample.txt}
link=${2:-/dev/ttyUSB0}
pace=${3:-0.5}
exec socat -U pty,link="$link",wait-slave,raw,echo=0 SYSTEM:"while read -r line; do printf '%s\\r' \"\$line\"; sleep $pace; done < '$file'",ignoreeof
