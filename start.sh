#!/bin/bash
# Serves the site (src/, or the folder given) on http://127.0.0.1:8080/ until stopped.
cd "$(dirname "$0")"
site=$(realpath "${1:-src}")
[ -f "$site/App_Data/evretix.db" ] || sqlite3 "$site/App_Data/evretix.db" < "$site/App_Data/schema.sql"
mkdir -p /tmp/evretix-nginx
trap exit INT TERM
trap 'kill $(jobs -p) 2>/dev/null' EXIT
fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:9000 &
nginx -p /tmp/evretix-nginx -c "$PWD/nginx.conf" &
wait
