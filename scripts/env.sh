# The environment every program and test runs in (sourced by start.sh and test.sh).
export LANG=cs_CZ.UTF-8 LC_ALL=cs_CZ.UTF-8 MONO_IOMAP=all
if [ -z "$DISPLAY" ] || ! xdpyinfo -display "$DISPLAY" >/dev/null 2>&1; then export DISPLAY=:99; fi
