#!/usr/bin/env bash
# Builds if needed, starts the head-office stand-in (stubs/HeadOffice) on 127.0.0.1:8765, then the
# POS from its output folder through a copy of the Mono runtime named VelleRa (the POS looks its
# own process up by that name), with MONO_IOMAP=all for the code's backslash paths.
# Without a display it runs under xvfb-run.
cd "$(dirname "$0")"
ROOT=$(pwd)
OUT="$ROOT/003_POS/bin/Debug"
dotnet build 003_POS/POS.csproj -nologo -v q || exit 1
if [ -f stubs/HeadOffice/HeadOffice.csproj ]; then
    dotnet build stubs/HeadOffice/HeadOffice.csproj -nologo -v q || exit 1
    HO_EXE=$(ls stubs/HeadOffice/bin/Debug/HeadOffice.exe)
    (cd "$(dirname "$HO_EXE")" && exec mono HeadOffice.exe 8765) &
    HO_PID=$!
    trap 'kill $HO_PID 2>/dev/null' EXIT
    sleep 2
fi
cp "$(command -v mono-sgen)" "$OUT/VelleRa"
cd "$OUT"
export MONO_IOMAP=all
if [ -z "$DISPLAY" ]; then
    xvfb-run -a -s "-screen 0 1280x1024x24" ./VelleRa VelleRa.exe "$@"
else
    ./VelleRa VelleRa.exe "$@"
fi
