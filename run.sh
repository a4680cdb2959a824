#!/bin/bash
# ./run.sh serves src/ until Ctrl-C; ./run.sh test runs the tests against it.
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8080} PATH=$PWD/stubs:$PATH
PACKAGES="mono-complete mono-fastcgi-server4 nginx-light sqlite3 python3-pytest python3-requests"
dpkg -s $PACKAGES >/dev/null 2>&1 || { apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y $PACKAGES; }
mkdir -p src/bin
vbnc -nologo -target:library -out:src/bin/Telerik.Web.UI.dll -r:System.Web.dll -r:System.Data.dll stubs/Telerik.Web.UI.vb
[ -f src/App_Data/security.db ] || sqlite3 src/App_Data/security.db < src/App_Data/security.sql
cat > /tmp/nginx-$PORT.conf <<CONF
daemon off; pid /tmp/nginx-$PORT.pid; error_log /tmp/nginx-$PORT.log;
events {}
http { server { listen 127.0.0.1:$PORT; root $PWD/src; location / { fastcgi_pass 127.0.0.1:9000;
  include /etc/nginx/fastcgi_params; fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name; fastcgi_param PATH_INFO ""; } } }
CONF
trap 'kill $(jobs -p) 2>/dev/null' EXIT
fastcgi-mono-server4 /applications=/:$PWD/src /socket=tcp:127.0.0.1:9000 &
nginx -c /tmp/nginx-$PORT.conf &
until (echo > /dev/tcp/127.0.0.1/9000) 2>/dev/null; do sleep 1; done
echo "Serving http://127.0.0.1:$PORT/checkconflicts.aspx"
[ "$1" = test ] || { wait; exit; }
PORT=$PORT /usr/bin/python3 -m pytest tests
