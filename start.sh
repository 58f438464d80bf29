#!/usr/bin/env bash
# Builds if needed, then serves both web apps on 127.0.0.1: nginx in front of fastcgi-mono-server4.
# The REST API (003) is the site root, the console (002) is /console/. Stops on Ctrl-C or TERM.
set -euo pipefail
cd "$(dirname "$(readlink -f "$0")")"
top=$(pwd)
PORT=${PORT:-8080}
FCGI_PORT=${FCGI_PORT:-9090}
run="${RUN_DIR:-$top/.run}"
mkdir -p "$run"

[ -n "${NO_BUILD:-}" ] || dotnet build Renlaza.slnx --nologo -v q -clp:ErrorsOnly

api="$top/003_RenlazaRestAPIServices/src"
console="$top/002_RenlazaASMSConsole/src"
cat > "$run/nginx.conf" <<CONF
worker_processes 1;
daemon off;
pid $run/nginx.pid;
error_log $run/nginx-error.log;
events { worker_connections 64; }
http {
    access_log $run/nginx-access.log;
    client_body_temp_path $run/body;
    proxy_temp_path $run/proxy;
    fastcgi_temp_path $run/fastcgi;
    uwsgi_temp_path $run/uwsgi;
    scgi_temp_path $run/scgi;
    server {
        listen 127.0.0.1:$PORT;
        location /console/ {
            alias $console/;
            fastcgi_pass 127.0.0.1:$FCGI_PORT;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$request_filename;
        }
        location / {
            root $api;
            fastcgi_pass 127.0.0.1:$FCGI_PORT;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
}
CONF

pids=()
stop() { kill "${pids[@]}" 2>/dev/null || true; wait 2>/dev/null || true; }
trap 'stop; exit 0' INT TERM
trap stop EXIT

MONO_IOMAP=all fastcgi-mono-server4 "/applications=/console:$console/,/:$api/" \
    "/socket=tcp:127.0.0.1:$FCGI_PORT" /printlog=false > "$run/fastcgi.log" 2>&1 &
pids+=($!)
nginx -c "$run/nginx.conf" &
pids+=($!)

echo "REST API: http://127.0.0.1:$PORT/api/... and http://127.0.0.1:$PORT/service/api/..."
echo "Console:  http://127.0.0.1:$PORT/console/"
wait -n "${pids[@]}"
