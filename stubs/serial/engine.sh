#!/bin/bash
# Stand-in for the engine computer: a pseudo-terminal linked as a serial port which, once the port
# is opened, sends the lines of a file, each ended by a carriage return, at a steady pace, then
# stays open and silent. Each time the port is closed it starts afresh, until it is stopped.
# Usage: engine.sh [lines file] [port link] [seconds between lines]
file=${1:-$(dirname "$0")/sample.txt}
link=${2:-/dev/ttyUSB0}
pace=${3:-0.5}
trap 'kill $socat; exit' TERM INT
while true; do
    socat pty,link="$link",wait-slave,raw,echo=0 SYSTEM:"while read -r line; do printf '%s\\r' \"\$line\"; sleep $pace; done < '$file'",ignoreeof &
    socat=$!
    wait $socat
done
