#!/bin/bash
# Starts one program of the suite under Mono: scripts/start.sh EvvoVel|CyreTec|RalnoRia|Updater [arguments]
# (builds it if needed, starts Xvfb when there is no display and the stand-ins the programs need).
cd "$(dirname "$0")/.."
prog=$1; shift
[ -f out/$prog.exe ] || dotnet build Dochazka.slnx -v q -nologo >/dev/null
source scripts/env.sh
bash scripts/services.sh up
exec mono out/$prog.exe "$@"
