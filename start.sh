#!/usr/bin/env bash
# Builds the service, then serves NorthWindService with Debian's fastcgi-mono-server4 behind
# Debian's nginx on 127.0.0.1:PORT (first argument, else $PORT, else 8080) until it is stopped.
set -eu
cd "$(dirname "$0")"
port=${1:-${PORT:-8080}}
fastcgi_port=$((port + 1))
dotnet build NorthWindService -nologo -v q
run=$(mktemp -d)
cat > "$run/nginx.conf" <<CONF
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
    access_log off;
    client_body_temp_path $run/body;
    proxy_temp_path $run/proxy;
    fastcgi_temp_path $run/fastcgi;
    uwsgi_temp_path $run/uwsgi;
    scgi_temp_path $run/scgi;
    server {
        listen 127.0.0.1:$port;
        root $PWD/NorthWindService;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:$fastcgi_port;
        }
    }
}
CONF
fastcgi-mono-server4 /applications=/:"$PWD/NorthWindService" /socket=tcp:127.0.0.1:$fastcgi_port &
fastcgi=$!
nginx -c "$run/nginx.conf" -g 'daemon off;' &
web=$!
trap 'kill $web $fastcgi 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
echo "Serving http://127.0.0.1:$port/Service.asmx (Ctrl-C stops it)"
wait
