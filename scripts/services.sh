#!/bin/bash
# Starts (up) or stops (down) what the programs and tests need on this machine:
# an X display (Xvfb :99 when there is none), the SQL Server stand-in (stubs/SqlServer), the mail server (dovecot)
# and the licence-server stand-in (stubs/LicenceServer, 127.0.0.1:8089, always refuses).
cd "$(dirname "$0")/.."
run=${SQLSTUB_DATA:-/tmp/sqlstub}
case "$1" in
up)
  if [ -z "$DISPLAY" ] || ! xdpyinfo -display "$DISPLAY" >/dev/null 2>&1; then
    if ! xdpyinfo -display :99 >/dev/null 2>&1; then
      (Xvfb :99 -screen 0 1280x1024x24 -nolisten tcp >/dev/null 2>&1 &)
      for i in $(seq 50); do xdpyinfo -display :99 >/dev/null 2>&1 && break; sleep 0.2; done
    fi
  fi
  [ -f stubs/SqlServer/run.sh ] && bash stubs/SqlServer/run.sh up
  [ -f stubs/Mail/run.sh ] && bash stubs/Mail/run.sh up
  if ! (echo > /dev/tcp/127.0.0.1/8089) 2>/dev/null; then
    mkdir -p "$run"; python3 stubs/LicenceServer/licence_server.py 8089 >/dev/null 2>&1 & echo $! > "$run/licence.pid"
  fi
  true ;;
down)
  [ -f "$run/licence.pid" ] && kill $(cat "$run/licence.pid") 2>/dev/null; rm -f "$run/licence.pid"
  [ -f stubs/Mail/run.sh ] && bash stubs/Mail/run.sh down
  [ -f stubs/SqlServer/run.sh ] && bash stubs/SqlServer/run.sh down
  true ;;
esac
