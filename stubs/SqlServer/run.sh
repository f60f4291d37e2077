#!/bin/bash
# Stand-in for Microsoft SQL Server used to run the suite on Linux: builds the stand-in, creates and starts
# a private PostgreSQL cluster, then starts the stand-in on 127.0.0.1:1433 (TDS).
# Usage: bash stubs/SqlServer/run.sh up|down     (idempotent; works as root from a fresh clone)
set -e
HERE="$(cd "$(dirname "$0")" && pwd)"
export SQLSTUB_DATA="${SQLSTUB_DATA:-/tmp/sqlstub}"
export SQLSTUB_PGPORT="${SQLSTUB_PGPORT:-54329}"
PORT="${SQLSTUB_PORT:-1433}"
PGBIN="${PGBIN:-$(ls -d /usr/lib/postgresql/*/bin 2>/dev/null | sort -V | tail -1)}"
PGDATA="$SQLSTUB_DATA/pg"
DLL="$HERE/bin/Release/net10.0/SqlServerStandIn.dll"
as_pg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }
listening() { (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null; }

up() {
  mkdir -p "$SQLSTUB_DATA"; chmod 755 "$SQLSTUB_DATA"
  if [ ! -f "$DLL" ] || [ -n "$(find "$HERE" -maxdepth 1 \( -name '*.cs' -o -name '*.csproj' \) -newer "$DLL")" ]; then
    (cd "$HERE" && dotnet build -c Release -nologo -v q -clp:ErrorsOnly >"$SQLSTUB_DATA/build.log" 2>&1) || { cat "$SQLSTUB_DATA/build.log"; exit 1; }
  fi
  if [ ! -f "$PGDATA/PG_VERSION" ]; then
    mkdir -p "$PGDATA"; [ "$(id -u)" = 0 ] && chown postgres: "$PGDATA"
    as_pg "$PGBIN/initdb" -D "$PGDATA" -U postgres --auth=trust -E UTF8 --locale=C.UTF-8 >"$SQLSTUB_DATA/initdb.log" 2>&1 \
      || { cat "$SQLSTUB_DATA/initdb.log"; exit 1; }
  fi
  if ! as_pg "$PGBIN/pg_ctl" -D "$PGDATA" status >/dev/null 2>&1; then
    as_pg "$PGBIN/pg_ctl" -D "$PGDATA" -w -l "$PGDATA/server.log" \
      -o "-p $SQLSTUB_PGPORT -k $PGDATA -c listen_addresses=127.0.0.1 -c fsync=off -c max_connections=300" start >/dev/null
  fi
  if ! listening; then
    nohup dotnet "$DLL" >"$SQLSTUB_DATA/standin.log" 2>&1 &
    echo $! >"$SQLSTUB_DATA/standin.pid"
    for i in $(seq 1 150); do listening && break; kill -0 "$(cat "$SQLSTUB_DATA/standin.pid")" 2>/dev/null || break; sleep 0.2; done
    listening || { echo "SQL Server stand-in did not start:"; tail -20 "$SQLSTUB_DATA/standin.log"; exit 1; }
  fi
}
down() {
  if [ -f "$SQLSTUB_DATA/standin.pid" ]; then kill "$(cat "$SQLSTUB_DATA/standin.pid")" 2>/dev/null || true; rm -f "$SQLSTUB_DATA/standin.pid"; fi
  if [ -f "$PGDATA/PG_VERSION" ]; then as_pg "$PGBIN/pg_ctl" -D "$PGDATA" -m fast stop >/dev/null 2>&1 || true; fi
}
case "$1" in up) up ;; down) down ;; *) echo "usage: $0 up|down"; exit 2 ;; esac
