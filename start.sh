#!/bin/bash
# 编译并启动站点：http://127.0.0.1:8080/
cd "$(dirname "$0")" && dotnet build src/demo1.csproj || exit 1
(cd src && exec fastcgi-mono-server4 /applications=/:. /socket=tcp:127.0.0.1:9000) &
trap "kill $!" EXIT
nginx -p "$PWD" -c nginx.conf
