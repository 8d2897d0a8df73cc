#!/usr/bin/env bash
# Stand-in for the PICkit 3 programmer with a target chip: makes a raw pseudo-terminal linked at
# LINKPATH (open it as the programmer's link) and runs the stand-in on it in the foreground.
# Killing this script's process (it becomes socat) ends the stand-in too.
#
#   bash stubs/pickit3-stub.sh LINKPATH [--id 0xNNNN] [--external MV] [--ptg TEXT]
#
# Build the stand-in first: dotnet build stubs/PICkit3Stub/PICkit3Stub.csproj
# socat's EXEC splits the command at spaces and has no quoting for them, so option values may
# not hold whitespace, quotes or backslashes; other special characters are escaped here.
set -euo pipefail

if [ $# -lt 1 ]; then
    echo "usage: bash $0 LINKPATH [--id 0xNNNN] [--external MV] [--ptg TEXT]" >&2
    exit 2
fi
LINK="$1"
shift

DIR="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
EXE="$DIR/PICkit3Stub/bin/Debug/net48/PICkit3Stub.exe"
if [ ! -f "$EXE" ]; then
    echo "$EXE not found; build it with: dotnet build stubs/PICkit3Stub/PICkit3Stub.csproj" >&2
    exit 1
fi

# Escape socat's address characters (, : ! brackets ...) with a backslash.
ESCAPED=""
for ARG in "$EXE" "$@"; do
    if [[ "$ARG" =~ [[:space:]\"\'\\] ]]; then
        echo "option value [$ARG] holds whitespace, a quote or a backslash; socat EXEC cannot pass it" >&2
        exit 2
    fi
    ESCAPED+=" $(printf '%s' "$ARG" | sed -e 's/[^A-Za-z0-9_./+=@%^~-]/\\&/g')"
done

LINKESC="$(printf '%s' "$LINK" | sed -e 's/[^A-Za-z0-9_./+=@%^~-]/\\&/g')"
exec socat PTY,link="$LINKESC",rawer EXEC:"mono$ESCAPED"
