#!/usr/bin/env bash
# Serves one web part (NORDEMEX.TradePlace.REST.API or NORDEMEX.Web, built with `dotnet build
# NORDEMEX.slnx`, which puts its assemblies in <part>/bin/) on http://127.0.0.1:<port>/ with Mono's
# ASP.NET host. Debian's xsp4 4.2 stops at start on Mono 6.8 (TypeLoadException on
# Mono.Security.Protocol.Tls.PrivateKeySelectionCallback), so the same host runs as
# fastcgi-mono-server4 behind nginx (Debian packages mono-fastcgi-server4, nginx).
# Usage: bash serve.sh <part folder> [port]   (FastCGI listens on port + 1000)
set -euo pipefail
site=$(cd "$1" && pwd)
port=${2:-8080}
run=$(mktemp -d)
cat > "$run/nginx.conf" <<CONF
daemon off; pid $run/nginx.pid; error_log stderr;
events {}
http {
  access_log off;
  server {
    listen 127.0.0.1:$port; root $site;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:$((port + 1000));
    }
  }
}
CONF
export MONO_IOMAP=all
fastcgi-mono-server4 --applications=/:"$site" --socket=tcp:127.0.0.1:$((port + 1000)) &
fastcgi=$!
nginx -c "$run/nginx.conf" &
# Stopped by Ctrl-C or by its PID (kill): both servers stop with it.
trap 'kill $fastcgi $! 2>/dev/null; rm -rf "$run"' EXIT
trap exit INT TERM
wait $!
