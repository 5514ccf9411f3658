#!/usr/bin/env bash
# 编译后用 fastcgi-mono-server4 和 nginx 在 127.0.0.1:${PORT:-8080} 上运行网站（web/ 或 $WEB），直到停止
set -e
cd "$(dirname "$0")"
dotnet build Shop.csproj -nologo -v q
WEB=$(cd "${WEB:-web}" && pwd)
PORT=${PORT:-8080}
FCGI=${FCGI_PORT:-$((PORT + 1000))}
TMP=$(mktemp -d)
cat > "$TMP/nginx.conf" <<CONF
daemon off;
pid $TMP/nginx.pid;
error_log $TMP/error.log;
events {}
http {
    access_log off;
    client_body_temp_path $TMP;
    fastcgi_temp_path $TMP;
    proxy_temp_path $TMP;
    client_max_body_size 20m;
    charset utf-8;
    server {
        listen 127.0.0.1:$PORT;
        root $WEB;
        location / {
            fastcgi_pass 127.0.0.1:$FCGI;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
}
CONF
fastcgi-mono-server4 /applications=/:"$WEB" /socket=tcp:127.0.0.1:$FCGI &
nginx -c "$TMP/nginx.conf" -e "$TMP/error.log" &
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$TMP"' EXIT
trap 'exit 0' INT TERM
echo "http://127.0.0.1:$PORT/priretra/login.aspx"
wait
