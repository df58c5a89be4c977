#!/usr/bin/env bash
# Serves the examples site, this folder, on http://127.0.0.1:$PORT/ (8080 unless PORT is set):
# fastcgi-mono-server4 on 127.0.0.1:$FASTCGI_PORT (9000) behind nginx, configured by nginx.conf.
# Build first with `dotnet build Examples.csproj`. Ctrl+C or SIGTERM stops both servers.
set -euo pipefail
cd "$(dirname "$0")"
PORT=${PORT:-8080}
FASTCGI_PORT=${FASTCGI_PORT:-9000}

run=$(mktemp -d)
chmod o+x "$run" # nginx's workers, nobody when root starts it, keep their temp folders in it
sed -e "s/127.0.0.1:8080/127.0.0.1:$PORT/" -e "s/127.0.0.1:9000/127.0.0.1:$FASTCGI_PORT/" \
	-e "s|/tmp/radtoolbar-nginx|$run/nginx|" -e "s|nginx.pid|$run/nginx.pid|" nginx.conf > "$run/nginx.conf"

fastcgi-mono-server4 /applications=/:. /socket=tcp:127.0.0.1:"$FASTCGI_PORT" &
fastcgi=$!
nginx -p "$PWD/" -c "$run/nginx.conf" &
nginx=$!

stop()
{
	kill "$nginx" "$fastcgi" 2> /dev/null || true
	wait || true
	rm -rf "$run"
}
trap stop EXIT
trap exit INT TERM
echo "Serving http://127.0.0.1:$PORT/ (the first request to a page compiles it)"
wait
