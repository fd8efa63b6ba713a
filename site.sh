#!/usr/bin/env bash
# Builds the site and serves it through fastcgi-mono-server4 behind nginx, both on 127.0.0.1.
#   ./site.sh start   serves http://127.0.0.1:8080/ until interrupted
#   ./site.sh test    serves it on port 8090, runs the tests against it, then stops the host
set -euo pipefail
cd "$(dirname "$0")"
mode=${1:-start}
port=8080
[ "$mode" = test ] && port=8090
fastcgi=$((port + 1000))
run=$(mktemp -d)
trap 'kill $(jobs -p) 2>/dev/null; wait; rm -rf "$run"' EXIT
trap exit INT TERM

dotnet build src -nologo -v q
[ -f src/App_Data/aspnetdb.sqlite ] || sqlite3 src/App_Data/aspnetdb.sqlite < src/App_Data/aspnetdb.sql
service mariadb start > /dev/null
mariadb -e "USE OrderDB" 2> /dev/null || mariadb < src/App_Data/OrderDB.sql

sed -e "s|@RUN@|$run|g; s|@PORT@|$port|; s|@FASTCGI@|$fastcgi|; s|@ROOT@|$PWD/src|" host/nginx.conf > "$run/nginx.conf"
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:$fastcgi > "$run/mono.log" 2>&1 &
nginx -c "$run/nginx.conf" &
echo "Serving http://127.0.0.1:$port/"
if [ "$mode" = test ]; then
    # The first request compiles the site; wait for it before the tests start.
    curl -sf --retry 30 --retry-connrefused --retry-delay 1 -o /dev/null "http://127.0.0.1:$port/Default.aspx"
    SITE_URL="http://127.0.0.1:$port/" dotnet test tests -nologo
else
    wait
fi
