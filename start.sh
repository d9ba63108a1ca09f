#!/bin/bash
# Starts the program: builds it if needed, then runs it under Mono (inside xvfb-run when there is no display).
set -e
cd "$(dirname "$0")"
dotnet build Userinterface/Userinterface.csproj -c Release -nologo -v q
exe=Userinterface/bin/Release/net48/Userinterface.exe; [ -n "$BUILDROOT" ] && exe="$BUILDROOT/bin/Userinterface/Release/net48/Userinterface.exe"
xvfb=""; [ -z "$DISPLAY" ] && xvfb="xvfb-run -a"
# Run from the program's folder, as on Windows: its log file is written to the working directory.
cd "$(dirname "$exe")"
export MONO_IOMAP=all
exec $xvfb mono Userinterface.exe "$@"
