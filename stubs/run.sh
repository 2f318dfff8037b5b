#!/bin/bash
# Start command for users: builds SolviDex and the kit stand-ins, starts two simulated kits in a run folder and runs the app there under Mono.
# Usage: stubs/run.sh [RUN_FOLDER [CULTURE]]   (RUN_FOLDER defaults to $HOME/solvidex-run; CULTURE, e.g. ja, goes to the app)
set -e
STUBS=$(cd "$(dirname "$0")" && pwd)
ROOT=$(dirname "$STUBS")
RUN=${1:-$HOME/solvidex-run}
shift || true

dotnet build "$ROOT/src/SolviDex.csproj" -nologo -v q
dotnet build "$STUBS/ObsanixKit/ObsanixKit.csproj" -nologo -v q
gcc -shared -fPIC -O2 -o "$STUBS/modemlines/libmodemlines.so" "$STUBS/modemlines/modemlines.c" -ldl

mkdir -p "$RUN"
cd "$RUN"
# The kits' BTMUSB address and the app's lookup of it share Mono's registry, kept in the run folder.
export MONO_REGISTRY_PATH="$RUN/registry"

# One "Eb" kit on BTHENUM (ID in flash bank 4) and one STX-ID kit on BTMUSB.
mono "$STUBS/ObsanixKit/bin/Debug/net48/ObsanixKit.exe" \
    COM3,Eb01.00.00,00124B3B7C01,A00001 COM4,V2.00.0000,00124B3B7C02,B00002,usb > kit.out 2> kit.log &
KIT=$!
trap 'kill $KIT 2>/dev/null; wait $KIT 2>/dev/null' EXIT
trap 'exit 130' INT TERM
for i in $(seq 100); do
    grep -qx ready kit.out 2>/dev/null && break
    kill -0 $KIT 2>/dev/null || { cat kit.log >&2; echo "kit simulator failed" >&2; exit 1; }
    sleep 0.1
done
grep -qx ready kit.out || { echo "kit simulator not ready" >&2; exit 1; }

MONO_IOMAP=all LD_PRELOAD="$STUBS/modemlines/libmodemlines.so" mono "$ROOT/src/bin/Debug/net48/SolviDex.exe" "$@"
