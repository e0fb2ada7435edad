#!/usr/bin/env bash
# Builds the site and serves it on http://127.0.0.1:$PORT/ (PORT defaults to 8080) until stopped:
# fastcgi-mono-server4 on FASTCGI_PORT (by default the next port) behind nginx, whose temp, pid
# and log files go to a temporary folder that is removed at the end.
set -euo pipefail
cd "$(dirname "$0")"
port=${PORT:-8080}
fastcgi_port=${FASTCGI_PORT:-$((port + 1))}
site=$PWD/src/ASPNet3346
dotnet build -nologo -v q "$site/ASPNet3346.csproj"
tmp=$(mktemp -d)
trap 'kill $(jobs -p) 2>/dev/null; wait; rm -rf "$tmp"' EXIT
trap 'exit 0' INT TERM
sed -e "s|@TMP@|$tmp|g" -e "s|@PORT@|$port|g" -e "s|@FASTCGI_PORT@|$fastcgi_port|g" -e "s|@SITE@|$site|g" nginx.conf > "$tmp/nginx.conf"
fastcgi-mono-server4 /applications=/:"$site"/ /socket=tcp:127.0.0.1:"$fastcgi_port" &
nginx -e "$tmp/error.log" -c "$tmp/nginx.conf" &
echo "Serving http://127.0.0.1:$port/Default.aspx"
wait
