#!/bin/sh
# Stand-in for the hospital's Oracle server: starts a PostgreSQL 15 cluster of its own on this
# machine only, creates the role and database that src/App.config names, adds the Oracle forms
# (oracle_setup.sql) and, once, the schema (db/schema.sql, and db/schema_month.sql in this
# month's schema, the user's name followed by MMYY). Safe to run again.
set -e
here=$(cd "$(dirname "$0")/.." && pwd)
bin=/usr/lib/postgresql/15/bin
data=${ATTACHFILE_PGDATA:-/tmp/attachfile-pgdata}
setting=$(sed -n 's/.*connectionString="Data Source=\([^"]*\)".*/\1/p' "$here/src/App.config")
port=$(echo "$setting" | sed 's/^[^:]*:\([0-9]*\)\/.*/\1/')
database=$(echo "$setting" | sed 's/^[^\/]*\/\([^;]*\);.*/\1/')
user=$(echo "$setting" | sed 's/.*User Id=\([^;]*\).*/\1/')
password=$(echo "$setting" | sed 's/.*Password=\([^;]*\).*/\1/')
# PostgreSQL refuses to run as root: the cluster runs as the postgres user then.
as_owner() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }
owner=$( [ "$(id -u)" = 0 ] && echo postgres || id -un)
if [ ! -f "$data/PG_VERSION" ]; then
    mkdir -p "$data" && chown "$owner" "$data"
    as_owner "$bin/initdb" -D "$data" -U postgres --auth-local=trust --auth-host=scram-sha-256 >/dev/null
fi
if ! as_owner "$bin/pg_ctl" -D "$data" status >/dev/null 2>&1; then
    as_owner "$bin/pg_ctl" -D "$data" -l "$data/server.log" -w \
        -o "-p $port -k /tmp -c listen_addresses=localhost" start >/dev/null
fi
sql() { PGOPTIONS='-c client_min_messages=warning' as_owner psql -h /tmp -p "$port" -U postgres -v ON_ERROR_STOP=1 -qAt "$@"; }
[ -n "$(sql -c "SELECT 1 FROM pg_roles WHERE rolname = '$user'")" ] ||
    sql -c "CREATE ROLE $user LOGIN PASSWORD '$password'"
[ -n "$(sql -c "SELECT 1 FROM pg_database WHERE datname = '$database'")" ] ||
    sql -c "CREATE DATABASE $database OWNER $user"
sql -d "$database" -f "$here/stubs/oracle_setup.sql"
load() {
    [ -n "$(sql -d "$database" -c "SELECT 1 FROM pg_namespace WHERE nspname = '$1'")" ] && return
    sql -d "$database" -c "CREATE SCHEMA $1 AUTHORIZATION $user"
    (echo "SET ROLE $user; SET search_path TO $1;"; cat "$2") | sql -d "$database"
}
load "$user" "$here/db/schema.sql"
load "$user$(date +%m%y)" "$here/db/schema_month.sql"
