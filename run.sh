#!/usr/bin/env bash
# ./run.sh test   installs what is missing, starts PostgreSQL with the register schema, builds
#                 everything and runs the tests under Xvfb.
# ./run.sh start  the same setup, then the logging/update server stand-in and the program, with
#                 the settings from stubs/ (under Xvfb when there is no display).
set -euo pipefail
cd "$(dirname "$0")"
APP=Rfid.App/bin/Debug/net48
DB=stubs/Oracle.ManagedDataAccess
PACKAGES="mono-devel libmono-system-windows-forms4.0-cil xvfb xauth gcc postgresql fonts-nanum"

install_missing() {
    local missing="" p
    for p in $PACKAGES; do
        dpkg-query -W -f='${Status}' "$p" 2>/dev/null | grep -q "install ok installed" || missing="$missing $p"
    done
    if [ -n "$missing" ]; then
        apt-get update -q
        DEBIAN_FRONTEND=noninteractive apt-get install -y -q $missing
    fi
}

# PostgreSQL on 127.0.0.1:5432, role and database "rfid" (password "rfid"); the schema and seed
# are loaded when the register tables are not there yet.
start_database() {
    local version
    version=$(ls /usr/lib/postgresql | sort -n | tail -1)
    pg_lsclusters -h | grep -q "^$version main" || pg_createcluster "$version" main
    pg_ctlcluster "$version" main status >/dev/null || pg_ctlcluster "$version" main start
    su postgres -c "psql -q" <<'SQL'
SELECT 'CREATE ROLE rfid LOGIN PASSWORD ''rfid''' WHERE NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'rfid')\gexec
SELECT 'CREATE DATABASE rfid OWNER rfid' WHERE NOT EXISTS (SELECT FROM pg_database WHERE datname = 'rfid')\gexec
SQL
    if [ "$(PGPASSWORD=rfid psql -h 127.0.0.1 -U rfid -d rfid -tAc "SELECT to_regclass('slfanrfidmaster') IS NULL")" = t ]; then
        PGPASSWORD=rfid psql -h 127.0.0.1 -U rfid -d rfid -q -v ON_ERROR_STOP=1 -f $DB/schema.sql -f $DB/seed.sql
    fi
}

install_missing
start_database
dotnet build Rfid.slnx -nologo -v q

case "${1:-}" in
test)
    # The test host runs from the SDK's folder: the printer stand-in is found through LD_LIBRARY_PATH.
    LD_LIBRARY_PATH="$PWD/tests/Rfid.Tests/bin/Debug/net48" xvfb-run -a -s "-screen 0 1600x1200x24" \
        dotnet test Rfid.slnx --no-build -nologo --blame-hang-timeout 5m
    ;;
start)
    cp -n stubs/RFIDConfig.xml stubs/UpdateConfig.xml stubs/UploadServer.config $APP/
    mono stubs/LogServer/bin/Debug/net48/LogServer.exe http://127.0.0.1:8089/ stubs/LogServer/update "$APP/logserver.log" &
    trap 'kill $!' EXIT
    cd $APP
    if [ -n "${DISPLAY:-}" ]; then
        MONO_IOMAP=all mono Rfid.App.exe
    else
        MONO_IOMAP=all xvfb-run -a -s "-screen 0 1600x1200x24" mono Rfid.App.exe
    fi
    ;;
*)
    echo "usage: $0 test|start" >&2
    exit 2
    ;;
esac
