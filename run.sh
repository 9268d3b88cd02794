#!/usr/bin/env bash
# ./run.sh test  : installs what is missing, builds, starts PostgreSQL, the SQL Server stand-in and the site, runs the tests, stops them
# ./run.sh start : the same start, then serves the site at http://127.0.0.1:8080 until Ctrl+C
set -euo pipefail
cd "$(dirname "$0")"
RAIZ=$PWD
SITE=$RAIZ/Blog.Web
LOGS=$RAIZ/obj/logs
export MONO_IOMAP=all DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1
mkdir -p "$LOGS"

instalar() {
    local faltam=()
    command -v mono >/dev/null || faltam+=(mono-complete)
    command -v fastcgi-mono-server4 >/dev/null || faltam+=(mono-fastcgi-server4)
    command -v nginx >/dev/null || faltam+=(nginx-light)
    [ -x /usr/lib/postgresql/15/bin/postgres ] || faltam+=(postgresql)
    if [ ${#faltam[@]} -gt 0 ]; then
        apt-get update
        DEBIAN_FRONTEND=noninteractive apt-get install -y "${faltam[@]}"
    fi
    [ -d "$SITE/node_modules/emodal" ] || (cd "$SITE" && npm install --no-audit --no-fund --no-package-lock)
}

compilar() {
    dotnet build "$SITE/Blog.Web.csproj" -nologo -v q
    dotnet build "$RAIZ/stubs/SqlServer/SqlServer.csproj" -nologo -v q -o "$RAIZ/obj/SqlServer"
}

PIDS=()
parar() {
    for p in "${PIDS[@]}"; do kill "$p" 2>/dev/null || true; done
    nginx -c "$LOGS/nginx.conf" -s stop 2>/dev/null || true
    pg_ctlcluster 15 main stop 2>/dev/null || true
}

esperar() { # porta
    for _ in $(seq 1 60); do (echo >/dev/tcp/127.0.0.1/$1) 2>/dev/null && return 0; sleep 1; done
    echo "porta $1 não respondeu"; return 1
}

banco() {
    pg_ctlcluster 15 main start 2>/dev/null || true
    esperar 5432
    runuser -u postgres -- psql -qtc "SELECT 1 FROM pg_roles WHERE rolname = 'blog'" | grep -q 1 \
        || runuser -u postgres -- psql -qc "CREATE ROLE blog LOGIN PASSWORD 'blog'"
    if ! runuser -u postgres -- psql -qtc "SELECT 1 FROM pg_database WHERE datname = 'dbblog'" | grep -q 1; then
        runuser -u postgres -- psql -qc "CREATE DATABASE dbblog OWNER blog"
        PGPASSWORD=blog psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U blog -d dbblog -f "$RAIZ/Blog.Classe/sql/dbblog.sql"
    fi
    dotnet "$RAIZ/obj/SqlServer/SqlServer.dll" >"$LOGS/sqlserver.log" 2>&1 &
    PIDS+=($!)
    esperar 1433
}

site() {
    sed "s#@SITE@#$SITE#; s#@LOGS@#$LOGS#g" "$RAIZ/nginx.conf" > "$LOGS/nginx.conf"
    nginx -c "$LOGS/nginx.conf"
    fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:9000 >"$LOGS/fastcgi.log" 2>&1 &
    PIDS+=($!)
    esperar 8080
}

case "${1:-}" in
    test|start) ;;
    *) echo "uso: ./run.sh test | start"; exit 2 ;;
esac
instalar; compilar
trap parar EXIT
banco; site
if [ "$1" = test ]; then
    dotnet test "$RAIZ/tests/Blog.Tests/Blog.Tests.csproj" -nologo
else
    echo "site em http://127.0.0.1:8080/inicio (Ctrl+C para parar)"
    wait
fi
