#!/usr/bin/env bash
# Makes the SILO database ready: installs PostgreSQL where initdb is absent, creates a cluster owned
# by user postgres outside the repo, starts it on 127.0.0.1:55432, creates database "silo" and loads
# src/BusinessLogic/EntitiesContext/SILOEntities.sql. Running it again does no harm.
set -euo pipefail
cd "$(dirname "$0")/.."
PORT=55432
DATA=/var/lib/postgresql/silo-data
if ! ls /usr/lib/postgresql/*/bin/initdb >/dev/null 2>&1; then
    apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y postgresql
fi
BIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -n 1)
as_postgres() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }
if [ ! -f "$DATA/PG_VERSION" ]; then
    mkdir -p "$DATA" && chown postgres: "$DATA"
    as_postgres "$BIN/initdb" -D "$DATA" -U postgres --auth=trust >/dev/null
fi
if ! as_postgres "$BIN/pg_ctl" -D "$DATA" status >/dev/null; then
    as_postgres "$BIN/pg_ctl" -D "$DATA" -w -l "$DATA/server.log" -o "-h 127.0.0.1 -p $PORT -k $DATA" start
fi
export PGOPTIONS="-c client_min_messages=warning"
PSQL=("$BIN/psql" -h 127.0.0.1 -p $PORT -U postgres -v ON_ERROR_STOP=1 -q)
"${PSQL[@]}" -tAc "SELECT 1 FROM pg_database WHERE datname = 'silo'" | grep -q 1 || "${PSQL[@]}" -c "CREATE DATABASE silo"
"${PSQL[@]}" -d silo -f src/BusinessLogic/EntitiesContext/SILOEntities.sql
