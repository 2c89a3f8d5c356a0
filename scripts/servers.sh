#!/usr/bin/env bash
# Starts and stops the servers the client needs on this machine: MariaDB (standing in for the
# store's SQL Server) with a private data folder under out/, loaded from db/, the
# application server stand-in out/AppServer.exe (build it first: dotnet build), and CUPS with
# cups-pdf as the default printer "PDF", which leaves each printed page as a PDF in out/pdf, and
# the payment gateways' and ERP member API's stand-in out/Gateway.exe on 127.0.0.1:8087.
#   scripts/servers.sh start [--sample]   (--sample or SAMPLE=1 also loads tests/data/sample.sql)
#   scripts/servers.sh stop
# Idempotent: start restarts nothing that runs, but always reloads the database; stop is safe
# when nothing runs.
set -euo pipefail

ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
OUT="$ROOT/out"
DATA="$OUT/mariadb"
SOCK="$OUT/mariadb.sock"
DB_PID="$OUT/mariadb.pid"
APP_PID="$OUT/appserver.pid"
GATEWAY_PID="$OUT/gateway.pid"
CUPS_PID="$OUT/cupsd.pid"
PDF_DIR="$OUT/pdf"
DB_PORT="${DB_PORT:-3407}"
APP_PORT="${APP_PORT:-8085}"
DATABASE=store

mysql_cli() { mysql --no-defaults --socket="$SOCK" -uroot "$@"; }

alive() { [ -f "$1" ] && kill -0 "$(cat "$1")" 2>/dev/null; }

port_open() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

start_mariadb() {
    if ! command -v mysqld >/dev/null 2>&1 && [ ! -x /usr/sbin/mysqld ]; then
        echo "servers: installing mariadb-server"
        apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mariadb-server >/dev/null
    fi
    export PATH="$PATH:/usr/sbin"
    if [ ! -d "$DATA/mysql" ]; then
        echo "servers: creating the data folder $DATA"
        mkdir -p "$DATA"
        mysql_install_db --no-defaults --datadir="$DATA" --user="$(id -un)" --auth-root-authentication-method=normal >"$OUT/mariadb-install.log" 2>&1 \
            || { cat "$OUT/mariadb-install.log"; exit 1; }
    fi
    if ! alive "$DB_PID"; then
        echo "servers: starting MariaDB on 127.0.0.1:$DB_PORT"
        # Non-strict mode, as SQL Server converts '' to 0 where a number is wanted.
        mysqld --no-defaults --datadir="$DATA" --socket="$SOCK" --pid-file="$DB_PID" \
            --port="$DB_PORT" --bind-address=127.0.0.1 --lower-case-table-names=1 \
            --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci \
            --sql-mode=NO_ENGINE_SUBSTITUTION \
            --log-error="$OUT/mariadb.err" --skip-log-bin --user="$(id -un)" >/dev/null 2>&1 &
        for _ in $(seq 1 60); do
            mysql_cli -e "select 1" >/dev/null 2>&1 && break
            sleep 0.5
        done
        mysql_cli -e "select 1" >/dev/null 2>&1 || { echo "servers: MariaDB did not start"; tail -20 "$OUT/mariadb.err"; exit 1; }
    fi
}

