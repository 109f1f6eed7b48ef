#!/bin/sh
# Serves this application at http://127.0.0.1:8080/snakescores/default.asmx until stopped:
# mono-fastcgi-server4 on 127.0.0.1:9000, behind nginx on 127.0.0.1:8080.
app=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$app/obj/nginx"
fastcgi-mono-server4 /applications=/snakescores:"$app" /socket=tcp:127.0.0.1:9000 &
cgi=$!
trap 'kill $cgi; nginx -p "$app/obj/nginx" -c "$app/nginx.conf" -s stop' EXIT
trap 'exit 0' INT TERM
nginx -p "$app/obj/nginx" -c "$app/nginx.conf"
wait $cgi
