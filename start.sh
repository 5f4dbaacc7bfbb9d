#!/usr/bin/env bash
# Builds the site, makes its database from dblf/schema.sql when it is missing, and serves it with
# fastcgi-mono-server4 behind nginx on http://127.0.0.1:PORT/ in the foreground; Ctrl-C stops both.
# Settings: PORT (8080), FCGI_PORT (9000), SITE_DIR (src/telbevex, the folder served).
set -eu
root=$(cd "$(dirname "$0")" && pwd)
PORT=${PORT:-8080}
FCGI_PORT=${FCGI_PORT:-9000}
SITE_DIR=$(cd "${SITE_DIR:-$root/src/telbevex}" && pwd)

dotnet build "$root/src/telbevex/telbevex.csproj" -nologo -v q
db="$SITE_DIR/dblf/dblfkmzf2007.asp"
[ -f "$db" ] || sqlite3 "$db" < "$SITE_DIR/dblf/schema.sql"

run=$(mktemp -d)
cat > "$run/nginx.conf" <<EOF
daemon off;
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
  access_log off;
  client_body_temp_path $run/body;
  fastcgi_temp_path $run/fastcgi;
  proxy_temp_path $run/proxy;
  uwsgi_temp_path $run/uwsgi;
  scgi_temp_path $run/scgi;
  server {
    listen 127.0.0.1:$PORT;
    root $SITE_DIR;
    location / {
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
    }
  }
}
EOF

fastcgi-mono-server4 /applications=/:"$SITE_DIR" /socket=tcp:127.0.0.1:"$FCGI_PORT" &
fcgi=$!
nginx -e "$run/error.log" -c "$run/nginx.conf" &
web=$!
trap 'kill $fcgi $web 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 130' INT TERM
echo "Serving $SITE_DIR on http://127.0.0.1:$PORT/dex.aspx (Ctrl-C stops)"
wait
