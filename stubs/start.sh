#!/bin/bash
# Starts the stand-in PICkit 3 (a stand-in for the programmer with a target chip, see
# pickit3-stub.sh) at the path PICkit3.exe.config names, puts the placeholder firmware of
# stubs/firmware beside the program, and runs the program on it.
# Usage: bash stubs/start.sh [/debug] [/fastinit] [-- stand-in options: --id 0xNNNN --external MV --ptg TEXT]
DIR="$(cd "$(dirname "$0")" && pwd)"
BIN="$DIR/../src/bin/Debug/net48"
ARGS=()
while [ $# -gt 0 ] && [ "$1" != "--" ]; do ARGS+=("$1"); shift; done
[ "$1" = "--" ] && shift

cp "$DIR"/firmware/* "$BIN"/
rm -f "$BIN/PICkit3.hid"
bash "$DIR/pickit3-stub.sh" "$BIN/PICkit3.hid" "$@" &
STUB=$!
trap 'kill $STUB 2>/dev/null' EXIT
for i in $(seq 100); do [ -e "$BIN/PICkit3.hid" ] && break; sleep 0.1; done
mono "$BIN/PICkit3.exe" "${ARGS[@]}"
