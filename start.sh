#!/usr/bin/env bash
# Serves the site on http://127.0.0.1:PORT/ (default 8080) until stopped with Ctrl-C:
# nginx in front of fastcgi-mono-server4 on PORT+1000. Builds the site and makes the
# SQLite database from src/App_Data/Database1.sql when they are missing.
set -e
cd "$(dirname "$0")"
port=${1:-8080}
fastcgi_port=$((port + 1000))
run=/tmp/army-management-system-$port
mkdir -p "$run"
[ -f src/bin/Army_Management_System.dll ] || dotnet build src -v q
[ -f src/App_Data/Database1.sqlite ] || sqlite3 src/App_Data/Database1.sqlite < src/App_Data/Database1.sql
sed -e "s#@RUN@#$run#g; s#@PORT@#$port#g; s#@FASTCGI_PORT@#$fastcgi_port#g; s#@SITE@#$PWD/src#g" nginx.conf > "$run/nginx.conf"
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:$fastcgi_port > "$run/fastcgi.log" 2>&1 &
fastcgi=$!
trap 'kill $fastcgi; nginx -c "$run/nginx.conf" -s stop' EXIT
nginx -c "$run/nginx.conf"
echo "Serving http://127.0.0.1:$port/"
wait $fastcgi
