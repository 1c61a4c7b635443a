#!/usr/bin/env bash
# Starts the site in the foreground on http://127.0.0.1:$PORT with a new database:
# the SQL Server stand-in, the mail stand-in, fastcgi-mono-server4 and nginx.
# Settings: PORT (8080), FCGI_PORT (9000), DATA_DIR (./run: the database and the mail folder).
set -euo pipefail
cd "$(dirname "$0")"
root=$PWD
PORT=${PORT:-8080}
FCGI_PORT=${FCGI_PORT:-9000}
DATA_DIR=${DATA_DIR:-$root/run}
bash setup.sh >/dev/null
for project in src/LorveRia.csproj stubs/SqlServer/SqlServer.csproj stubs/Smtp/Smtp.csproj; do
    dotnet build "$project" -nologo -v q >/dev/null
done
mkdir -p "$DATA_DIR/mail" "$DATA_DIR/nginx" "$DATA_DIR/tmp"
rm -f "$DATA_DIR/site.db"
sql_port=$(grep -oP 'Data Source=127\.0\.0\.1,\K[0-9]+' src/Web.config)
trap 'kill $(jobs -p) 2>/dev/null; wait' EXIT
trap 'exit 0' INT TERM

dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServerStub.dll --port "$sql_port" \
    --database "$DATA_DIR/site.db" --schema src/App_Data/schema.sql &
OPENSSL_CONF=$root/stubs/Smtp/openssl.cnf dotnet stubs/Smtp/bin/Debug/net10.0/SmtpStub.dll \
    --port 587 --dir "$DATA_DIR/mail" --cert /var/lib/smtp-stub/smtp.pfx &
TMPDIR=$DATA_DIR/tmp fastcgi-mono-server4 /applications=/:"$root/src" /socket=tcp:127.0.0.1:"$FCGI_PORT" &

cat > "$DATA_DIR/nginx/nginx.conf" <<CONF
daemon off;
# Workers write request bodies and large responses under DATA_DIR, which may be closed to others.
user root;
pid $DATA_DIR/nginx/nginx.pid;
error_log $DATA_DIR/nginx/error.log;
events {}
http {
    access_log off;
    client_body_temp_path $DATA_DIR/nginx;
    fastcgi_temp_path $DATA_DIR/nginx;
    client_max_body_size 50m;
    server {
        listen 127.0.0.1:$PORT;
        root $root/src;
        location ~ ^/(App_Data|bin|obj)/ {
            return 404;
        }
        location / {
            fastcgi_pass 127.0.0.1:$FCGI_PORT;
            include /etc/nginx/fastcgi_params;
            fastcgi_param HTTP_HOST \$http_host;
            # Mono's FastCGI host lowers HTTP_* names in the site's culture, and tr-TR lowers the I of
            # HTTP_COOKIE and HTTP_X_MICROSOFTAJAX to a dotless ı: the cookie and the async-postback
            # header go again under names that need no lowering.
            fastcgi_param HTTP_cookie \$http_cookie if_not_empty;
            fastcgi_param HTTP_x_microsoftajax \$http_x_microsoftajax if_not_empty;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
}
CONF
nginx -c "$DATA_DIR/nginx/nginx.conf" -p "$DATA_DIR/nginx" &
echo "site: http://127.0.0.1:$PORT/anasayfa"
wait -n
