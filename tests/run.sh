#!/usr/bin/env bash
# Builds the program, the stand-ins and the tests, then runs every test under Xvfb with Mono.
# The program keeps its data under the Documents folder, $HOME under Mono: the tests get a new
# temporary one (after the build, which keeps the real one for NuGet), and so does Mono's registry,
# which the kit stand-in and the program share.
set -euo pipefail
cd "$(dirname "$0")/.."
gcc -shared -fPIC -O2 -o stubs/modemlines/libmodemlines.so stubs/modemlines/modemlines.c -ldl
dotnet build tests/SolviDex.Tests.csproj
export HOME=$(mktemp -d)
MONO_REGISTRY_PATH="$HOME/registry" MONO_IOMAP=all LD_PRELOAD="$PWD/stubs/modemlines/libmodemlines.so" \
  xvfb-run -a dotnet test tests/SolviDex.Tests.csproj --no-build "$@"
