#!/usr/bin/env bash
# Builds the Phoenix admin back end and serves it on 127.0.0.1:8080:
# MariaDB, fastcgi-mono-server4 (Mono's ASP.NET) and nginx in front of it.
set -e
cd "$(dirname "$0")"
src=$PWD/src/For_contrib/Phoenix-SourceCode
packages="mono-fastcgi-server4 nginx-light mariadb-server"
dpkg -s $packages > /dev/null 2>&1 || { apt-get update && apt-get install -y --no-install-recommends $packages; }
dotnet build "$src/WebRoot/WebRoot.csproj" -nologo -v q
service mariadb start
mysql -e "USE Phoenix" 2> /dev/null || mysql < "$src/Database/Phoenix.sql"
while pkill -f fastcgi-mono-server4; do sleep 1; done
nohup fastcgi-mono-server4 /applications=/:"$src/WebRoot" /socket=tcp:127.0.0.1:9000 > /var/log/fastcgi-mono-server4.log 2>&1 &
cat > /etc/nginx/sites-enabled/phoenix <<NGINX
server {
    listen 127.0.0.1:8080;
    root $src/WebRoot;
    location / {
        fastcgi_pass 127.0.0.1:9000;
        include /etc/nginx/fastcgi_params;
        fastcgi_param PATH_INFO "";
        fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
}
NGINX
nginx -s reload 2> /dev/null || nginx
url=http://127.0.0.1:8080/Admin/AdminBannerMaster.aspx
for i in $(seq 60); do
    curl -sf -o /dev/null "$url" && break
    sleep 2
done
echo "Open $url"
