#!/usr/bin/env bash
# Builds if needed, starts the head-office stand-in (stubs/HeadOffice) on 127.0.0.1:8765, then the
# POS from its output folder through a copy of the Mono runtime named VelleRa (the POS looks its
# own process up by that name), with MONO_IOMAP=all for the code's backslash paths, and beside it
# the data console NorlaDor through a runtime copy named NorlaDor (so the POS finds it by name and
# does not start a second one). Without a display it runs under xvfb-run.
cd "$(dirname "$0")"
ROOT=$(pwd)
OUT="$ROOT/POS/bin/Debug"
dotnet build NorlaDor/NorlaDor.csproj -nologo -v q || exit 1
dotnet build stubs/HeadOffice/HeadOffice.csproj -nologo -v q || exit 1
(cd stubs/HeadOffice/bin/Debug && exec mono HeadOffice.exe 8765) &
HO_PID=$!
trap 'kill $HO_PID 2>/dev/null' EXIT
sleep 2
cp "$(command -v mono-sgen)" "$OUT/VelleRa"
cp "$(command -v mono-sgen)" "$OUT/NorlaDor"
cd "$OUT"
export MONO_IOMAP=all
export FONTCONFIG_FILE="$ROOT/fonts.conf"
RUN='./VelleRa VelleRa.exe "$@" & POS_PID=$!; sleep 3; ./NorlaDor NorlaDor.exe & wait $POS_PID'
if [ -z "$DISPLAY" ]; then
    xvfb-run -a -s "-screen 0 1280x1024x24" bash -c "$RUN" start-pos "$@"
else
    bash -c "$RUN" start-pos "$@"
fi
