#!/usr/bin/env bash
# Starts NorlaDor, the tray data console, beside a running POS (start-pos.sh): it works in the POS's
# output folder on data/VelleRa.db and closes itself when no process named VelleRa runs. It runs
# through a copy of the Mono runtime named NorlaDor, so the POS finds it by name. The head-office
# stand-in is started too when nothing answers on 127.0.0.1:8765.
cd "$(dirname "$0")"
ROOT=$(pwd)
OUT="$ROOT/POS/bin/Debug"
dotnet build NorlaDor/NorlaDor.csproj -nologo -v q || exit 1
if ! curl -s -o /dev/null http://127.0.0.1:8765/Interfaces/POSWebServiceEx.asmx; then
    dotnet build stubs/HeadOffice/HeadOffice.csproj -nologo -v q || exit 1
    (cd stubs/HeadOffice/bin/Debug && exec mono HeadOffice.exe 8765) &
    HO_PID=$!
    trap 'kill $HO_PID 2>/dev/null' EXIT
    sleep 2
fi
cp "$(command -v mono-sgen)" "$OUT/NorlaDor"
cd "$OUT"
export MONO_IOMAP=all
export FONTCONFIG_FILE="$ROOT/fonts.conf"
if [ -z "$DISPLAY" ]; then
    xvfb-run -a ./NorlaDor NorlaDor.exe "$@"
else
    ./NorlaDor NorlaDor.exe "$@"
fi
