#!/usr/bin/env bash
# Builds the library into SITE/bin and serves SITE on 127.0.0.1:PORT until stopped:
# nginx in front, fastcgi-mono-server4 behind it (they stand in for IIS on these machines).
# Usage: bash host.sh [SITE] [PORT]    (defaults: example 8080)
set -e
here=$(cd "$(dirname "$0")" && pwd)
site=$(cd "${1:-$here/example}" && pwd)
port=${2:-8080}
fcgi=$((port + 1))
run=$(mktemp -d)

dotnet build "$here/src/DrameTec.Splitter2.csproj" -nologo -v q -o "$site/bin" >"$run/build.log" || { cat "$run/build.log"; exit 1; }

cat >"$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
  access_log off;
  client_body_temp_path $run/body; proxy_temp_path $run/proxy; fastcgi_temp_path $run/fastcgi;
  uwsgi_temp_path $run/uwsgi; scgi_temp_path $run/scgi;
  include /etc/nginx/mime.types;
  server {
    listen 127.0.0.1:$port; root $site; index Default.aspx;
    location / {
      fastcgi_pass 127.0.0.1:$fcgi; include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name; fastcgi_param PATH_INFO "";
    }
  }
}
CONF

fastcgi-mono-server4 /applications=/:"$site"/ /socket=tcp:127.0.0.1:$fcgi >"$run/fastcgi.log" 2>&1 &
fpid=$!
nginx -c "$run/nginx.conf" &
npid=$!
trap 'kill $fpid $npid 2>/dev/null; wait 2>/dev/null; rm -rf "$run"' EXIT INT TERM
echo "http://127.0.0.1:$port/"
wait
