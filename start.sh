#!/usr/bin/env bash
# 启动网站：编译，缺数据库时从 src/App_Data/*.sql 生成，
# 再用 fastcgi-mono-server4（MONO_IOMAP=all）接在 nginx 后面，默认 http://127.0.0.1:8080/priretra/login.aspx
# 环境变量：ROOT 网站目录（默认 src），PORT 端口（默认 8080），FCGI_PORT（默认 9000），NOBUILD=1 不编译
set -e
here=$(cd "$(dirname "$0")" && pwd)
ROOT=$(cd "${ROOT:-$here/src}" && pwd)
PORT=${PORT:-8080}
FCGI_PORT=${FCGI_PORT:-9000}
[ -n "$NOBUILD" ] || dotnet build "$here/src/shop.csproj" -nologo -v q
[ -f "$ROOT/App_Data/shop.db" ] || cat "$ROOT"/App_Data/*.sql | sqlite3 "$ROOT/App_Data/shop.db"
run=$(mktemp -d)
cat > "$run/nginx.conf" <<CONF
user root;
worker_processes 1;
pid $run/nginx.pid;
error_log $run/error.log;
daemon off;
events { worker_connections 64; }
http {
    access_log off;
    client_max_body_size 10m;
    client_body_temp_path $run/body;
    fastcgi_temp_path $run/fastcgi;
    proxy_temp_path $run/proxy;
    uwsgi_temp_path $run/uwsgi;
    scgi_temp_path $run/scgi;
    server {
        listen 127.0.0.1:$PORT;
        root $ROOT;
        charset utf-8;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:$FCGI_PORT;
        }
    }
}
CONF
MONO_IOMAP=all fastcgi-mono-server4 /applications=/:"$ROOT" /socket=tcp:127.0.0.1:$FCGI_PORT > "$run/mono.log" 2>&1 &
mono_pid=$!
trap 'kill $mono_pid 2>/dev/null; rm -rf "$run"' EXIT
trap 'exit 0' TERM INT
echo "网站：http://127.0.0.1:$PORT/priretra/login.aspx"
nginx -c "$run/nginx.conf" &
wait $!