load_database() {
    echo "servers: loading database $DATABASE from db/"
    mysql_cli -e "drop database if exists \`$DATABASE\`; create database \`$DATABASE\` character set utf8mb4 collate utf8mb4_general_ci"
    local f
    for f in "$ROOT"/db/*.sql; do
        [ -e "$f" ] || continue
        mysql_cli --default-character-set=utf8mb4 "$DATABASE" <"$f" || { echo "servers: failed in $f"; exit 1; }
    done
    if [ "${SAMPLE:-0}" = 1 ]; then
        echo "servers: loading tests/data/sample.sql"
        mysql_cli --default-character-set=utf8mb4 "$DATABASE" <"$ROOT/tests/data/sample.sql" || { echo "servers: failed in sample.sql"; exit 1; }
    fi
}

start_appserver() {
    if alive "$APP_PID"; then return; fi
    [ -f "$OUT/AppServer.exe" ] || { echo "servers: $OUT/AppServer.exe is missing: run dotnet build first"; exit 1; }
    echo "servers: starting AppServer on 127.0.0.1:$APP_PORT"
    (cd "$OUT" && MONO_IOMAP=all exec mono "$OUT/AppServer.exe" >"$OUT/appserver.log" 2>&1) &
    echo $! >"$APP_PID"
    for _ in $(seq 1 60); do
        port_open "$APP_PORT" && return
        alive "$APP_PID" || break
        sleep 0.5
    done
    echo "servers: AppServer did not start"; cat "$OUT/appserver.log"; exit 1
}

start_gateway() {
    if alive "$GATEWAY_PID"; then return; fi
    [ -f "$OUT/Gateway.exe" ] || { echo "servers: $OUT/Gateway.exe is missing: run dotnet build first"; exit 1; }
    echo "servers: starting the gateway stand-in on 127.0.0.1:8087"
    (cd "$OUT" && exec mono "$OUT/Gateway.exe" >"$OUT/gateway.log" 2>&1) &
    echo $! >"$GATEWAY_PID"
    for _ in $(seq 1 60); do
        port_open 8087 && return
        alive "$GATEWAY_PID" || break
        sleep 0.5
    done
    echo "servers: the gateway stand-in did not start"; cat "$OUT/gateway.log"; exit 1
}

start_printer() {
    if ! command -v cupsd >/dev/null 2>&1 && [ ! -x /usr/sbin/cupsd ]; then
        echo "servers: installing cups"
        apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq cups printer-driver-cups-pdf >/dev/null
    fi
    export PATH="$PATH:/usr/sbin"
    mkdir -p "$PDF_DIR"
    sed -i -e "s|^#\?Out .*|Out $PDF_DIR|" -e "s|^#\?UserUMask .*|UserUMask 0000|" /etc/cups/cups-pdf.conf
    if ! lpstat -r 2>/dev/null | grep -q "is running"; then
        echo "servers: starting CUPS, printer PDF into $PDF_DIR"
        cupsd -f >/dev/null 2>&1 &
        echo $! >"$CUPS_PID"
        for _ in $(seq 1 40); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.25; done
    fi
    lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
    lpstat -d 2>/dev/null | grep -q ": PDF$" || lpadmin -d PDF
}

stop_all() {
    if alive "$GATEWAY_PID"; then
        kill "$(cat "$GATEWAY_PID")" 2>/dev/null || true
        echo "servers: gateway stand-in stopped"
    fi
    rm -f "$GATEWAY_PID"
    if alive "$APP_PID"; then
        kill "$(cat "$APP_PID")" 2>/dev/null || true
        for _ in $(seq 1 20); do alive "$APP_PID" || break; sleep 0.25; done
        alive "$APP_PID" && kill -9 "$(cat "$APP_PID")" 2>/dev/null || true
        echo "servers: AppServer stopped"
    fi
    rm -f "$APP_PID"
    if alive "$DB_PID"; then
        local pid; pid="$(cat "$DB_PID")"
        kill "$pid" 2>/dev/null || true
        for _ in $(seq 1 60); do kill -0 "$pid" 2>/dev/null || break; sleep 0.5; done
        echo "servers: MariaDB stopped"
    fi
    rm -f "$DB_PID"
    if alive "$CUPS_PID"; then
        kill "$(cat "$CUPS_PID")" 2>/dev/null || true
        echo "servers: CUPS stopped"
    fi
    rm -f "$CUPS_PID"
}

case "${1:-}" in
    start)
        [ "${2:-}" = "--sample" ] && SAMPLE=1
        mkdir -p "$OUT"
        start_mariadb
        load_database
        start_printer
        start_appserver
        start_gateway
        ;;
    stop)
        stop_all
        ;;
    *)
        echo "usage: $0 start [--sample] | stop" >&2
        exit 2
        ;;
esac
