#!/bin/bash
# Builds the site and serves it at http://127.0.0.1:8080/Default.aspx until stopped.
cd "$(dirname "$0")" && dotnet build -v q src/AfterLoad || exit 1
fastcgi-mono-server4 /applications=/:"$PWD/src/AfterLoad" /socket=tcp:127.0.0.1:9000 &
trap "kill $!" EXIT
nginx -p "$PWD" -c nginx.conf -g "daemon off;"
